using UnityEngine;

/// <summary>
/// The camera that follows the hero, a component on the hero with the scene's main camera as
/// cameraObject. Every LateUpdate it puts cameraObject behind and above the hero by the framing of
/// its normal state and turns it to the framing's aim point. Inside the normal state it blends
/// between framings (speed-up, fall in water, relay show, QTE, item jump, gesture, tunnel) over a
/// time and then calls the move-end callback; it turns with the hero on curves, catching up with
/// the hero's heading, and stays on the road's base height while the hero jumps. The camera states
/// are: normal (follows), RunAfter (chases the hero with a lag), Larger (the framing grows with the
/// hero's scale) and Stay (stands and only looks at the hero).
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
	/// Camera place of each normal state (by Enum_NormalCameraState), in the hero's frame: x to the
	/// hero's right, y above the base surface, z ahead of the hero.
	/// </summary>
	static readonly Vector3[] arrCameraOffset = new Vector3[(int)Enum_NormalCameraState.Length]
	{
		new Vector3(0f, 4.2f, -6.5f),       // normal
		new Vector3(0f, 3.8f, -8.5f),       // speedup: further back, lower
		new Vector3(0f, 6.0f, -3.5f),       // fallInWater: over the hero, looking down into the water
		new Vector3(3.5f, 2.0f, 4.5f),      // CCShow_firstStep: in front and to the side, showing the hero
		new Vector3(5.5f, 2.0f, 1.0f),      // CCShow_secondStep: from the side, the two runners' high five
		new Vector3(0f, 5.5f, -8.0f),       // processQTE_NCS: high, the QTE arrows ahead in sight
		new Vector3(0f, 6.5f, -9.0f),       // ItemJump_NCS: high and far for the long jump
		new Vector3(0f, 5.0f, -7.5f),       // gestureNormal: high, the gesture panels ahead in sight
		new Vector3(0f, 2.8f, -5.0f),       // Enter_SuiDao: low and close under the tunnel roof
	};

	/// <summary>
	/// Point each normal state aims at, in the same frame as arrCameraOffset.
	/// </summary>
	static readonly Vector3[] arrAimOffset = new Vector3[(int)Enum_NormalCameraState.Length]
	{
		new Vector3(0f, 1.5f, 6.0f),
		new Vector3(0f, 1.5f, 8.0f),
		new Vector3(0f, -2.0f, 1.5f),
		new Vector3(0f, 1.2f, 0f),
		new Vector3(0f, 1.2f, 1.0f),
		new Vector3(0f, 1.0f, 10.0f),
		new Vector3(0f, 0.5f, 8.0f),
		new Vector3(0f, 1.5f, 10.0f),
		new Vector3(0f, 1.4f, 6.0f),
	};

	/// <summary>
	/// Blend time of a change asked for without one (speed-up and back).
	/// </summary>
	const float fTimeChangeDefault = 1.0f;

	/// <summary>
	/// Time the follow camera takes to come from where the opening camera path left the camera.
	/// </summary>
	const float fTimeTakeOverPath = 1.0f;

	/// <summary>
	/// Part of a lane change the camera follows; the rest it keeps to the road's middle.
	/// </summary>
	const float fLaneFollow = 0.6f;

	/// <summary>
	/// How fast (per second) the camera catches up with the hero's heading after a curve.
	/// </summary>
	const float fTurnFollow = 3.0f;

	/// <summary>
	/// How fast (per second) the camera's height follows a change of the base surface.
	/// </summary>
	const float fSurfaceFollow = 4.0f;

	/// <summary>
	/// How fast (per second) the camera closes on its place in the RunAfter state.
	/// </summary>
	const float fRunAfterFollow = 2.5f;

	private PlayerManager player;
	private Enum_PlayerCameraState eCameraState = Enum_PlayerCameraState.normal;

	// The framing now, and the one a change started from.
	private Vector3 v3OffsetCur;
	private Vector3 v3AimOffsetCur;
	private Vector3 v3OffsetFrom;
	private Vector3 v3AimOffsetFrom;
	private bool bChanging = false;
	private float fChangeTime;
	private float fChangeTaken;
	private MoveEnd moveEnd;

	// Degrees the camera still lags behind the hero's heading (added up by SetTurnAngle).
	private float fTurnAngle = 0f;

	// Height of the road surface under the hero, and the camera's eased copy of it.
	private float fBaseSurface;
	private float fCameraSurface;

	// The move from the camera path's last pose to the follow place.
	private bool bTakeOver = false;
	private float fTakeOverTaken;
	private Vector3 v3TakeOverPos;
	private Quaternion rotTakeOver;

	private Vector3 v3Aim;
	private bool bPlaced = false;

	void Awake()
	{
		player = GetComponent<PlayerManager>();
		fBaseSurface = fCameraSurface = transform.position.y;
		v3OffsetCur = arrCameraOffset[(int)eNormalState];
		v3AimOffsetCur = arrAimOffset[(int)eNormalState];
	}

	/// <summary>
	/// Blends to the framing of the normal state over the default time (speed-up and back).
	/// </summary>
	public void SetChangeNormalCamera(Enum_NormalCameraState state)
	{
		SetChangeNormalCamera(state, fTimeChangeDefault);
	}

	/// <summary>
	/// Blends to the framing of the normal state over time seconds (real time). A move-end callback
	/// of a change still running is dropped: it belonged to that change.
	/// </summary>
	public void SetChangeNormalCamera(Enum_NormalCameraState state, float time)
	{
		v3OffsetFrom = v3OffsetCur;
		v3AimOffsetFrom = v3AimOffsetCur;
		eNormalState = state;
		fChangeTime = time;
		fChangeTaken = 0f;
		bChanging = true;
		moveEnd = null;
	}

	/// <summary>
	/// Sets the camera state.
	/// </summary>
	public void SetCameraState(Enum_PlayerCameraState state)
	{
		eCameraState = state;
	}

	/// <summary>
	/// Tells the callback once the current timed move ends (called right after
	/// SetChangeNormalCamera; once only).
	/// </summary>
	public void SetMoveEndCallback(MoveEnd callback)
	{
		moveEnd = callback;
	}

	/// <summary>
	/// Turns the camera with the hero on a curve by angle degrees (added up by the camera). Called
	/// every frame of a turn with the hero's step the other way, so the camera holds its heading
	/// and then catches up.
	/// </summary>
	public void SetTurnAngle(float angle)
	{
		fTurnAngle += angle;
	}

	/// <summary>
	/// The point the camera aims at.
	/// </summary>
	public Vector3 GetCameraAim()
	{
		if (!bPlaced)
		{
			Vector3 pos;
			ComputeFraming(out pos, out v3Aim);
		}
		return v3Aim;
	}

	/// <summary>
	/// The height of the road surface the hero runs on (where it last stood).
	/// </summary>
	public float GetBaseSurface()
	{
		return fBaseSurface;
	}

	/// <summary>
	/// The opening camera path has finished and the run starts: the follow camera works again in
	/// its normal state; changeCameraState: the camera takes over from where the path left it,
	/// otherwise it is put in its place at once.
	/// </summary>
	public void OnCameraPathFinish(bool changeCameraState)
	{
		enabled = true;
		eCameraState = Enum_PlayerCameraState.normal;
		bChanging = false;
		v3OffsetCur = arrCameraOffset[(int)eNormalState];
		v3AimOffsetCur = arrAimOffset[(int)eNormalState];
		fTurnAngle = 0f;
		fCameraSurface = fBaseSurface;
		bTakeOver = changeCameraState && cameraObject != null;
		if (bTakeOver)
		{
			fTakeOverTaken = 0f;
			v3TakeOverPos = cameraObject.transform.position;
			rotTakeOver = cameraObject.transform.rotation;
		}
		PlaceCamera(0f, 0f);
	}

	void LateUpdate()
	{
		if (cameraObject == null)
		{
			return;
		}
		// Timed moves run on real time, the clock of the game's timers (TimeCounter): the relay
		// slows the game and scales its camera times and its timers alike, so they end together.
		// Following the hero runs on game time.
		float dt = Time.deltaTime;
		UpdateChange(Time.unscaledDeltaTime);
		UpdateBaseSurface(dt);
		fTurnAngle = Mathf.Lerp(fTurnAngle, 0f, fTurnFollow * dt);
		PlaceCamera(dt, Time.unscaledDeltaTime);

		// Last, so a callback that starts the next change is not overwritten by this frame.
		if (!bChanging && moveEnd != null)
		{
			MoveEnd callback = moveEnd;
			moveEnd = null;
			callback();
		}
	}

	private void UpdateChange(float dt)
	{
		if (!bChanging)
		{
			return;
		}
		fChangeTaken += dt;
		float k = fChangeTime <= 0f ? 1f : Mathf.Clamp01(fChangeTaken / fChangeTime);
		float s = Mathf.SmoothStep(0f, 1f, k);
		v3OffsetCur = Vector3.Lerp(v3OffsetFrom, arrCameraOffset[(int)eNormalState], s);
		v3AimOffsetCur = Vector3.Lerp(v3AimOffsetFrom, arrAimOffset[(int)eNormalState], s);
		if (k >= 1f)
		{
			bChanging = false;
		}
	}

	/// <summary>
	/// The base surface is the hero's height while it stands or runs on something; jumps and falls
	/// leave it where it was.
	/// </summary>
	private void UpdateBaseSurface(float dt)
	{
		bool bOnGround = true;
		if (player != null)
		{
			switch (player.eMoveState)
			{
				case Enum_PlayerMoveState.jump:
				case Enum_PlayerMoveState.jumpDown:
					bOnGround = false;
					break;
			}
			if (player.dead)
			{
				bOnGround = false;
			}
		}
		if (bOnGround)
		{
			fBaseSurface = transform.position.y;
		}
		// The first placing takes the height at once: the hero was put in the scene after Awake.
		fCameraSurface = bPlaced ? Mathf.Lerp(fCameraSurface, fBaseSurface, fSurfaceFollow * dt) : fBaseSurface;
	}

	/// <summary>
	/// Where the camera goes and the point it looks at, from the current framing.
	/// </summary>
	private void ComputeFraming(out Vector3 pos, out Vector3 aim)
	{
		Vector3 forward = transform.forward;
		forward.y = 0f;
		if (forward.sqrMagnitude < 0.000001f)
		{
			forward = Vector3.forward;
		}
		Quaternion rot = Quaternion.LookRotation(forward.normalized) * Quaternion.AngleAxis(fTurnAngle, Vector3.up);

		// The hero stands fCurPos to the left of the road's middle; the camera takes only part of it.
		Vector3 anchor = transform.position;
		if (player != null)
		{
			anchor += transform.right * player.moveHorizon.fCurPos * (1f - fLaneFollow);
		}
		anchor.y = fCameraSurface;

		float fScale = 1f;
		if (eCameraState == Enum_PlayerCameraState.Larger)
		{
			fScale = transform.localScale.x;
		}
		pos = anchor + rot * (v3OffsetCur * fScale);
		aim = anchor + rot * (v3AimOffsetCur * fScale);
	}

	private void PlaceCamera(float dt, float dtReal)
	{
		if (cameraObject == null)
		{
			return;
		}
		Transform trans = cameraObject.transform;
		Vector3 pos;
		Vector3 aim;
		ComputeFraming(out pos, out aim);
		switch (eCameraState)
		{
			case Enum_PlayerCameraState.Stay:
				pos = trans.position;
				break;
			case Enum_PlayerCameraState.RunAfter:
				pos = Vector3.Lerp(trans.position, pos, fRunAfterFollow * dt);
				break;
		}
		Vector3 look = aim - pos;
		Quaternion rot = look.sqrMagnitude > 0.000001f ? Quaternion.LookRotation(look) : trans.rotation;
		if (bTakeOver)
		{
			fTakeOverTaken += dtReal;
			float k = Mathf.SmoothStep(0f, 1f, Mathf.Clamp01(fTakeOverTaken / fTimeTakeOverPath));
			pos = Vector3.Lerp(v3TakeOverPos, pos, k);
			rot = Quaternion.Slerp(rotTakeOver, rot, k);
			if (k >= 1f)
			{
				bTakeOver = false;
			}
		}
		trans.position = pos;
		trans.rotation = rot;
		v3Aim = aim;
		bPlaced = true;
	}
}
