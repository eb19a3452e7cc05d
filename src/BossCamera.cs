using UnityEngine;

/// <summary>
/// One camera show of a boss, a component of the boss found by cameraName ("bossShow", "bossDead",
/// "bossUltimate"). The boss gives it the scene's boss camera as cameraObject, its start (the main
/// camera's place and the hero's aim point) and the boss's place and facing, then starts it; when the
/// show is over it calls end.
/// The show runs in game time: the camera flies from the main camera's place to its place by the
/// boss, stays on the boss, and flies back, then the show ends.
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
	/// Where the camera stands on the boss, in the boss's frame (right, up, forward).
	/// </summary>
	public Vector3 v3CameraOnBoss = new Vector3(0, 3, 8);

	/// <summary>
	/// The point of the boss the camera looks at, in the boss's frame.
	/// </summary>
	public Vector3 v3AimOnBoss = new Vector3(0, 2, 0);

	/// <summary>
	/// Seconds of the flight to the boss, of the stay on the boss, and of the flight back.
	/// </summary>
	public float fMoveCloseTime = 1f;
	public float fStayTime = 1.5f;
	public float fMoveAwayTime = 0.5f;

	private Enum_BossCameraState eState = Enum_BossCameraState.inactive;
	private float fStateTime = 0;

	private Vector3 v3StartPosition;
	private Vector3 v3StartAim;
	private Vector3 v3BossPosition;
	private Vector3 v3BossAim;

	/// <summary>
	/// Where the show starts: the camera's position and the point it looks at.
	/// </summary>
	public void InitialPos(Vector3 v3CameraPosition, Vector3 v3Aim)
	{
		v3StartPosition = v3CameraPosition;
		v3StartAim = v3Aim;
	}

	/// <summary>
	/// The boss's place and facing, which the show frames.
	/// </summary>
	public void InitialAim(Vector3 v3Position, Quaternion bossRotation)
	{
		v3BossPosition = v3Position + bossRotation * v3CameraOnBoss;
		v3BossAim = v3Position + bossRotation * v3AimOnBoss;
	}

	/// <summary>
	/// Starts the show.
	/// </summary>
	public void ActiveCamera()
	{
		ChangeState(Enum_BossCameraState.moveClose);
		PlaceCamera(v3StartPosition, v3StartAim);
	}

	void Update()
	{
		if (eState == Enum_BossCameraState.inactive)
		{
			return;
		}
		fStateTime += Time.deltaTime;
		float t;
		switch (eState)
		{
			case Enum_BossCameraState.moveClose:
				t = Progress(fMoveCloseTime);
				PlaceCamera(Vector3.Lerp(v3StartPosition, v3BossPosition, t), Vector3.Lerp(v3StartAim, v3BossAim, t));
				if (t >= 1)
				{
					ChangeState(Enum_BossCameraState.stayOnBoss);
				}
				break;
			case Enum_BossCameraState.stayOnBoss:
				PlaceCamera(v3BossPosition, v3BossAim);
				if (fStateTime >= fStayTime)
				{
					ChangeState(Enum_BossCameraState.moveAway);
				}
				break;
			case Enum_BossCameraState.moveAway:
				t = Progress(fMoveAwayTime);
				PlaceCamera(Vector3.Lerp(v3BossPosition, v3StartPosition, t), Vector3.Lerp(v3BossAim, v3StartAim, t));
				if (t >= 1)
				{
					// The state is inactive before end runs, as the callee clears the camera and may
					// start this show again.
					ChangeState(Enum_BossCameraState.inactive);
					if (end != null)
					{
						end();
					}
				}
				break;
		}
	}

	private void ChangeState(Enum_BossCameraState eNewState)
	{
		eState = eNewState;
		fStateTime = 0;
	}

	/// <summary>
	/// How far the move of the state is, eased at both ends; a move of no time is over at once.
	/// </summary>
	private float Progress(float fTime)
	{
		if (fTime <= 0)
		{
			return 1;
		}
		return Mathf.SmoothStep(0, 1, Mathf.Clamp01(fStateTime / fTime));
	}

	private void PlaceCamera(Vector3 v3Position, Vector3 v3Aim)
	{
		cameraObject.transform.position = v3Position;
		cameraObject.transform.LookAt(v3Aim);
	}
}
