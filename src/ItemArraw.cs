/*
 * Arrow item that spawns a hint effect under transMaterialAndEff. It records tweenRotate's local
 * rotation at that moment so that ResetRotation can restore it.
 */
using UnityEngine;
using dradevan.Tools;

//不需要import
public class ItemArraw : MonoBehaviour
{
    public TweenRotation tweenRotate;
    public Transform transMaterialAndEff;
    [HideInInspector]
    public GameObject objRightEffect;

    Quaternion rotateOld = new Quaternion();

    void Awake()
    {
        
    }

    public void LoadRightEffect()
    {
        if(this.transMaterialAndEff == null)
        {
            ConstTools.LogError("请注意检查transMaterialAndEff");
            return;
        }
        if (this.objRightEffect == null)
        {
            // Captured only on the first load; later calls keep that first rotation.
            rotateOld = this.tweenRotate.transform.localRotation;
            Transform trans = EffectManager.LoadEffect("Eff_Role_jiantoutishi", this.transMaterialAndEff, Vector3.zero, Quaternion.identity);
            this.objRightEffect = trans.gameObject;
        }
    }

    public void ResetRotation()
    {
        this.tweenRotate.transform.localRotation = rotateOld;
    }
}
