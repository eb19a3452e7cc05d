/*
 * Demo hook: RunAnimation starts the assigned ViewAnimation with Callback_Animation, which logs an
 * error-level line when the animation reports that it has finished.
 */
using UnityEngine;


public class ViewAnimationDemo : MonoBehaviour {
    
    public ViewAnimation anim;
	// Use this for initialization
	void Start () {
	
	}
	
    void Callback_Animation()
    {
        Debug.LogError(">>>>>>>>>>>>Callback_Animation: [Animation finished]");
    }

    public void RunAnimation()
    {
        if (anim != null)
        {
            anim.RunWithCallback(this.Callback_Animation);
        }

    }
}
