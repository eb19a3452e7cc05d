using UnityEngine;

namespace dradevan.Item
{
    public class ItemCiTieEffect : MonoBehaviour
    {

        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// Magnet effect: pulls energy beans, coins, gems and the Evbelio pickups listed below
        /// toward the player. Other item ids are ignored.
        /// </summary>
        public void OnTriggerEnter(Collider colliderObj)
        {
            var itemTriger = colliderObj.GetComponent<ItemTrigger>();

            if (itemTriger != null)
            {
                // itemNode is not null-checked here, unlike the coin magnet.
                switch (itemTriger.itemNode.itemID)
                {
                    case Enum_ItemID.XiaoNengLiangDou://小绿豆
                    case Enum_ItemID.ZhongNengLiangDou://中绿豆
                    case Enum_ItemID.DaNengLiangDou://大绿豆
                    case Enum_ItemID.XiaoJinBi://小黄金
                    case Enum_ItemID.ZhongJinBi://大黄金
                    case Enum_ItemID.DaJinBi://巨大黄金
                    case Enum_ItemID.Evbelio_Ring_SaiWen:
                    case Enum_ItemID.Evbelio_Ring_ChaoRen:
                    case Enum_ItemID.Evbelio_Ring_HuangGuan:
                    case Enum_ItemID.Evbelio_Ring_Gold:
                    case Enum_ItemID.Evbelio_Star:
                    case Enum_ItemID.Evbelio_Fruit:
                    case Enum_ItemID.Evbelio_Y:
                    case Enum_ItemID.xiaozuanshi:
                    case Enum_ItemID.zuanshi_5:
                        var fly = itemTriger.itemNode.GetComponent<ItemFly>();

                        if (fly)
                        {
                            fly.Set(Enum_ItemFlyType.FlyToPlayer, itemTriger.itemNode);
                        }

                        break;
                }
            }
        }
    }
}
