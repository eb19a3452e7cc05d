// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The animation of a banner (DanMu) effect (its position, scale and alpha over time). A banner that
/// takes one of DanMuUI's slots gets the slot as orderIndex and OnDestroyMyCall, which it calls with
/// orderIndex when it goes, so the slot is free again.
/// </summary>
public class AnimatorNew_TP_TS_TA : MonoBehaviour
{
	public delegate void DestroyMyCall(int index);

	/// <summary>
	/// The DanMuUI slot of this banner.
	/// </summary>
	[HideInInspector]
	public int orderIndex;

	/// <summary>
	/// Told orderIndex when the banner goes.
	/// </summary>
	public DestroyMyCall OnDestroyMyCall;
}
