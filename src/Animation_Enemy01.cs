/*
 * Reacts to two points in an enemy's animation. ShowEffect attaches a pooled effect under
 * transEffectParent and plays a sound. AttackFinish sends the animator back to its BaseAction
 * state.
 */
using UnityEngine;

public class Animation_Enemy01 : MonoBehaviour
{
    public Transform transEffectParent;
    public Animator animator;
	// Use this for initialization
	void Start () 
	{
	}
	
    private void ShowEffect()
    {
        if (this.transEffectParent != null)
        {
            Transform transEffect = ObjectManager.LoadPrefab(Enum_PoolName.Effect.ToString(), "Eff_3D_Enemy01_HMove");
            if (transEffect != null)
            {
                // The effect is parented first and its local position, rotation and scale are then
                // reset, so it sits exactly on transEffectParent.
                transEffect.parent = this.transEffectParent;
                transEffect.localPosition = Vector3.zero;
                transEffect.localRotation = Quaternion.identity;
                transEffect.localScale = Vector3.one;
            }
        }

        SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_EnemyBianDao", null, null, 0f);
    }

    private void AttackFinish()
    {
        if (this.animator != null)
        {
            this.animator.Play("BaseAction");
        }
    }
}
