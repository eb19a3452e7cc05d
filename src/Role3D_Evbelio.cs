/*
 * Spawns one display model per form, keeps the shown one at v3PosRole with the rest parked at
 * v3PosIdle, and swaps them with a timed fade. Start_WithForm loads one asset bundle per entry of
 * the 1-based Lua table, so slot 0 of playerManager stays empty. ShowCharacter and SetForm route
 * into ChangeCharacter, which half-hides the outgoing model and schedules ChangeCharacter_ through
 * TimeCounter after fChangeCharacterDelay. That callback moves the models, resets their
 * animations, restores their colours and calls ResetName. Awake sets the static instance;
 * OnDestroy releases every bundle path in the table and clears the instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using dradevan;
using dradevan.framework;
using dradevan.Tools;

public class Role3D_Evbelio : MonoBehaviour
{
	/// <summary>
	/// Receives the index of the model just moved to the stand; invoked at the end of
	/// ChangeCharacter_.
	/// </summary>
	public delegate void delegate_ResetName(int i);

	public GameObject objParentHero;

	/// <summary>
	/// Stand position for the shown model; IsMyHeroStand tests a transform against this point.
	/// </summary>
	public Vector3 v3PosRole = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Parking position for every model that is not shown.
	/// </summary>
	private Vector3 v3PosIdle = new Vector3(10f, -0.1f, -1.3f);

	private Vector3 v3PosBack = new Vector3(0f, 0f, -2f);

	/// <summary>
	/// Indexed by form value; Start_WithForm leaves slot 0 null because the Lua table starts at 1.
	/// </summary>
	private PlayerManager[] playerManager;

	private Quaternion rotateRole = Quaternion.identity;

	public Vector3 v3ScaleRole = new Vector3(1f, 1f, 1f);

	private bool isInit;

	/// <summary>
	/// Index of the model currently at the stand; ChangeCharacter uses it as the outgoing index.
	/// </summary>
	private int iOldIndex;

	/// <summary>
	/// When true, Start_WithForm plays the show animation at once instead of only after the 0.5 s
	/// coroutine.
	/// </summary>
	public bool isEnterFromPause;

	private static Role3D_Evbelio ins = null;

	private LuaInterface.LuaTable table_role;

	public static Role3D_Evbelio instance => ins;

	private Vector3 v3Pos_Qingjia = new Vector3(-1f, 0f, -1.3f);

	/// <summary>
	/// Quaternion (0, sin a, 0, cos a) is a yaw of 2a, here 0.785 rad (about 45 degrees) about Y;
	/// used by ShowQingjia.
	/// </summary>
	private Quaternion rotateQingjia = new Quaternion(0f, Mathf.Sin(0.39269909f), 0f, Mathf.Cos(0.39269909f));

	private Vector3 v3Scale_Qingjia = new Vector3(1.2f, 1.2f, 1.2f);

	private Vector3 v3Camera = new Vector3(0f, 3f, 12f);

	/// <summary>
	/// TimeCounter handle of the pending swap, or -1 when none is pending, so a second
	/// ChangeCharacter can cancel the first.
	/// </summary>
	private int iTimeCounterIndex = -1;

	/// <summary>
	/// Model that stood at the stand when the first of a chain of pending swaps began;
	/// ChangeCharacter_ parks this one.
	/// </summary>
	private int iIndexOld_needingMove = -1;

	public float fChangeCharacterDelay = 0.5f;

	public float fTimeIconMove = 0.5f;

	public float fTimeWaitYingHua = 0.2f;

	public float fTimeHalfShow = 0.4f;

	private Role3D_Evbelio.delegate_ResetName ResetName;

	/// <summary>
	/// Holds the hiding-rate callback from LinkNameRender when it arrives before the models exist;
	/// spawned models adopt it.
	/// </summary>
	private PlayerMaterial.delegate_UseHiddingRate tmpFunc;

	private int iForm;

	private void Awake()
	{
		InitAwake();
	}

	private void Start()
	{
		InitStart();
	}

	public void InitAwake()
	{
		ins = this;
		table_role = dradevan.Tools.AppTools.GetLuaTable("GameData.Name_Assetbundle_Role");
		// EnumLength marks no valid form and maps to index 0, which has no model, so nothing
		// stands until a form is chosen.
		iOldIndex = (int)GodBLL.formType_NSNS;
		if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.EnumLength)
		{
			iOldIndex = 0;
		}
		iForm = iOldIndex;
	}

	private void InitStart()
	{
		// Guards against spawning the models twice.
		if (!isInit)
		{
			isInit = true;
			Start_WithForm();
		}
	}

	private void OnDestroy()
	{
		// Must run before table_role is nulled, because ClearRes reads the bundle paths from it.
		ClearRes();
		table_role = null;
		ins = null;
	}

	/// <summary>
	/// Releases each bundle path in the Lua table, indices 1..Count, matching the loads in
	/// Start_WithForm.
	/// </summary>
	private void ClearRes()
	{
		int num = table_role.Count;
		string strPath = null;
		for (int i = 1; i <= num; i++)
		{
			strPath = table_role[i].ToString();
			dradevan.framework.Manager_Memory.instance.ReleaseRes(strPath);
		}
	}

	public int GetRoleIndex()
	{
		return iForm;
	}

	/// <summary>
	/// Before the models exist this only stores the index, and Start_WithForm later places that
	/// model at the stand; afterwards it runs the animated swap.
	/// </summary>
	public void SetForm(RoleData.NSNS_FormType theForm)
	{
		if (playerManager != null && playerManager.Length != 0)
		{
			ShowCharacter((int)theForm);
		}
		else
		{
			iOldIndex = (int)theForm;
			iForm = iOldIndex;
		}
	}

	/// <summary>
	/// Builds two models from Resources, named after the role enum; for example, i = 0 gives
	/// "Role_" plus the name of enum value 0.
	/// </summary>
	private void Start_WithRole()
	{
		int num = 2;
		playerManager = new PlayerManager[num];
		string text = "Hero";
		for (int i = 0; i < playerManager.Length; i++)
		{
			text = "Role_";
			text += (RoleData.NSNS_RoleType)i;
			GameObject original = Resources.Load("Prefabs/Hero/"+text) as GameObject;
			if (original != null)
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(original, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
				gameObject.transform.parent = objParentHero.transform;
				gameObject.name = text;
				if (i == (int)GodBLL.roleType_NSNS)
				{
					gameObject.transform.localPosition = v3PosRole;
					iOldIndex = i;
				}
				else
				{
					gameObject.transform.localPosition = v3PosIdle;
				}
				gameObject.transform.localRotation = rotateRole;
				gameObject.transform.localScale = v3ScaleRole;
				// Physics is frozen and the follow-camera script is disabled, so the display
				// models stay where they are placed.
				gameObject.GetComponent<Rigidbody>().useGravity = false;
				gameObject.GetComponent<PlayerCamera>().enabled = false;
				gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				playerManager[i] = gameObject.GetComponent<PlayerManager>();
				playerManager[i].isLoadInGame = false;
				playerManager[i].fRunSpeed_Cur = 0f;
				playerManager[i].AnimatorIdle();
				// Keeps any hook the model already has; only a missing one is filled from tmpFunc.
				if (playerManager[i].GetComponent<PlayerMaterial>().UseHiddingRate == null)
				{
					playerManager[i].GetComponent<PlayerMaterial>().UseHiddingRate = tmpFunc;
				}
			}
		}
		if (GodBLL.instance != null && GodBLL.instance.iTypeEnterView == 0 && GodBLL.viewButtom == Enum_viewButtom.DouShi)
		{
			StartCoroutine(ShowAction());
		}
	}

	private void Start_WithForm()
	{
		int num = table_role.Count;
		// Count + 1 lets table indices address the array directly; for example, 3 entries give
		// length 4 with models in slots 1..3.
		playerManager = new PlayerManager[num + 1];
		string text = null;
		AssetBundle assetBundle = null;
		UnityEngine.Object x = null;
		GameObject gameObject = null;
		UnityEngine.Object[] array = null;
		int num2 = 0;
		for (int i = 1; i < playerManager.Length; i++)
		{
			num2 = i;
			text = table_role[num2].ToString();
			assetBundle = Manager_Memory.instance.AddRes(text);
			// Material shaders are reset before the main asset is instantiated, so the instances
			// get the reset materials.
			array = assetBundle.LoadAll(typeof(Material));
			AppTools.ResetMaterialShader(array);
			x = assetBundle.mainAsset;
			if (x != null)
			{
				gameObject = (UnityEngine.Object.Instantiate(x, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject);
				gameObject.transform.parent = objParentHero.transform;
				gameObject.name = text;
				// If iForm is 0, no model matches here and all of them are parked.
				if (i == iForm)
				{
					gameObject.transform.localPosition = v3PosRole;
					iOldIndex = i;
				}
				else
				{
					gameObject.transform.localPosition = v3PosIdle;
				}
				gameObject.transform.localRotation = rotateRole;
				gameObject.transform.localScale = v3ScaleRole;
				gameObject.GetComponent<Rigidbody>().useGravity = false;
				gameObject.GetComponent<PlayerCamera>().enabled = false;
				gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
				playerManager[i] = gameObject.GetComponent<PlayerManager>();
				playerManager[i].isLoadInGame = false;
				playerManager[i].fRunSpeed_Cur = 0f;
				playerManager[i].AnimatorIdle();
				if (playerManager[i].GetComponent<PlayerMaterial>().UseHiddingRate == null)
				{
					playerManager[i].GetComponent<PlayerMaterial>().UseHiddingRate = tmpFunc;
				}
			}
		}
		if (GodBLL.instance.iTypeEnterView == 0 && GodBLL.viewButtom == Enum_viewButtom.DouShi)
		{
			StartCoroutine(ShowAction());
		}
		// Plays the show animation right away; the coroutine above may play it again 0.5 s later.
		if (isEnterFromPause)
		{
			ShowAction_Force();
		}
	}

	/// <summary>
	/// Places hero k at x = -2k, for example k = 3 gives x = -6; back uses z = -2, otherwise the
	/// idle y and z.
	/// </summary>
	private void SetHeroPos(int k, Transform t_hero, bool isBack)
	{
		if (isBack)
		{
			t_hero.localPosition = new Vector3(k * -2, 0f, -2f);
		}
		else
		{
			t_hero.localPosition = new Vector3(k * -2, -0.1f, -1.3f);
		}
	}

	private void SetYingZiPos(bool isBack)
	{
	}

	private IEnumerator ShowAction()
	{
		// WaitForSeconds follows scaled time, so a timeScale of 0 holds the animation back.
		yield return new WaitForSeconds(0.5f);
		ShowAction_Force();
	}

	public void ShowAction_Force()
	{
		int num = -1;
		num = iForm;
		// Only the upper bound is checked; iForm is assumed to be non-negative.
		if (num < playerManager.Length && playerManager[num] != null)
		{
			playerManager[num].AnimatorHeroShow();
		}
	}

	public void SetActionIdle(int index)
	{
		if (playerManager != null && index < playerManager.Length && playerManager[index] != null)
		{
			playerManager[index].AnimatorIdle();
		}
	}

	public void ChangeRoleAction()
	{
		int num = -1;
		num = iForm;
		if (num < playerManager.Length && playerManager[num] != null)
		{
			playerManager[num].AnimatorIdle();
			// Runs on GodBLL's coroutine host, so the delayed show does not depend on this
			// component being enabled.
			GodBLL.instance.StartCoroutine(ShowAction());
		}
	}

	/// <summary>
	/// Maps the role type to an index; that model replays idle and then show, and every other index
	/// goes idle.
	/// </summary>
	public void ChangeRoleAction(RoleData.RoleType type)
	{
		int typeName = GodBLL.GetTypeName(type);
		for (int i = 0; i < playerManager.Length; i++)
		{
			if (typeName == i && playerManager[typeName] != null)
			{
				playerManager[typeName].AnimatorIdle();
				GodBLL.instance.StartCoroutine(ShowAction());
			}
			else
			{
				SetActionIdle(i);
			}
		}
	}

	/// <summary>
	/// Fades out the old model at once and moves the models after the delay. If a swap is already
	/// pending, it is cancelled and the first outgoing index is kept. Example: 1 to 2, then 2 to 3
	/// within 0.5 s, parks model 1 and stands model 3; model 2 never reaches the stand.
	/// </summary>
	public void ChangeCharacter(int indexOld, int indexNew)
	{
		if (playerManager == null)
		{
			return;
		}
		if (playerManager[indexOld] != null && playerManager[indexOld].GetComponent<PlayerMaterial>() != null)
		{
			playerManager[indexOld].GetComponent<PlayerMaterial>().WaitAndHalfHide(0.2f, fTimeWaitYingHua, fChangeCharacterDelay);
		}
		// Carries both indices to ChangeCharacter_ through TimeCounter.
		List<object> list = new List<object>();
		list.Add(indexOld);
		list.Add(indexNew);
		if (iTimeCounterIndex != -1)
		{
			TimeCounter.ClearTimeData(iTimeCounterIndex);
		}
		else
		{
			iIndexOld_needingMove = indexOld;
		}
		iTimeCounterIndex = TimeCounter.AddTimeData(fChangeCharacterDelay, ChangeCharacter_, list);
	}

	public void ShowNoCharacter()
	{
		// Uses the global role type as the index, not iForm.
		int num = (int)GodBLL.roleType_NSNS;
		if (playerManager != null && playerManager[num] != null && playerManager[num].GetComponent<PlayerMaterial>() != null)
		{
			playerManager[num].GetComponent<PlayerMaterial>().WaitAndHalfHide(0.2f, fTimeWaitYingHua, fChangeCharacterDelay);
			playerManager[num].transform.localPosition = v3PosIdle;
			SetActionIdle(num);
		}
	}

	public void ReShowCharacter()
	{
		int num = (int)GodBLL.roleType_NSNS;
		if (playerManager != null && playerManager[num] != null)
		{
			playerManager[num].transform.localPosition = v3PosRole;
			if (playerManager[num].GetComponent<PlayerMaterial>() != null)
			{
				playerManager[num].GetComponent<PlayerMaterial>().RestoreColor();
			}
			// Same fade-in call that ChangeCharacter_ makes on the incoming model.
			playerManager[num].GetComponent<PlayerMaterial>().HalfHide(0.2f, 1f, fTimeHalfShow);
			playerManager[num].transform.localRotation = rotateRole;
			playerManager[num].transform.localScale = v3ScaleRole;
			playerManager[num].ChangePlayerModel_MainMenu(true);
		}
	}

	/// <summary>
	/// Poses the role-type model at the alternate spot with a 45-degree yaw and 1.2 scale;
	/// ReShowCharacter reverses this, including the model switch.
	/// </summary>
	public void ShowQingjia()
	{
		int num = (int)GodBLL.roleType_NSNS;
		playerManager[num].transform.localPosition = v3Pos_Qingjia;
		playerManager[num].transform.localRotation = rotateQingjia;
		playerManager[num].transform.localScale = v3Scale_Qingjia;
		playerManager[num].ChangePlayerModel_MainMenu(false);
		playerManager[num].AnimatorIdleQing();
	}

	public void UnlockHero()
	{
		GameObject original = Resources.Load("Prefabs/Effect/Jiesuo") as GameObject;
		GameObject gameObject = UnityEngine.Object.Instantiate(original, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
		gameObject.transform.parent = objParentHero.transform;
		gameObject.transform.localPosition = v3PosRole;
	}

	private void ChangeCharacter_(List<object> something)
	{
		// Unity's overloaded equality reports a destroyed component as null, so a timer that fires
		// after destruction does nothing.
		if (this == null)
		{
			return;
		}
		int iIndexOld = (int)something[0];
		int num = (int)something[1];
		// Parks the model recorded when the chain of swaps began, not something[0], which may be
		// an intermediate model.
		if (playerManager[iIndexOld_needingMove] != null)
		{
			playerManager[iIndexOld_needingMove].transform.localPosition = v3PosIdle;
		}
		SetActionIdle(iIndexOld_needingMove);
		// Restarts the show animation for iForm, which equals num after the latest ShowCharacter.
		ChangeRoleAction();
		playerManager[num].transform.localPosition = v3PosRole;
		playerManager[num].transform.localRotation = Quaternion.identity;
		// Clearing the handle makes the next ChangeCharacter record a fresh outgoing index.
		iTimeCounterIndex = -1;
		if (playerManager[iIndexOld_needingMove] != null && playerManager[iIndexOld_needingMove].GetComponent<PlayerMaterial>() != null)
		{
			playerManager[iIndexOld_needingMove].GetComponent<PlayerMaterial>().RestoreColor();
		}
		if (playerManager[num].GetComponent<PlayerMaterial>() != null)
		{
			playerManager[num].GetComponent<PlayerMaterial>().RestoreColor();
		}
		playerManager[num].GetComponent<PlayerMaterial>().HalfHide(0.2f, 1f, fTimeHalfShow);
		if (ResetName != null)
		{
			ResetName(num);
		}
	}

	/// <summary>
	/// Pushes the hook to every spawned model, or stores it for spawning if none exist yet; the
	/// name callback is kept in either case.
	/// </summary>
	public void LinkNameRender(PlayerMaterial.delegate_UseHiddingRate theFunc, delegate_ResetName funcSetName)
	{
		if (playerManager != null)
		{
			for (int i = 0; i < playerManager.Length; i++)
			{
				if (playerManager[i] != null)
				{
					playerManager[i].GetComponent<PlayerMaterial>().UseHiddingRate = theFunc;
				}
			}
		}
		else
		{
			tmpFunc = theFunc;
		}
		ResetName = funcSetName;
	}

	public bool IsMyHeroStand(Transform transHero)
	{
		// Squared distance below 1e-5 means within about 0.003 units of the stand.
		if ((transHero.localPosition - v3PosRole).sqrMagnitude < 1E-05f)
		{
			return true;
		}
		return false;
	}

	public void ShowCharacter()
	{
		int num = -1;
		num = (int)GodBLL.formType_NSNS;
		if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.EnumLength)
		{
			num = 0;
		}
		iForm = num;
		// iOldIndex updates immediately, so a quick second call chains from this target.
		if (num != iOldIndex)
		{
			ChangeCharacter(iOldIndex, num);
			iOldIndex = num;
		}
	}

	public void ShowCharacter(int iForm_)
	{
		int num = iForm_;
		iForm = num;
		if (num != iOldIndex)
		{
			ChangeCharacter(iOldIndex, num);
			iOldIndex = num;
		}
	}

	public Vector3 GetCharacterPos()
	{
		return playerManager[iForm].transform.position;
	}

	public void RotateTheRole(float fRotation)
	{
		int num = -1;
		num = iForm;
		// Resets to identity first, so the angle is absolute rather than added to the current yaw.
		playerManager[num].transform.localRotation = Quaternion.identity;
		playerManager[num].transform.Rotate(0f, fRotation, 0f);
	}

	public void LoadUnlockRoleEffect()
	{
		Transform transform = playerManager[iForm].transform;
		GameObject original = Resources.Load("Prefabs/NSNS_Effect/Player_Revive") as GameObject;
		GameObject obj = UnityEngine.Object.Instantiate(original, new Vector3(0f, 0f, 0f), Quaternion.identity) as GameObject;
		// Parented to the shown model, so the effect follows it.
		obj.transform.parent = transform;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localRotation = Quaternion.identity;
		obj.transform.localScale = Vector3.one;
	}

	/// <summary>
	/// Applies the index only when a PlayerPrefs key "Unlock_" plus the name exists; it does not
	/// swap the displayed model itself.
	/// </summary>
	public void SetRoleIndex(int roleIndex, string roleName)
	{
		string key = "Unlock_" + roleName;
		bool flag = PlayerPrefs.HasKey(key);
		if (flag)
		{
			GodBLL.formType_NSNS = (RoleData.NSNS_FormType)roleIndex;
			Manager_BLL.instance.model.attrRoleIndex = roleIndex;
		}
		else
		{
			dradevan.Tools.Print.cout(string.Format("Role {0} is unlock!~", roleName), Enum_Cout_Type.Info, Enum_Author.BJ);
		}
	}
}
