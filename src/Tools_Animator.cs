/*
 * On Awake, applies the chosen action to the assigned Animator; SetUnscaledTime makes it animate
 * on unscaled time, so it keeps playing while Time.timeScale is 0.
 */
using UnityEngine;

public class Tools_Animator : MonoBehaviour {

    public enum Enum_ActionType
    {
        SetUnscaledTime,
    }

    public Enum_ActionType enumType;
    public Animator animator;

    void Awake()
    {
        if (animator != null)
        {
            switch (enumType)
            {
                case Enum_ActionType.SetUnscaledTime:
                    animator.updateMode = AnimatorUpdateMode.UnscaledTime;
                    break;
            }
        }
    }
    // Use this for initialization
    void Start () {
        
	}
	
}
