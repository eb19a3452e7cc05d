/*
 * Shows one gesture prompt inside a panel owned by an ItemGestureManager. AttachGesture spawns the
 * prefab named by the recognizer template for eGestureType, centres it, tints it and adds a vortex
 * effect. OnGestureOK clears the panel, adds a finishing effect once the parent reports its final
 * rank, and then tells the parent this panel is done.
 */
using UnityEngine;
namespace dradevan.Item
{
    public class GesturePanel : MonoBehaviour
    {
        [HideInInspector]
        public ItemGestureManager theParent;
        public bool bBigPanel = true;
        [HideInInspector]
        public Enum_GestureType2015 eGestureType = Enum_GestureType2015.None;

        public static string GetPrefabsName(Enum_GestureType2015 eType, bool bBig)
        {
            // The numeric value of the enum indexes newTemplates directly, so the enum order must
            // match the template list.
            return GameMainBLL.instance.theRecognizer.newTemplates[(int)eType].GetGesturePanel(bBig);
        }

        public void RemoveGesture()
        {
            // Children are walked from last to first; once they are destroyed, the panel is
            // detached from GameMainBLL's pool.
            for (int i = transform.childCount - 1; i >= 0; --i)
            {
                Destroy(transform.GetChild(i).gameObject);
            }
            GameMainBLL.instance.DetachGestureFromPool(this);
        }

        public void AttachGesture(int iColorType)
        {
            string sPrefab = GetPrefabsName(eGestureType, bBigPanel);
            Transform theChild = ItemManager.GetItem(sPrefab, transform);
            theChild.localPosition = Vector3.zero;
            theChild.localRotation = Quaternion.identity;

            Color color = GetColor(iColorType);
            theChild.GetComponent<starChangeColor>().setColor(color);
            
            EffectManager.LoadEffect("Eff_DaoJu_xuanwo",
                transform, new Vector3(0, 0, 0), Quaternion.identity);
        }

        public void OnGestureOK()
        {
            RemoveGesture();

            //特效:
            if (theParent.IsFinalRank())//手势完成
            {
                EffectManager.LoadEffect("Eff_DaoJu_ChuShou",
                    base.transform, new Vector3(0, 0, 0), Quaternion.identity);
            }
            theParent.OnGestureOK(this);
        }

        /// <summary>
        /// 1 gives white, 2 gives red, and any other value gives green.
        /// </summary>
        private Color GetColor(int iColorType)
        {
            if (iColorType == 1)
            {
                return new Color(1, 1, 1);
            }
            else if (iColorType == 2)
            {
                return new Color(1, 0, 0);
            }
            else
            {
                return new Color(0, 1, 0);
            }
        }
    }
}
