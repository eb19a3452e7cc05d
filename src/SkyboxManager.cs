// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The skybox of a stage, loaded by ParentBLL as the "Skybox" object: it keeps its place against
/// the main camera; InitDeltaPosition takes that offset once the camera is set. ParentBLL turns the
/// script on and off.
/// </summary>
public class SkyboxManager : MonoBehaviour
{
	/// <summary>
	/// The camera the skybox keeps its place against; set before InitDeltaPosition.
	/// </summary>
	[HideInInspector]
	public Camera mainCamera;

	/// <summary>
	/// Takes the skybox's offset from mainCamera.
	/// </summary>
	public void InitDeltaPosition()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
