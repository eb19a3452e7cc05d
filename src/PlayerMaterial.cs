// skeleton: members from the callers; behaviour to be written
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The materials of a hero model: the objects whose materials the hero fades (half hidden while it
/// changes character or is hurt) and restores, and the hook Lua sets to get the hiding rate.
/// </summary>
public class PlayerMaterial : MonoBehaviour
{
	public delegate void delegate_UseHiddingRate(float rate);

	/// <summary>
	/// The parts of the model whose materials are faded.
	/// </summary>
	public List<GameObject> materials = new List<GameObject>();

	/// <summary>
	/// Told the hiding rate while the model fades; set from Lua (Role3D_Evbelio).
	/// </summary>
	public delegate_UseHiddingRate UseHiddingRate;

	/// <summary>
	/// Shows the model half hidden for a time (the callers pass the rates 0.2 and 1 and the time
	/// the hero shows half hidden).
	/// </summary>
	public void HalfHide(float fRateFrom, float fRateTo, float fTime)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Half hides the model to the rate after waiting fTimeWait, while the character change of
	/// fDelay seconds runs (the old hero fades out).
	/// </summary>
	public void WaitAndHalfHide(float fRate, float fTimeWait, float fDelay)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Gives the model its own colours back.
	/// </summary>
	public void RestoreColor()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
