/*
 * At the Enemy02 fly-over callback, switches the animator to Stay and calls AddToBuffer(false) on
 * the linked itemNode.
 */
using UnityEngine;
using dradevan.Item;

public class Callback_Animation : MonoBehaviour
{
    public ItemNode itemNode;
    public Animator animator;
    // Use this for initialization
    void Start()
    {

    }

    public void Callback_Enemy02_FlyOver()
    {
        this.animator.Play("Stay");
        this.itemNode.AddToBuffer(false);
    }
}
