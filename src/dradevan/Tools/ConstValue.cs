using System;
using UnityEngine;
using dradevan.Road;

namespace dradevan.Tools
{
	/// <summary>
	/// The game's shared state: mode flags, the current stage, star tables, colour prefixes and the
	/// settings read at start.
	/// </summary>
	public static class ConstValue
	{
		#region 版本
		/// <summary>
		/// The version written to PlayerPrefs on every launch. The last data upgrade step is
		/// 1.11 to 2.00.
		/// </summary>
		public static float version = 2.0f;

		/// <summary>
		/// When the game started, set by CreatTime from GodBLL.Awake.
		/// </summary>
		public static DateTime timeCreat;

		public static void CreatTime()
		{
			timeCreat = DateTime.Now;
		}
		#endregion

		#region 模式
		public static bool isEndless = false;
		public static bool isHappyEndless = false;
		public static bool isTeachModel = false;
		public static bool isUITeachModel = false;
		public static bool isEditorModel = false;

		/// <summary>
		/// The mode Lua asks to load; LoadStage picks the stage file by it.
		/// </summary>
		public static Enum_StageMode enumLoadStageMode = Enum_StageMode.普通关卡;

		private static Enum_StageMode stageMode = Enum_StageMode.普通关卡;

		/// <summary>
		/// The mode of the stage now loaded, as its stage file gives it. Set through SetStageMode.
		/// </summary>
		public static Enum_StageMode attrStageMode
		{
			get
			{
				return stageMode;
			}
		}

		public static void SetStageMode(Enum_StageMode mode)
		{
			stageMode = mode;
		}
		#endregion

		#region Buff
		/// <summary>
		/// How long a buff lasts: the time Lua gives for the item of the same name as the effect.
		/// </summary>
		public static float GetBuffData(dradevan.Item.Enum_ItemSingleEffect effect)
		{
			dradevan.Item.Enum_ItemID itemID = (dradevan.Item.Enum_ItemID)System.Enum.Parse(typeof(dradevan.Item.Enum_ItemID), effect.ToString());
			return AppTools.GetBuffTimeFromLua((int)itemID);
		}
		#endregion

		#region 状态
		public static bool isHideUI = false;
		public static bool isInGame = false;
		public static bool isInStage = false;
		/// <summary>
		/// Touch effects are on, except while resources update and inside a stage.
		/// </summary>
		public static bool isScreenTouch = true;
		public static bool isReviveState = false;
		public static bool isWinOrFail = false;
		public static bool isAbleUploadEndlessData = true;
		public static bool isFirstLogin = true;
		public static bool isTodayRevived = false;

		public static int iDaoJuState = 0;
		public static int iMainMenu = 0;
		public static int i_NengLiangDou_Num = 0;
		public static int iDistance = 0;
		#endregion

		#region 关卡
		public static int iStageIndex = 0;
		public static int iStageIndexMax = 0;

		public static int starGetAll = 0;
		public static int iStarPreviousNum = 0;

		/// <summary>
		/// Stars won per stage, [stage - 1, star]: one row for each row of MissionData's STAGE_STAR
		/// table (21) and its three star conditions.
		/// </summary>
		public static bool[,] arrStageStar = new bool[21, 3];
		/// <summary>
		/// Stars met in this run.
		/// </summary>
		public static bool[] arrTempStageStar = new bool[3];
		/// <summary>
		/// Stars won for the first time in this run.
		/// </summary>
		public static bool[] arrNewStars = new bool[3];

		private static int iEndlessScoreMultiple = 1;

		/// <summary>
		/// Multiplier of the energy score in endless mode.
		/// </summary>
		public static int attrEndlessScoreMultiple
		{
			get
			{
				return iEndlessScoreMultiple;
			}
		}
		#endregion

		#region 路面
		/// <summary>
		/// Camera path prefab for each Enum_StartRoadType after None.
		/// </summary>
		public static string[] arrCameraPathName = new string[] { "CameraPathStart" };

		/// <summary>
		/// The roads laid under the start camera path, one row for each Enum_StartRoadType after
		/// None.
		/// </summary>
		public static Enum_RoadPrefabName[,] arrStartRoad = new Enum_RoadPrefabName[,]
		{
			{ Enum_RoadPrefabName.Road_City_Straight01, Enum_RoadPrefabName.Road_City_Straight02, Enum_RoadPrefabName.Road_City_Straight03 },
		};

		/// <summary>
		/// Rows of Lua's GameData.Data_RenderSetting, filled by Manager_BLL.
		/// </summary>
		public static short[,] arrRenderSetting;
		#endregion

		#region 文字
		public static string strColor_red = "[ff0000]";
		public static string strColor_yellow = "[ffff00]";
		public static string strColor_green = "[00ff00]";

		public static string strPlayerName = "新宝贝儿";
		#endregion

		#region 道具
		/// <summary>
		/// PlayerPrefs keys of the item upgrades: keyID and keyLV are followed by the item's id;
		/// strKey is there once any item has been upgraded.
		/// </summary>
		public static string strKey = "KeyDaoJu_ShengJi";
		public static string keyID = "KeyDaoJu_ID_";
		public static string keyLV = "KeyDaoJu_LV_";

		/// <summary>
		/// How many items one bought group gives.
		/// </summary>
		public static int numGroup = 1;
		#endregion

		#region 云端数据
		public class CloudData
		{
			/// <summary>
			/// Whether an endless score is checked against the time played before it is saved.
			/// </summary>
			public bool isVerificationEndlessData = true;
		}

		public static CloudData cloudData = new CloudData();

		public static void SetCloudDataDefaultData()
		{
			cloudData = new CloudData();
		}
		#endregion
	}
}
