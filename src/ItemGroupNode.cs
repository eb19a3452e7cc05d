using UnityEngine;

/// <summary>
/// An item group bound to road pieces: each road node bound to it adds one to iConnectRoadNum and
/// takes 56 from iConnectStraightRelease.
/// </summary>
public class ItemGroupNode : MonoBehaviour
{
	/// <summary>
	/// How many road nodes are bound to this group.
	/// </summary>
	[HideInInspector]
	public int iConnectRoadNum = 0;

	/// <summary>
	/// The straight release count; each bound road node takes 56 from it.
	/// </summary>
	[HideInInspector]
	public int iConnectStraightRelease = 0;
}
