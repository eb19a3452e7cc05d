/*
 * Moves a collected coin toward the player once ActiveMove starts it. It accelerates each frame,
 * speeds up further when the player runs above normal speed, and shrinks toward a minimum scale.
 * It snaps to the player and fires its ItemTrigger when it gets within one frame's step.
 */
using UnityEngine;

public class Money : MonoBehaviour
{
	protected bool bMoving;
	public float fPrimaryMoveSpeed;
	protected float fSpeed;
	public float fAcceleration = 10f;
	protected float fScale;
	public float fCoinScaleMax = 1f;
	public float fCoinScaleMin = 0.2f;
	public float fChangeTime = 1.5f;
	protected float fScaleChange;
	public float fBaseRadius = 0.8f;
	public Transform objTrigger;
	public float fAimHeight = 1f;


	void Start()
	{
		// Scale lost per second: (1 - 0.2) / 1.5 ≈ 0.53 with the defaults.
		fScaleChange = (fCoinScaleMax - fCoinScaleMin) / fChangeTime;
	}
	public virtual void OnSpawned()
	{
	}

	protected virtual void OnDespawned()
	{
		bMoving = false;
		this.enabled = false;
	}
	protected void Update()
	{
		if (GameMainBLL.isPauseAllExceptHero)
		{
			return;
		}

		if (bMoving && !PlayerManager.ins.dead)
		{
			fSpeed += fAcceleration * Time.deltaTime;
			float fCurMoveDis = fSpeed * Time.deltaTime;
			// Adds the player's speed above normal, so the coin can still catch a fast runner.
			if (PlayerManager.ins.fRunSpeed_Cur > BuffManager.ins.fNormalSpeed)
			{
				fCurMoveDis = (fSpeed + PlayerManager.ins.fRunSpeed_Cur - BuffManager.ins.fNormalSpeed) * Time.deltaTime;
			}
			Vector3 vDir = PlayerManager.ins.transform.position + Vector3.up * fAimHeight - transform.position;
			// Within one step the coin snaps to the player instead of overshooting, and its
			// trigger fires by hand.
			if (vDir.magnitude < fCurMoveDis)
			{
				transform.position = PlayerManager.ins.transform.position;
				if (objTrigger != null)
				{
					objTrigger.GetComponent<dradevan.Item.ItemTrigger>().OnTriggerEnter(PlayerManager.ins.collider);
				}
			}
			else
			{
				transform.position += vDir.normalized * fCurMoveDis;
			}
			fScale -= fScaleChange * Time.deltaTime;
			// Clamps at fCoinScaleMin from whichever side the scale is moving.
			if (fScaleChange > 0)
			{
				if (fScale < fCoinScaleMin)
				{
					fScale = fCoinScaleMin;
				}
			}
			else
			{
				if (fScale > fCoinScaleMin)
				{
					fScale = fCoinScaleMin;
				}
			}
			transform.localScale = new Vector3(fScale, fScale, fScale);
			if (objTrigger != null)
			{
				// The inverse scale keeps the trigger's size in world space unchanged while the
				// coin shrinks.
				objTrigger.localScale = new Vector3(1f / fScale, 1f / fScale, 1f / fScale);
			}
		}
	}

	public void ActiveMove(Enum_BurstMoneyType eType)
	{
		fSpeed = fPrimaryMoveSpeed;
		switch (eType)
		{
			case Enum_BurstMoneyType.fly:
				fScale = fCoinScaleMax;
				break;

			// Starts one second of acceleration faster, 1.2 units higher, and at 0.73 scale with
			// max 1 and min 0.2.
			case Enum_BurstMoneyType.lieDown:
				fSpeed += 1f * fAcceleration;
				fScale = fCoinScaleMax * 2f / 3f + fCoinScaleMin / 3f;
				transform.Translate(Vector3.up * 1.2f);
				break;
			default:
				break;
		}

		bMoving = true;
	}
}
