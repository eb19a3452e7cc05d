// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The camera that follows the hero, a component on the hero with the scene's main camera as
/// cameraObject. It has camera states (normal, run after, larger, stay) and, inside the normal state,
/// blends between framings (speed-up, fall in water, relay show, QTE, gesture, tunnel) over a time;
/// it turns with the hero on curves and gives the point it aims at and the road's base height.
/// </summary>
public class PlayerCamera : MonoBehaviour
{
	/// <summary>
	/// Called once a timed camera move ends (SetMoveEndCallback).
	/// </summary>
	public delegate void MoveEnd();

	/// <summary>
	/// The camera object this component drives (the game's main camera).
	/// </summary>
	public GameObject cameraObject;

	/// <summary>
	/// The framing of the normal state the camera is in or blending to.
	/// </summary>
	[HideInInspector]
	public Enum_NormalCameraState eNormalState = Enum_NormalCameraState.normal;

	/// <summary>
	/// Blends at once to the framing of the normal state.
	/// </summary>
	public void SetChangeNormalCamera(Enum_NormalCameraState state)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Blends to the framing of the normal state over time seconds.
	/// </summary>
	public void SetChangeNormalCamera(Enum_NormalCameraState state, float time)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Sets the camera state.
	/// </summary>
	public void SetCameraState(Enum_PlayerCameraState state)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Tells the callback once the current timed move ends.
	/// </summary>
	public void SetMoveEndCallback(MoveEnd callback)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Turns the camera with the hero on a curve by angle degrees (added up by the camera).
	/// Called every frame of a turn.
	/// </summary>
	public void SetTurnAngle(float angle)
	{
		// skeleton
	}

	/// <summary>
	/// The point the camera aims at.
	/// </summary>
	public Vector3 GetCameraAim()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The height of the road surface the hero runs on.
	/// </summary>
	public float GetBaseSurface()
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The opening camera path has finished and the run starts; changeCameraState: the camera takes
	/// over from the path.
	/// </summary>
	public void OnCameraPathFinish(bool changeCameraState)
	{
		throw new System.NotImplementedException("skeleton");
	}
}
