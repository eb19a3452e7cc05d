/*
 * Holds the game's global state in static fields and loads saved settings from PlayerPrefs. It
 * also routes the escape/back key into a pause-and-quit flow. Awake registers the single instance.
 * InitAwake is then called from outside: it restores saved settings and creates the shared data
 * objects. InitStart clears the UI and builds the role tables that GetChongkeLevel later indexes,
 * and StartGame depends on Active_Data_Static.ins having been created by InitAwake. Escape
 * handling pauses play, stores a cancel callback in cancelQuitEvent and opens a Lua or SDK quit
 * dialog; CancelQuit_SDK later either runs that callback once or drops it.
 */
using UnityEngine;
using System.Text;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System;
using dradevan.Item;
using dradevan.Tools;
using dradevan.Tools.android;

public class GodBLL : MonoBehaviour
{
	/// <summary>
	/// Offset added to the backing fields of HighMeter and f_EndlessGameTimeTotal, so the raw
	/// fields never hold the plain values.
	/// </summary>
	public const float extValue = 10.345f;

	public bool isDeleAllData = false;
	public bool isSkipTeach = false;

	public const bool isShowPrice = true;
	public const RoleData.NSNS_FormType giveRoleType = RoleData.NSNS_FormType.Nvchongke;
	public const RoleData.NSNS_FormType testRoleType = RoleData.NSNS_FormType.Xihanan;

	/// <summary>
	/// While true, Update returns at once, so the escape key is ignored; InitStart sets it back to
	/// false.
	/// </summary>
	public static bool isNotClick = false;
	[HideInInspector]
	public GameObject objGameMainRoot;
    [HideInInspector]
    public GameObject V2_obj_anchorRT;
	public static bool isGameStartView = false;

	public static int LoginDaysTotal = 0;
	/// <summary>
	/// Raw storage for HighMeter, holding the score plus extValue; read and write through the
	/// property.
	/// </summary>
	public static float _HighMeter = 0;
	public static bool isHighMeter = false;
	public static bool isPauseGlobal = false;

	public GameObject objUi;

	public GameObject obiUI_2;

	public GameObject obiUI_3;

	public static int iMingCi = 0;

	/// <summary>
	/// Raw storage for f_EndlessGameTimeTotal, so until the setter runs the property reads 66 -
	/// 10.345 = 55.655.
	/// </summary>
	public static float _f_EndlessGameTimeTotal = 66;
	
	public static RoleData.RoleType roleType = RoleData.RoleType.HuoYanShen;
	public static RoleData.RoleType roleTypeInGame = RoleData.RoleType.HuoYanShen;

	public static RoleData.NSNS_RoleType roleType_NSNS = RoleData.NSNS_RoleType.Human;
	public static RoleData.NSNS_FormType formType_NSNS = RoleData.NSNS_FormType.Nvwang;
	
	public static bool isLogoAction = false;
	
	public bool isShowLogoView = true;

	public enum Enum_MissionType_Load
	{
		None = 0,
		评星数据 = 1,
		日常任务 = 2,
		成就相关 = 3,
	}

	public Enum_MissionType_Load enum_MissionType_Load = Enum_MissionType_Load.None;
	
	public Read_Data_33 readData = null;
	
    public static Enum_viewButtom viewButtom_old = Enum_viewButtom.DouShi;

	public int iTypeEnterView = 0;

	public GameObject objRes;
	public UIFont font;

	public bool isNSNS = true;
	
	public bool isUseLocalLogic = false;
	public bool isShowLiBaoInStage = false;
	public bool isShowRoleShiYong = false;

	public TimeData_Low_CS timeDataLow_ins = null;

	[HideInInspector]
	public int iPaiHangBangTimes = 10000;
	
	#region
	/// <summary>
	/// Snapshot of one stage run. ResetNum_InStage zeroes the coin, energy, revive and JLY counts
	/// and clears lstDaojuNum, but leaves the form, level and skill count, which DaojuNum_InStage
	/// overwrites instead.
	/// </summary>
	[HideInInspector]
	public static RoleData.NSNS_FormType chongke_InStage = RoleData.NSNS_FormType.Nvwang;
	[HideInInspector]
	public static int chongkeLevel_InStage = 0;
	[HideInInspector]
	public static int iJinBi_InStage = 0;
	[HideInInspector]
	public static int iNengLiang_InStage = 0;
	[HideInInspector]
	public static int iRevive_InStage = 0;
	[HideInInspector]
	public static int iJLY_InStage = 0;
	[HideInInspector]
	public static int iSkillCount_InStage = 0;
	/// <summary>
	/// Filled by DaojuNum_InStage through the indexer, which adds or replaces, so repeated calls
	/// within a stage do not throw on existing keys.
	/// </summary>
	[HideInInspector]
	public static SortedList<Enum_ItemID, int> lstDaojuNum = new SortedList<Enum_ItemID, int>();

	#endregion
	
	public static bool isSerData_ShangCheng = false;

    /// <summary>
    /// Stored shifted by extValue and rounded on read. Setting 500 stores 510.345f, and the
    /// getter rounds the float difference back to int.
    /// </summary>
    public static int HighMeter
    {
        get { return Mathf.RoundToInt(_HighMeter - extValue); }
        set { _HighMeter = value + extValue; }
    }

    /// <summary>
    /// Unlike HighMeter, the getter does not round, so float error can show; setting 60 stores
    /// 70.345f and reads back approximately 60.
    /// </summary>
    public static float f_EndlessGameTimeTotal
    {
        get { return _f_EndlessGameTimeTotal - extValue; }
        set { _f_EndlessGameTimeTotal = value + extValue; }
    }
	/// <summary>
	/// Set in Awake and null before it; if another GodBLL wakes, it replaces this reference.
	/// </summary>
	private static GodBLL ins = null;
	public static GodBLL instance
	{
		get { return ins; }
	} 
	public static RoleData[] roleData = null;
	public static RoleData[] NSNS_formData = null;
	public static PublicData publicData = null;

	public static EndlessData curEndlessData = new EndlessData();

	[HideInInspector]
	public static Transform transMessageBox = null;

	private static Enum_Quality enumQuality = Enum_Quality.High;

	public static Enum_viewButtom viewButtom = Enum_viewButtom.DouShi; 

	/// <summary>
	/// The setter saves to PlayerPrefs on every assignment. InitAwake assigns enumQuality directly,
	/// so loading the saved value does not write it back.
	/// </summary>
	public static Enum_Quality quality
	{
		get { return enumQuality; }
		set
		{
			enumQuality = value;

			PlayerPrefs.SetInt (Enum_PlayerPrefsKey.KeyQuality.ToString(), (int)enumQuality);
			PlayerPrefs.Save();
		}
	}

	private static bool bPause = false;
	public static bool isPause
	{
		get { return bPause; }
		set { bPause = value;}
	}
	
	private static bool bForcePause = false;
	public static bool isForcePause
	{
		get { return bForcePause; }
		set { bForcePause = value;}
	}

	private static Enum_GameState enumGameState = Enum_GameState.MainMenu;
	/// <summary>
	/// Logs every assignment, including one that sets the same state again.
	/// </summary>
	public static Enum_GameState gameState
	{
		get { return enumGameState; }
		set { 
			Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>Change game state from <" + enumGameState + "> to <" + value + ">");
			enumGameState = value;
		}
	}
	
	private static bool isShowQuitMessage = false;
	public static bool showQuitMessage
	{
		get { return isShowQuitMessage; }
		set { 
			Debug.Log("<<<<<<<<<<<<<<isShowQuitMessage " + value);
			isShowQuitMessage = value; 
		}
	}

	/// <summary>
	/// Only registers the singleton and calls ConstValue.CreatTime; loading saved data waits for
	/// InitAwake and InitStart, which are not called here.
	/// </summary>
	private void Awake()
	{
		ins = this;
        ConstValue.CreatTime();
	}

	public static MissionData missionData = null;

	/// <summary>
	/// Name-keyed cache of ItemGroupData; the first entry added under a name stays, because
	/// AddItemGroupData ignores later ones.
	/// </summary>
	private static Hashtable tableDiWuDataBuff = new Hashtable();

	void Start()
	{
	}

	/// <summary>
	/// Restores quality, player name, hero and form, the tutorial flag and the stage indices from
	/// PlayerPrefs. It then creates PublicData, Active_Data_Static and MissionData, loads the
	/// endless high score and sets cloud defaults. Later calls such as StartGame and
	/// GetChongkeLevel rely on these objects.
	/// </summary>
	public void InitAwake()
	{
		this.isDeleAllData = false;
		this.isSkipTeach = false;
		
		Debug.Log("isDeleAllData: " + isDeleAllData);
		if(isDeleAllData)
		{
			PlayerPrefs.DeleteAll();
		}

		ConstValue.isEndless = false;
		
		string name = Enum_PlayerPrefsKey.KeyQuality.ToString();
		if (PlayerPrefs.HasKey(name))
		{
			enumQuality = (Enum_Quality)PlayerPrefs.GetInt(name);
		}
		
		name = Enum_PlayerPrefsKey.KeyPlayerName.ToString();
		if (PlayerPrefs.HasKey(name))
		{
			ConstValue.strPlayerName = PlayerPrefs.GetString(name);
			// An empty saved name becomes a built-in default; if the key is absent, strPlayerName
			// keeps whatever ConstValue already holds.
			if (string.IsNullOrEmpty(ConstValue.strPlayerName))
			{
				ConstValue.strPlayerName = "新宝贝儿";
			}

		}

		name = Enum_PlayerPrefsKey.KeyUseHero.ToString();
		if (PlayerPrefs.HasKey(name))
		{
			roleType_NSNS = (RoleData.NSNS_RoleType)PlayerPrefs.GetInt(name);

		}
		
		name = Enum_PlayerPrefsKey.KeyUseForm.ToString();
		bool isHave = PlayerPrefs.HasKey(name);
		if (isHave)
		{
			formType_NSNS = (RoleData.NSNS_FormType)PlayerPrefs.GetInt(name);

		}
		else
		{
			// EnumLength serves as a "no form chosen" marker: GetChongkeLevel returns 0 for it and
			// UnlockTheRole replaces it with the first form unlocked. When isNSNS is false,
			// Nvchongke is used instead.
			formType_NSNS = RoleData.NSNS_FormType.EnumLength;

			if(!isNSNS)
				formType_NSNS = RoleData.NSNS_FormType.Nvchongke;
		} 
		
		name = Enum_PlayerPrefsKey.KeyVersion.ToString();
		// The current version is written on every launch, replacing whatever value was stored
		// before.
		PlayerPrefs.SetFloat(name, ConstValue.version);
		PlayerPrefs.Save();
		
		name = Enum_PlayerPrefsKey.KeyFinishTeach.ToString();
		if (PlayerPrefs.HasKey(name))
		{
			int iFinisTeach = PlayerPrefs.GetInt(name);
			// Tutorial mode stays on while the saved flag is 0 or the key is absent; any nonzero
			// value counts as finished.
			ConstValue.isTeachModel = iFinisTeach == 0;
		}
		else
		{
			ConstValue.isTeachModel = true;
		}

		if(this.isSkipTeach)
		{
			ConstValue.isTeachModel = false;
			PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyFinishTeach.ToString(), 1);
			PlayerPrefs.Save();
		}

		publicData = new PublicData();

		Active_Data_Static.ins = new Active_Data_Static();

		isPauseGlobal = false;
		
		if (PlayerPrefs.HasKey("keyStage"))
		{
			ConstValue.iStageIndex = ConstTools.GetPlayerPrefsState("keyStage");
		}
		else
		{
			ConstValue.iStageIndex = 0;
		}
		
		if (PlayerPrefs.HasKey("keyStageMax"))
		{
			ConstValue.iStageIndexMax = ConstTools.GetPlayerPrefsState("keyStageMax");
		}
		else
		{
			ConstValue.iStageIndexMax = 0;
		}
		
		missionData = new MissionData();

		// Only an existing key changes isFirstLogin; without it the flag keeps its ConstValue
		// value.
		if (PlayerPrefs.HasKey("FirstLogin"))
		{
			ConstValue.isFirstLogin = false;
		}
		
		ConstValue.isTodayRevived = true;


		// Also creates the score key with 0 on first run.
		GetEndlessHighScore();
		
		iMingCi = 0;

		// Looked up on this same GameObject; it stays null if no such component is attached.
		timeDataLow_ins = transform.GetComponent<TimeData_Low_CS>();

		ConstValue.SetCloudDataDefaultData();
	}

	/// <summary>
	/// ClearUI dereferences objUi, so objUi must be assigned; InitRole rebuilds the arrays that
	/// GetChongkeLevel indexes.
	/// </summary>
	public void InitStart()
	{
		isNotClick = false;
		ClearUI();
		InitRole();
	}
	
	public void StartGame()
	{
		// A saved first-selected role overrides the hero restored by InitAwake from KeyUseHero.
		string name = Enum_PlayerPrefsKey.KeySelectRoleFirst.ToString();
		bool isHave = PlayerPrefs.HasKey(name);
		if (isHave)
		{
			roleType_NSNS = (RoleData.NSNS_RoleType)PlayerPrefs.GetInt(name);
		}


		Active_Data_Static.ins.Load_Server_Actives_Data();
	}

	public void ClearUI()
	{
		// Children carrying a TeachBLL are kept, so a tutorial overlay survives the clear.
		if (objUi.transform.childCount > 0)
		{
			Transform tran = null;
			for (int i = objUi.transform.childCount - 1; i >= 0; i--)
			{
				tran = objUi.transform.GetChild(i);
                TeachBLL teach = tran.GetComponent<TeachBLL>();
                if (teach != null)
                    continue;

				if (tran != null)
					Destroy(tran.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Keeps only children whose name equals strMy exactly. Unlike ClearUI, it tolerates a null
	/// objUi and does not spare TeachBLL children.
	/// </summary>
	public void ClearUI_NoAll(string strMy)
	{
		if(objUi != null)
		{
			if (objUi.transform.childCount > 0)
			{
				Transform tran = null;
				for (int i = objUi.transform.childCount - 1; i >= 0; i--)
				{
					tran = objUi.transform.GetChild(i);

					if (tran.name.Equals(strMy))
						continue;
					
					if (tran != null)
						Destroy(tran.gameObject);
				}
			}
		}
	}
	
	/// <summary>
	/// Time scale is reset to 1 before the game root is destroyed, so the menu does not stay
	/// frozen; nothing happens when no GameRootBLL exists.
	/// </summary>
	public void QuitToMenu()
	{

        if (GameRootBLL.ins != null)
        {
            Time.timeScale = 1;
            DestroyImmediate(GameRootBLL.ins.gameObject);
		}

	}
	
	/// <summary>
	/// Casts the indices 0–5 to each enum, so slot i of NSNS_formData belongs to (NSNS_FormType)i.
	/// GetChongkeLevel indexes the array by that rule.
	/// </summary>
	private void InitRole()
	{
		int length = 0;
		roleData = new RoleData[6];
		length = roleData.Length;

		for (int i = 0; i < length; i++)
		{
			roleData[i] = new RoleData((RoleData.RoleType)i);
		}

		NSNS_formData = new RoleData[6];
		length = NSNS_formData.Length;

		for (int i = 0; i < length; i++)
		{
			NSNS_formData[i] = new RoleData((RoleData.NSNS_FormType)i);
		}
	}
	
	/// <summary>
	/// Maps five role types to 0–4; any other type, HuiHuangDi included, gets 0, the same as
	/// HuoYanShen.
	/// </summary>
	public static int GetTypeName(RoleData.RoleType typeCurr)
	{
		if (typeCurr == RoleData.RoleType.HuoYanShen)
		{
			return 0;
		}
		else if (typeCurr == RoleData.RoleType.GuangHuiShen)
		{
			return 1;
		}
		else if (typeCurr == RoleData.RoleType.TuoShen)
		{
			return 2;
		}
		else if (typeCurr == RoleData.RoleType.ShuiShen)
		{
			return 3;
		}
		else if (typeCurr == RoleData.RoleType.TianShen)
		{
			return 4;
		}

		return 0;
	}

	/// <summary>
	/// Inverse of the overload above; any other number, such as 7 or -1, gives HuoYanShen.
	/// </summary>
	public static RoleData.RoleType GetTypeName(int iType)
	{
		if (iType == 0)
		{
			return RoleData.RoleType.HuoYanShen;
		}
		else if (iType == 1)
		{
			return RoleData.RoleType.GuangHuiShen;
		}
		else if (iType == 2)
		{
			return RoleData.RoleType.TuoShen;
		}
		else if (iType == 3)
		{
			return RoleData.RoleType.ShuiShen;
		}
		else if (iType == 4)
		{
			return RoleData.RoleType.TianShen;
		}

		return RoleData.RoleType.HuoYanShen;
	}
	
	/// <summary>
	/// The model order differs from GetTypeName: TianShen is 1, GuangHuiShen 2, TuoShen 3, ShuiShen
	/// 4 and HuiHuangDi 5; unlisted types get 0.
	/// </summary>
	public static int GetModelIndex(RoleData.RoleType typeCurr)
	{
		if (typeCurr == RoleData.RoleType.HuoYanShen)
		{
			return 0;
		}
		else if (typeCurr == RoleData.RoleType.GuangHuiShen)
		{
			return 2;
		}
		else if (typeCurr == RoleData.RoleType.TuoShen)
		{
			return 3;
		}
		else if (typeCurr == RoleData.RoleType.TianShen)
		{
			return 1;
		}
		else if (typeCurr == RoleData.RoleType.ShuiShen)
		{
			return 4;
		}
		else if (typeCurr == RoleData.RoleType.HuiHuangDi)
		{
			return 5;
		}

		return 0;
	}

    #region

	/// <summary>
	/// Saves missions only if InitAwake has created missionData.
	/// </summary>
	private void OnApplicationQuit()
	{
		if (missionData != null)
		{
			missionData.SaveAll();
		}
	}
	
	/// <summary>
	/// Takes no argument, so it cannot read whether the app is pausing or resuming and alternates
	/// on isPauseGlobal instead. The first call shows the pause view and sets the flag; the next
	/// call only clears it. It does nothing while no GameMainBLL_Evbelio exists.
	/// </summary>
	void OnApplicationPause()
	{
		if(GameMainBLL_Evbelio.instance == null)
			return;

		Print.coutForce("[OnApplicationPause] " + isPauseGlobal, Enum_Cout_Type.Info, Enum_Author.BJ, "red");
		if (isPauseGlobal)
		{
			isPauseGlobal = false;
		}
		else
		{
			if (GameMainBLL_Evbelio.instance != null)
			{
				GameMainBLL_Evbelio.instance.PauseAndShowView();
			}
			isPauseGlobal = true;
		}
    }
	
	void OnApplicationFocus()
	{
		Print.coutForce("[OnApplicationFocus]", Enum_Cout_Type.Info, Enum_Author.BJ, "green");
		if(GameRootBLL.ins == null)
			return;
	}

	/// <summary>
	/// A duplicate name is skipped, keeping the first entry, because Hashtable.Add would throw on
	/// it.
	/// </summary>
	public static void AddItemGroupData(string name, ItemGroupData data)
	{
		if (!ContainsItemGroupData(name))
		{
			tableDiWuDataBuff.Add(name, data);
		}
	}
	
	/// <summary>
	/// Returns null when the name is absent or when the stored value is not an ItemGroupData.
	/// </summary>
	public static ItemGroupData GetItemGroupData(string name)
	{
		if (ContainsItemGroupData(name))
		{
			return tableDiWuDataBuff[name] as ItemGroupData;
		}

		return null;
	}

	public static bool ContainsItemGroupData(string name)
	{
		return tableDiWuDataBuff.ContainsKey(name);
	}

	/// <summary>
	/// Calls Reset on each cached entry; the entries stay in the table.
	/// </summary>
	public static void ResetItemGroupDataState()
	{
		ItemGroupData data = null;
		foreach (string name in tableDiWuDataBuff.Keys)
		{
			data = tableDiWuDataBuff[name] as ItemGroupData;
			data.Reset();
		}
	}

	#endregion
	
	#region
	public static void SetRenderSetting(Enum_RenderSetting type)
	{
		SetRenderSetting((int)type);
	}
	
	/// <summary>
	/// The index selects a row of arrRenderSetting. Column 0 is the fog flag (1 = on), columns 1–3
	/// hold the fog RGB in 0–255, columns 4–5 the fog start and end distances, and columns 6–8 the
	/// ambient RGB. For example, ambient values 255, 128, 0 give Color(1, 0.502, 0).
	/// </summary>
	public static void SetRenderSetting(int type)
	{
		int index = type;
		RenderSettings.fog = ConstValue.arrRenderSetting[index, 0] == 1;

		// Low quality disables fog whatever the row says, and then the fog color and distances are
		// not changed.
		if (quality == Enum_Quality.Low)
		{
			RenderSettings.fog = false;
		}

		float r = 0;
		float g = 0;
		float b = 0;

		if (RenderSettings.fog)
		{
			r = ConstValue.arrRenderSetting[index, 1] / 255.0f;
			g = ConstValue.arrRenderSetting[index, 2] / 255.0f;
			b = ConstValue.arrRenderSetting[index, 3] / 255.0f;
			RenderSettings.fogColor = new Color(r, g, b);

			RenderSettings.fogStartDistance = ConstValue.arrRenderSetting[index, 4];
			RenderSettings.fogEndDistance = ConstValue.arrRenderSetting[index, 5];
		}

		r = ConstValue.arrRenderSetting[index, 6] / 255.0f;
		g = ConstValue.arrRenderSetting[index, 7] / 255.0f;
		b = ConstValue.arrRenderSetting[index, 8] / 255.0f;
		RenderSettings.ambientLight = new Color(r, g, b);
	}
	
	public void InitData_DaoJuLevel()
	{
	}
	
	/// <summary>
	/// Unlocks a form by storing a key such as "Unlock_Xihanan"; IsHaveChongKe checks only whether
	/// that key exists, not its value. If no form was chosen yet, the unlocked form becomes the
	/// current one.
	/// </summary>
	public void UnlockTheRole(RoleData.NSNS_FormType roleType)
	{
		Debug.Log("直接购买角色解锁 roleType: " + roleType);

		string strKeyPaySuccess = "Unlock_";
		string keyUnlock = strKeyPaySuccess + roleType.ToString();
		PlayerPrefs.SetString(keyUnlock, strKeyPaySuccess);
		PlayerPrefs.Save();

        if (formType_NSNS == RoleData.NSNS_FormType.EnumLength)
		{
			formType_NSNS = roleType;
		}
	}
	#endregion
	
	#region

	/// <summary>
	/// Read-only here; gives 0 when the key was never written.
	/// </summary>
	public static int totalPayRMB
	{
		get
		{
			string name = Enum_PlayerPrefsKey.KeyTotolPayRMB.ToString();
			int value = 0;
			bool isHave = PlayerPrefs.HasKey(name);
			if (isHave)
			{
				value = PlayerPrefs.GetInt(name);
			}

			return value;
		}
	}
	
	public void GetLoginDaysTotal()
	{
		string name = Enum_PlayerPrefsKey.KeyLoginDaysTotal.ToString();
		bool isHave = PlayerPrefs.HasKey(name);
		if (isHave)
		{
			LoginDaysTotal = PlayerPrefs.GetInt(name);
		}
		else
		{
			LoginDaysTotal = 0;
		}
	}

	/// <summary>
	/// Clears isHighMeter first, so a record flag from an earlier run never survives a reload.
	/// </summary>
	public void GetEndlessHighScore()
	{
		isHighMeter = false;

		string name = Enum_PlayerPrefsKey.KeyEndlessHighScore.ToString();
		bool isHave = PlayerPrefs.HasKey(name);
		if (isHave)
		{
			HighMeter = PlayerPrefs.GetInt(name);
		}
		else
		{
			HighMeter = 0;

			PlayerPrefs.SetInt(name, HighMeter);
			PlayerPrefs.Save();
		}
	}

	/// <summary>
	/// Compares against the saved value, not HighMeter, and only a strictly higher score replaces
	/// it. With 500 saved, 500 leaves isHighMeter false while 501 is stored and sets it true; when
	/// no score is saved yet, any value counts as a record.
	/// </summary>
	public void SaveHighScore(int high)
	{
		string name = Enum_PlayerPrefsKey.KeyEndlessHighScore.ToString();
		bool isHave = PlayerPrefs.HasKey(name);
		if (isHave)
		{
			int HighMeter_old = PlayerPrefs.GetInt(name);
			
			if (high > HighMeter_old)
			{
				HighMeter = high;

				PlayerPrefs.SetInt(name, HighMeter);
				PlayerPrefs.Save();

				isHighMeter = true;
			}
			else
			{
				isHighMeter = false;
			}
		}
		else
		{
			HighMeter = high;

			PlayerPrefs.SetInt(name, HighMeter);
			PlayerPrefs.Save();

			isHighMeter = true;
		}
	}
	
	#endregion

	#region
	/// <summary>
	/// Runs on this component, so the coroutine stops if this GameObject is disabled or destroyed.
	/// </summary>
	public void ShowTeach_SpanPanel(Enum_TeachGroup eGroup)
	{
		StartCoroutine(ShowTeach_NextPanel(eGroup));
	}

	IEnumerator ShowTeach_NextPanel(Enum_TeachGroup eGroup)
	{
		TeachBLL.Teach_PreShow();

		// Each yield waits one frame, so ShowTeach runs two frames after Teach_PreShow.
		yield return 1;
		yield return 1;
		TeachBLL.ShowTeach(eGroup);
	}
	#endregion

	#region 
	public static bool IsHaveChongKe(RoleData.NSNS_FormType eForm)
	{
		string strKeyPaySuccess = "Unlock_";
		string keyUnlock = strKeyPaySuccess + eForm.ToString();
		if(PlayerPrefs.HasKey(keyUnlock))
			return true;
		
		return false;
	}
	
	/// <summary>
	/// Scans form indices 0–5 and returns at the first unlocked one. Nvwang is skipped when
	/// bExceptGift is true.
	/// </summary>
	public static bool IsHaveChongKe(bool bExceptGift)
	{
		int iCount = 6;

		RoleData.NSNS_FormType eForm;

		bool isHaveChongke = false;
		for (int i = 0; i < iCount; i++)
		{
			eForm = (RoleData.NSNS_FormType)i;

			if(bExceptGift && eForm == RoleData.NSNS_FormType.Nvwang)
				continue;
			
			isHaveChongke = IsHaveChongKe(eForm);
			if(isHaveChongke)
				return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Returns 0 when no form is chosen. An unlocked form reads its level from NSNS_formData, so
	/// InitRole must have run. Otherwise Active_Data_Static is asked about the form with a starting
	/// level of 3, and that level is returned only if the result value comes back positive.
	/// </summary>
	public static int GetChongkeLevel()
	{
		if (formType_NSNS == RoleData.NSNS_FormType.EnumLength)
			return 0;
		
		string strKeyPaySuccess = "Unlock_" + formType_NSNS.ToString();
		bool isUnLock = PlayerPrefs.HasKey(strKeyPaySuccess);

		if(isUnLock)
		{
			return NSNS_formData[(int)formType_NSNS].level;
		}
		else
		{
			int iResultValue = 0;
			int level = 3;
			Active_Data_Static.ins.GetActive_JiangLi_FormType(formType_NSNS, ref level, ref iResultValue);
			if (iResultValue > 0)
			{
				return level;
			}
		}
		
		return 0;
	}

	public static void ResetNum_InStage()
	{
		iJinBi_InStage = 0;
		iNengLiang_InStage = 0;
		iRevive_InStage = 0;
		iJLY_InStage = 0;
		lstDaojuNum.Clear();
	}

	/// <summary>
	/// Copies fixed slots of arrItemNum, which must hold at least 21 entries because slot 20 is
	/// read, into the item table. It also records the current form, its level from GetChongkeLevel
	/// and the skill count from arrOtherCount[2].
	/// </summary>
	public static void DaojuNum_InStage(CollectData playerCount)
	{

		lstDaojuNum[Enum_ItemID.CiTie] = (int)playerCount.arrItemNum[1];
		lstDaojuNum[Enum_ItemID.DoubleEnergy] = (int)playerCount.arrItemNum[3];
		lstDaojuNum[Enum_ItemID.JinBiShuangBei] = (int)playerCount.arrItemNum[4];
		lstDaojuNum[Enum_ItemID.WuDi] = (int)playerCount.arrItemNum[2];
		lstDaojuNum[Enum_ItemID.AddSpeed] = (int)playerCount.arrItemNum[20];
		lstDaojuNum[Enum_ItemID.XiaoNengLiangDou] = (int)playerCount.arrItemNum[13];
		lstDaojuNum[Enum_ItemID.XiaoJinBi] = (int)playerCount.arrItemNum[17];

		chongke_InStage = formType_NSNS;
		chongkeLevel_InStage = GetChongkeLevel();

		iSkillCount_InStage = playerCount.arrOtherCount[2];
	}
	#endregion

	#region

	/// <summary>
	/// Looks up private instance methods named Version_DataUpdate_{i}To{i+1} by reflection and runs
	/// them in ascending order, silently skipping names that do not exist. Versions are scaled by
	/// 100 and rounded, so 2.02 becomes 202. With an upper bound of 202, the loop tries _200To201
	/// and then _201To202.
	/// </summary>
	private void VersionDataConvert(float localVersion, float currentVersion)
	{
		Type type = GetType();
		if (type == null)
		{
			return;
		}

        const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
		MethodInfo methodInfo = null;

		int temp1 = Mathf.RoundToInt(localVersion * 100);
		int temp2 = Mathf.RoundToInt(currentVersion * 100);
		temp1 = 200;
        
        
		var sb = new StringBuilder();
		for (int i = temp1; i < temp2; i++)
		{
			// At 111 the name becomes _111To200, and i is set to 199 so the loop's increment
			// continues at 200.
			if (i == 111)
			{
				sb.Append("Version_DataUpdate_");
				sb.Append(i);
				sb.Append("To");
				sb.Append(200);
				i = 199;
			}
			else
			{
				sb.Append("Version_DataUpdate_");
				sb.Append(i);
				sb.Append("To");
				sb.Append(i + 1);
			}

			methodInfo = type.GetMethod(sb.ToString(), flags);
			if (methodInfo != null)
			{
				methodInfo.Invoke(this, null);
			}

			// Empties the builder so the next name does not append to this one.
			sb.Remove(0, sb.Length);
		}
	}

    /// <summary>
    /// Found only through its exact name by VersionDataConvert, so renaming it stops it from
    /// running.
    /// </summary>
    private void Version_DataUpdate_110To111()
    {
        
    }

    
	private void Version_DataUpdate_111To200()
	{
	}
    #endregion

	void Update()
	{
		if(isNotClick)
		{
			return;
		}

		if(isLogoAction)
		{
			isLogoAction = false;
		}

		// Escape, which is also the Android back key, acts only while no MessageBox is open. The
		// default cancel callback is this component's Resume.
		if (Input.GetKeyDown(KeyCode.Escape) && !MessageBox.isShow)
		{
			isForcePause = true;
			MessageBox.ButtonNoEvent1 noEvent = new MessageBox.ButtonNoEvent1(Resume);

			// View type ids are read from Lua globals on each press and compared with the current
			// view.
			int iViewGaming = (int)AppTools.GetLuaNumber("GameData.ViewType.Gaming");
			int iViewRevive = (int)AppTools.GetLuaNumber("GameData.ViewType.Revive");
			int iViewPause = (int)AppTools.GetLuaNumber("GameData.ViewType.GamePause");
			int iViewType = (int)AppTools.GetLuaNumber("GameValue.iViewType");
			Print.coutForce("View Type " + iViewType, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");
			Print.coutForce("GameData.ViewType.Gaming " + iViewGaming, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");

			if (GameMainBLL.instance != null && gameState == Enum_GameState.Game_Running && iViewType == iViewGaming)
			{
				// Player input is captured only if the quit message is not already showing, so a
				// second press does not overwrite the state saved before the first pause.
				if (GameMainBLL.instance.playerManager != null && !showQuitMessage)
				{
					GameMainBLL.bPlayerInput_beforePause = GameMainBLL.instance.playerManager.GetPlayerInput();
				}
				noEvent = new MessageBox.ButtonNoEvent1(GameMainBLL.instance.Resume);
				GameMainBLL.instance.PauseForced(false);
				Times_CS.ins.attrCountType = Times_CS.Enum_TimeCountType.None;
				showQuitMessage = true;
			}
			else if (GameMainBLL.instance != null && iViewType != iViewRevive)
			{
				GameMainBLL.instance.fPrevTimeScale = Time.timeScale;
				GameRootBLL.SetTimeScale(0);
			}

			// Depending on the Android channel, the flow opens the Lua dialog (Quit_Base), the SDK
			// exit (QuitGame_SDK) or a channel exit call. Every path stores noEvent as the pending
			// cancel action for CancelQuit_SDK.
			if (Application.platform == RuntimePlatform.Android)
			{
				switch (AndroidManager.instance.enumChannel)
				{
				case Android_ChannelInfo.Enum_Channel.Channel_CMCC_YouXiJiDi:
					cancelQuitEvent = noEvent;
					AndroidManager.YXJD_Exit(cancelQuitEvent, new MessageBox.ButtonYesEvent1(QuitGame));
					break;
				case Android_ChannelInfo.Enum_Channel.Channel_SG_Base:
					switch (AndroidManager.instance.enumChannel_sg)
					{
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu01:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_ShouJiZhuShou:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_91:
					case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_TieBa:
						if (GameMainBLL.instance != null)
						{
							cancelQuitEvent = noEvent;
							Quit_BaiDu();
							// This return skips the assignments at the end, so noEvent_YXJD and
							// yesEvent_YXJD keep their earlier values on this path.
							return;
						}
						if (AndroidManager.instance.attrShowGameQuit)
						{
							Quit_Base(noEvent);
						}
						else
						{
							cancelQuitEvent = noEvent;
							QuitGame_SDK();
						}
						break;
					default:
						if (AndroidManager.instance.attrShowGameQuit)
						{
							Quit_Base(noEvent);
						}
						else
						{
							cancelQuitEvent = noEvent;
							QuitGame_SDK();
						}
						break;
					}
					break;
				case Android_ChannelInfo.Enum_Channel.Channel_QiHu360_01:
				case Android_ChannelInfo.Enum_Channel.Channel_QiHu360_02:
					cancelQuitEvent = noEvent;
					QuitGame_SDK();
					break;
				case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu:
				case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_DuoKu01:
				case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_ShouJiZhuShou:
				case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_91:
				case Android_ChannelInfo.Enum_Channel.Channel_BaiDu_TieBa:
					if (GameMainBLL.instance != null)
					{
						cancelQuitEvent = noEvent;
						Quit_BaiDu();
						return;
					}
					cancelQuitEvent = noEvent;
					QuitGame_SDK();
					break;
				case Android_ChannelInfo.Enum_Channel.Channel_CTCC_LoveGame:
					cancelQuitEvent = noEvent;
					QuitGame_SDK();
					break;
				default:
					Quit_Base(noEvent);
					break;
				}
			}
			else
			{
				Quit_Base(noEvent);
			}

			// Kept for CallSDK_Quit2_YXJD, which passes them to the channel exit call.
			noEvent_YXJD = noEvent;
			yesEvent_YXJD = new MessageBox.ButtonYesEvent1(QuitGame);
		}
	}

	/// <summary>
	/// Static entry that works through instance, so Awake must have run. On Android, the pending
	/// cancel action and the confirm action go to the channel exit; on other platforms the app
	/// quits through LuaTools.
	/// </summary>
	public static void CallSDK_Quit2_YXJD()
	{
				
		if (Application.platform == RuntimePlatform.Android)
		{
			MessageBox.ButtonNoEvent1 noEvent = new MessageBox.ButtonNoEvent1(instance.Resume);

			if(instance.noEvent_YXJD == null)
			{
				if(GameMainBLL.instance != null && gameState == Enum_GameState.Game_Running)
					noEvent = new MessageBox.ButtonNoEvent1(GameMainBLL.instance.Resume);
			}
			else
			{
				noEvent = instance.noEvent_YXJD;
			}
			noEvent = instance.cancelQuitEvent;
			
			// For the channels AndroidManager flags with IsBaiDu, no cancel callback is passed.
			if(AndroidManager.instance != null && AndroidManager.instance.IsBaiDu())
			{
				noEvent = null;
			}
			
			MessageBox.ButtonYesEvent1 yesEvent = new MessageBox.ButtonYesEvent1(instance.QuitGame);

			// Uses the stored confirm callback when one exists, otherwise QuitGame.
			if(instance.yesEvent_YXJD == null)
				yesEvent = new MessageBox.ButtonYesEvent1(instance.QuitGame);
			else
				yesEvent = instance.yesEvent_YXJD;

			AndroidManager.YXJD_Exit(noEvent, yesEvent);
			
		}
		else
		{
			LuaTools.ApplicationQuit();
		}
	}

	public MessageBox.ButtonNoEvent1 noEvent_YXJD;
	public MessageBox.ButtonYesEvent1 yesEvent_YXJD;
	/// <summary>
	/// Pending action that cancels a quit, set by the escape handling and run or cleared by
	/// CancelQuit_SDK.
	/// </summary>
	private MessageBox.ButtonNoEvent1 cancelQuitEvent;

	private void Quit_BaiDu()
	{
		AppTools.CallLuaFunction("LuaFramework", "ShowMessageBox_Quit_BaiDu");
	}

	private void Quit_Base(MessageBox.ButtonNoEvent1 noEvent)
	{
		cancelQuitEvent = noEvent;
		AppTools.CallLuaFunction("LuaFramework", "ShowMessageBox_QuitGame");
	}

	/// <summary>
	/// Clears the forced pause; the previous time scale is restored only when the game scene
	/// exists.
	/// </summary>
	private void Resume()
	{
		isForcePause = false;
		if (GameMainBLL.instance != null)
		{
			GameRootBLL.SetTimeScale(GameMainBLL.instance.fPrevTimeScale);
		}
	}

	/// <summary>
	/// Without an AndroidManager, it quits directly.
	/// </summary>
	private void QuitGame_SDK()
	{
		if(AndroidManager.instance != null)
			AndroidManager.instance.QuitGame_SDK();
		else
			QuitGame();
	}

	/// <summary>
	/// Lua's IsResumeGame decides the outcome: when true, the pending cancel runs once and is
	/// cleared; when false, it is only cleared. Nothing happens without an AndroidManager.
	/// </summary>
	public void CancelQuit_SDK()
	{
		if(AndroidManager.instance != null)
		{
			object[] obj = AppTools.CallLuaFunction("GameLib", "IsResumeGame");
			bool isClearMessageBox = AppTools.GetLuaFunctionResult<bool>(obj, 0);

			Print.coutForce("cancelQuitEvent is null = " + (cancelQuitEvent == null));
			if(isClearMessageBox)
			{
				if (cancelQuitEvent != null)
				{
					cancelQuitEvent();
					cancelQuitEvent = null;
				}
			}
			else
			{
				cancelQuitEvent = null;
			}
		}
	}

	private void QuitGame()
	{
		LuaTools.ApplicationQuit();
	}

}
