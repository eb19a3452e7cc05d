/*
 * Logs the name of each collider entering or leaving this object's trigger and does nothing else.
 */
using UnityEngine;

public class PlayerCollider : MonoBehaviour
{
    void Start()
    {

    }

    public void OnTriggerEnter(Collider colliderObj)
    {
        Debug.Log("PlayerCollider:OnTriggerEnter " + colliderObj.name);
    }

    public void OnTriggerExit(Collider colliderObj)
    {
        Debug.Log("PlayerCollider:OnTriggerExit " + colliderObj.name);
    }
}
