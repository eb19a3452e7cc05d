// Stand-in for the gesture plug-in's (FingerGestures-style) common gesture types: Gesture, its recognition
// state, the event handler delegate, and PinchGesture, which the game only names (PinchNode.OnPinch).
using UnityEngine;

public enum GestureRecognitionState
{
	/// <summary>A stroke has just begun.</summary>
	Ready,
	/// <summary>The stroke goes on; its points so far are in the gesture.</summary>
	InProgress,
	/// <summary>The stroke ended and matched.</summary>
	Complete,
	/// <summary>The stroke ended (or was cancelled) without a match.</summary>
	Failed,
}

public delegate void GestureEventHandler<T>(T gesture) where T : Gesture;

public abstract class Gesture
{
	public GestureRecognitionState State { get; internal set; }
}

/// <summary>A two-finger pinch; no recognizer in use sends it.</summary>
public class PinchGesture : Gesture
{
}
