// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The input of the tutorial, added to the hero in teach mode: when a teach trigger stops the run
/// and waits, AimAction is the action the player is asked to do. Turned off when the tutorial ends.
/// </summary>
public class TeachInput : MonoBehaviour
{
	/// <summary>
	/// The action the tutorial waits for.
	/// </summary>
	[HideInInspector]
	public Enum_PlayerAction AimAction;
}
