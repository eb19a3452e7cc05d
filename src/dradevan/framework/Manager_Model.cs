/*
 * Exposes game-wide state as properties of one object. Most reads and writes pass straight through
 * to static fields on ConstValue, GodBLL and SoundManager, so any holder of this instance sees and
 * changes the same values the rest of the game uses. Enum-typed state is handed out and taken in
 * as int, cast in both directions. The selected role index, the current stage info and a cached
 * item count live on the instance itself, and some setters do more than store, such as saving the
 * role to PlayerPrefs or starting menu music.
 */
using UnityEngine;

using dradevan.Tools;
using LuaInterface;

namespace dradevan.framework
{
    /// <summary>
    /// 数据模型类.
    /// </summary>
    public class Manager_Model
    {
        /// <summary>
        /// Returns Unity's real seconds since application start at the moment of each read, not a
        /// value stored earlier; Time.timeScale and pausing do not affect it.
        /// </summary>
        public float attrTime_EnterGame
        {
            get
            {
                return Time.realtimeSinceStartup;
            }
        }

        /// <summary>
        /// Reads the Length entry of the Lua table GameData.ItemID, turns it into text, parses it
        /// as an int and keeps it in iItemNum. Once isGetItemNum is true, the kept value is
        /// returned without touching Lua. int.Parse throws if Length is not integer text.
        /// </summary>
        public int attrItemNum
        {
            get
            {
                if (isGetItemNum)
                {
                    return iItemNum;
                }

                LuaTable tab = AppTools.GetLuaTable("GameData.ItemID");
                string strNum = tab["Length"].ToString();
                iItemNum = int.Parse(strNum);
                return iItemNum;
            }
        }

        //========================================
        public string strFirstViewName = "MainMenu"; //录入程序首先执行的view名字

        public bool isSkipTeach;
        public bool isUnlockAllRole;

        public string strControllerSound = string.Empty;

        public string strBundleName_Stage = string.Empty;
        public string strBundleName_DiWu = string.Empty;

        public int iShaderType;

        public InitDataTools script_InitTools;

        /// <summary>
        /// 角色索引.
        /// </summary>		
        public int attrRoleIndex
        {
            get
            {
                return iRoleIndex;
            }
            // Setting the role keeps the index, casts it to RoleData.NSNS_FormType for
            // GodBLL.formType_NSNS, and saves it under the PlayerPrefs key KeyUseForm. The getter
            // only returns the kept index, not the saved preference.
            set
            {
                iRoleIndex = value;
                GodBLL.formType_NSNS = (RoleData.NSNS_FormType)iRoleIndex;
                AppTools.PlayerPrefs_Set<int>("KeyUseForm", iRoleIndex);
            }
        }

        /// <summary>
        /// 是否为endless模式.
        /// </summary>
        /// <value><c>true</c> if attr is endless; otherwise, <c>false</c>.</value>
        public bool attrIsEndless
        {
            // Reads and writes the static ConstValue.isEndless directly; the screen-touch,
            // teach-mode and stage-index properties below pass through to ConstValue in the same
            // way.
            get
            {
                return ConstValue.isEndless;
            }
            set
            {
                ConstValue.isEndless = value;
            }
        }

        /// <summary>
        /// 是否开启屏幕touch效果.
        /// </summary>
        /// <value><c>true</c> if attr is screen touch; otherwise, <c>false</c>.</value>
        public bool attrIsScreenTouchEffect
        {
            get
            {
                return ConstValue.isScreenTouch;
            }
            set
            {
                ConstValue.isScreenTouch = value;
            }
        }

        /// <summary>
        /// lua中的关卡用途模式
        /// </summary>
        public int attrStageLoadMode
        {
            get
            {
                return (int)ConstValue.enumLoadStageMode;
            }
            // Any int is cast to Enum_StageMode without a range check, so a number outside the
            // enum's members is stored as is.
            set
            {
                ConstValue.enumLoadStageMode = (Enum_StageMode)value;
            }
        }

        //获取矩阵初始化数据是否完毕
        public bool attrIsRoadInitOver
        {
            get
            {
                // Gives false while RoadManager has no instance, so a read before the road manager
                // exists does not hit a null reference.
                if (dradevan.Road.RoadManager.ins == null)
                {
                    return false;
                }

                return dradevan.Road.RoadManager.ins.isInitOver;
            }
        }

        public bool isWait_LoadLua;
        //【先把此记录关卡的类型，什么类型读那份矩阵数据】
        public int attrStageMode
        {
            get
            {
                // Read-only int view of ConstValue.attrStageMode, a different field from the one
                // attrStageLoadMode maps to.
                return (int)ConstValue.attrStageMode;
            }
        }

        public bool attrIsTeachMode
        {
            get
            {
                return ConstValue.isTeachModel;
            }
            set
            {
                ConstValue.isTeachModel = value;
            }
        }

        /// <summary>
        /// Assigning here replaces GodBLL.publicData for the whole game; attrMoney and attrZuanShi
        /// reach through this object, so it must be set before they are used.
        /// </summary>
        public PublicData attrPublicData
        {
            get
            {
                return GodBLL.publicData;
            }
            set
            {
                GodBLL.publicData = value;
            }
        }

        public int attrMoney
        {
            get
            {
                return attrPublicData.attrJinBi;
            }
            set
            {
                attrPublicData.attrJinBi = value;
            }
        }

        public int attrZuanShi
        {
            get
            {
                // Maps to the attrGouYu field of the public data, just as attrMoney maps to
                // attrJinBi.
                return attrPublicData.attrGouYu;
            }
            set
            {
                attrPublicData.attrGouYu = value;
            }
        }

        public bool attrIsPauseGlobal
        {
            get
            {
                return GodBLL.isPauseGlobal;
            }
            set
            {
                GodBLL.isPauseGlobal = value;
            }
        }

        public MissionData attrMissionData
        {
            get
            {
                return GodBLL.missionData;
            }
            set
            {
                GodBLL.missionData = value;
            }
        }

        public MissionCondition[] attrCurrentMission
        {
            get
            {
                return attrMissionData.arrCurrentMissionData;
            }
        }

        public bool attrSoundBackOn
        {
            get
            {
                return SoundManager.soundOn;
            }
            set
            {
                // Turning background sound on at once plays the main menu background track,
                // whatever screen is showing; turning it off only stores false, and no stop call
                // is made here.
                SoundManager.soundOn = value;
                if (SoundManager.soundOn)
                {
                    SoundManager.PlaySoundBack(Enum_SoundBack.Back_Menu);
                }
            }
        }

        public bool attrSoundEffectOn
        {
            get
            {
                return SoundManager.soundEffect;
            }
            set
            {
                SoundManager.soundEffect = value;
            }
        }

        public int attrQuality
        {
            get
            {
                return (int)GodBLL.quality;
            }
            set
            {
                // Same unchecked int-to-enum cast as attrStageLoadMode, here into GodBLL.quality.
                GodBLL.quality = (Enum_Quality)value;
            }
        }

        public int attrPackageVersion
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// attr关卡index.
        /// </summary>
        public int attrStageIndex
        {
            get
            {
                return ConstValue.iStageIndex;
            }
            set
            {
                ConstValue.iStageIndex = value;
            }
        }

        /// <summary>
        /// attr关卡数据.
        /// </summary>
        public StageInfo_Evbelio attrStageInfo
        {
            get
            {
                return script_StageInfo;
            }
            set
            {
                script_StageInfo = value;
            }
        }

        //--------------------------------------------------
        private int iRoleIndex;
        private StageInfo_Evbelio script_StageInfo;
        /// <summary>
        /// Cache for attrItemNum, returned only while isGetItemNum is true.
        /// </summary>
        private int iItemNum;
        private bool isGetItemNum;
    }

}
