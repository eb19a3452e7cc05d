/*
 * Bound to one PlayerManager, it keeps a camera-path target point, loads effects under the player
 * and sets the charge-running speeds. The target point is created on the first read of
 * attrTransCameraPathTarget and then parented 1.73 units above the player. CameraPoint_MoveOut
 * hands it to the player's parent so it stops following, and CameraPoint_MoveIn reattaches it.
 */
using UnityEngine;

public class PlayerManagerExtension
{
	private PlayerManager playerManager;

	private Transform trans_CameraPath_Target;

	public PlayerManagerExtension(PlayerManager playerManager)
	{
		this.playerManager = playerManager;
	}

	public Transform attrTransCameraPathTarget
	{
		get
		{
			if (this.trans_CameraPath_Target == null)
			{
				this.CreateCameraPathPoint();
			}
			return this.trans_CameraPath_Target;
		}
	}

	public Transform ShowEffect(string effectName)
	{
		Transform transform2 = ObjectManager.LoadPrefab("Effect", effectName, this.playerManager.transform);
		transform2.localPosition = Vector3.zero;
		transform2.localRotation = Quaternion.identity;
		transform2.localScale = Vector3.one;
		return transform2;
	}

	/// <summary>
	/// The new object starts at the scene root until CameraPoint_MoveIn attaches it to the player.
	/// </summary>
	private void CreateCameraPathPoint()
	{
		Transform transform = this.playerManager.transform;
		GameObject gameObject = new GameObject();
		this.trans_CameraPath_Target = gameObject.transform;
		gameObject.name = "Point_CameraPath_Target";
		this.CameraPoint_MoveIn();
	}

	public void CameraPoint_MoveIn()
	{
		Transform transform = this.playerManager.transform;
		this.trans_CameraPath_Target.parent = transform;
		this.trans_CameraPath_Target.localRotation = Quaternion.identity;
		this.trans_CameraPath_Target.localScale = Vector3.one;
		Vector3 localPosition = new Vector3(0f, 1.73f, 0f);
		this.trans_CameraPath_Target.localPosition = localPosition;
	}

	/// <summary>
	/// Needs the point to exist, so attrTransCameraPathTarget must be read first.
	/// </summary>
	public void CameraPoint_MoveOut()
	{
		Transform transform = this.playerManager.transform;
		this.trans_CameraPath_Target.parent = transform.parent;
	}

	public void SetSpeed_Chargerunning(float speed)
	{
		BuffManager.ins.fSpeedChargerunning = speed;
		BuffManager.ins.fSpeedAfterSkill = speed;
		BuffManager.fSpeedAfterSpeedUp = speed;
	}
}
