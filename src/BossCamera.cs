// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// One camera show of a boss, a component of the boss found by cameraName ("bossShow", "bossDead",
/// "bossUltimate"). The boss gives it the scene's boss camera as cameraObject, its start (the main
/// camera's place and the hero's aim point) and the boss's place and facing, then starts it; when the
/// show is over it calls end.
/// </summary>
public class BossCamera : MonoBehaviour
{
	public delegate void EndBossShow();

	/// <summary>
	/// Which show this is: "bossShow", "bossDead" or "bossUltimate".
	/// </summary>
	public string cameraName;

	/// <summary>
	/// The camera object the show moves; set by the boss before it starts and cleared after.
	/// </summary>
	[HideInInspector]
	public GameObject cameraObject;

	/// <summary>
	/// Called when the show is over.
	/// </summary>
	public EndBossShow end;

	/// <summary>
	/// Where the show starts: the camera's position and the point it looks at.
	/// </summary>
	public void InitialPos(Vector3 v3CameraPosition, Vector3 v3Aim)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The boss's place and facing, which the show frames.
	/// </summary>
	public void InitialAim(Vector3 v3BossPosition, Quaternion bossRotation)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Starts the show.
	/// </summary>
	public void ActiveCamera()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
