/*
 * When a collider enters whose ItemTrigger node is a XiaoJinBi, that node's ItemFly is switched to
 * FlyToPlayer; every other item is ignored.
 */
using UnityEngine;

namespace dradevan.Item
{
public class HJ_ItemCiTie : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {

	}

    public void OnTriggerEnter(Collider colliderObj)
    {
        var itemTriger = colliderObj.GetComponent<ItemTrigger>();

        if(itemTriger  &&  itemTriger.itemNode && itemTriger.itemNode.itemID == Enum_ItemID.XiaoJinBi)
        {
            var fly = itemTriger.itemNode.GetComponent<ItemFly>();

            if(fly)
            {
                fly.Set(Enum_ItemFlyType.FlyToPlayer, itemTriger.itemNode);
            }
        }
    }
}
}
