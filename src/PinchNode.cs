/*
 * Holds a target transform and a pinch scale factor, 0.02 by default, and receives pinch gestures
 * through OnPinch.
 */
using UnityEngine;

public class PinchNode : MonoBehaviour {
    public Transform target;

    private bool Pinching = false;

    public float pinchScaleFactor = 0.02f;

    // Use this for initialization
    void Start () {
	}

	void OnPinch(PinchGesture gesture)
	{
     
	}

}
