using UnityEngine;

public class BoundObject : MonoBehaviour {

    public Transform transBoundObject;

    public float fValue = 1;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (transBoundObject != null)
        {
            // Follows the bound transform's local position every frame, scaled by fValue; 1 copies
            // it exactly.
            transform.localPosition = transBoundObject.localPosition * fValue;
        }
	}
}
