using UnityEngine;
using dradevan.Tools;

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
	/// The skybox's place less the camera's, taken by InitDeltaPosition.
	/// </summary>
	private Vector3 v3Delta = Vector3.zero;

	/// <summary>
	/// False until InitDeltaPosition has taken the offset, so the sky does not jump onto the camera.
	/// </summary>
	private bool isInitDelta = false;

	/// <summary>
	/// Takes the skybox's offset from mainCamera.
	/// </summary>
	public void InitDeltaPosition()
	{
		if (mainCamera == null)
		{
			Print.coutForce("SkyboxManager:InitDeltaPosition() no main camera", Enum_Cout_Type.Warning, Enum_Author.BJ);
			return;
		}
		v3Delta = transform.position - mainCamera.transform.position;
		isInitDelta = true;
	}

	/// <summary>
	/// After the camera has moved in this frame the sky follows it, at the same offset; its rotation
	/// stays as it is.
	/// </summary>
	void LateUpdate()
	{
		if (!isInitDelta || mainCamera == null)
		{
			return;
		}
		transform.position = mainCamera.transform.position + v3Delta;
	}
}
