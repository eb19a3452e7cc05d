/*
 * DestroySelf removes the object. Pooled instances are handed to ObjectManager.Destroy with
 * strPoolName and objParent's transform, and all others are destroyed through Unity.
 */
using UnityEngine;

public class DestroyObject : MonoBehaviour
{
    public bool isLoadFromPool = false;
    public GameObject objParent;
    public string strPoolName = string.Empty;
	// Use this for initialization
	void Start ()
    {
	    
	}
	public void DestroySelf()
    {
        if (isLoadFromPool)
        {
            // This passes objParent's transform, not this component's, so objParent must be set
            // for pooled instances.
            ObjectManager.Destroy(this.strPoolName.ToString(), this.objParent.transform, true);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
	
}
