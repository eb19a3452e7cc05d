/*
 * Static helpers made for Lua scripts: random numbers, time scale, asset unloading, role unlock
 * state, prefab creation, packed date values for sign-in, a thin wrapper over TimeCounter, item
 * lookups in the public data model, and PlayerPrefs access that delegates to AppTools. Most
 * methods forward to singletons (Manager_BLL, Manager_Memory, GodBLL) or static classes without
 * null checks, so those have to exist before Lua calls them. GetTodayValue packs a date as
 * year*10000 + month*100 + day, GetDateValue unpacks it, and GetSignInDeltaDays reads the stored
 * last sign-in value in that format and compares it with today.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using LuaInterface;
using dradevan.framework;
using dradevan.Tools.android;

namespace dradevan.Tools
{
    /// <summary>
    /// Lua脚本用的C#类
    /// </summary>
    public class LuaTools
    {
        #region 基础类

        /// <summary>
        /// Unity's int Range leaves out its upper bound, so adding 1 makes max reachable: (1, 3)
        /// returns 1, 2 or 3.
        /// </summary>
        public static int RandomInRange(int min, int max)
        {
            return UnityEngine.Random.Range(min, max + 1);
        }

        /// <summary>
        /// 随机数，排除最后一个数
        /// 返回min ~ max -1
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int RandomExceptMax(int min, int max)
        {
            // Passes max straight through, so (0, 3) returns 0, 1 or 2.
            return UnityEngine.Random.Range(min, max);
        }

        public static void UnloadUnusedAssets()
        {
            // Unused assets are released first, then a full managed garbage collection is forced.
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }

        public static void SetTimeScale(float scale)
        {
            // A value of 0 freezes scaled game time and 1 restores normal speed.
            Time.timeScale = scale;
        }

        public static void UnlockTheRole(int roleIndex)
        {
            // The int is cast to the role enum without a range check, so any index is passed on.
            RoleData.NSNS_FormType enumFormType = (RoleData.NSNS_FormType)roleIndex;
            GodBLL.instance.UnlockTheRole(enumFormType);
        }

        public static bool IsRoleUnlocked(int roleIndex)
        {
            bool isUnlock = false;
            RoleData.NSNS_FormType enumFormType = (RoleData.NSNS_FormType)roleIndex;
            // Unlock state is only whether the key "Unlock_" + enum member name exists; the stored
            // value is ignored. An index that matches no member turns into its number, e.g.
            // "Unlock_99".
            string strKey = "Unlock_" + enumFormType.ToString();
            isUnlock = PlayerPrefs.HasKey(strKey);
            return isUnlock;
        }

        public static AssetBundle LoadAssetBundle(string name)
        {
            // Returns null when the memory manager does not exist or the name is empty.
            if (Manager_Memory.instance != null && !string.IsNullOrEmpty(name))
            {
                return Manager_Memory.instance.AddRes(name);
            }

            return null;
        }
        #endregion

        #region 游戏服务类

        /// <summary>
        /// 退出游戏
        /// </summary>
        public static void ApplicationQuit()
        {
            // Unused assets are released before the quit requests to the engine and the Android
            // side.
            Resources.UnloadUnusedAssets();
            Application.Quit();
            AndroidManager.DestroyGame();
        }

        /// <summary>
        /// 调用sdk的，游戏退出方法
        /// </summary>
        public static void CallSdk_AllaLor_Quit()
        {
        }

        #endregion

        #region prefab

        /// <summary>
        /// 创建prefab
        /// </summary>
        /// <param name="name">prefab名称,根据名称读文件</param>
        /// <param name="folder">prefab文件夹</param>
        /// <param name="parent">在什么父容器下面创建</param>
        public static Transform CreatePrefab(string name, string folder, Transform parent)
        {
            // Builds the Resources-relative path, then loads and instantiates the prefab at the
            // world origin.
            string strPath = GetPrefabPath(name, folder);
            GameObject objResources = Resources.Load(strPath) as GameObject;
            GameObject obj = UnityEngine.Object.Instantiate(objResources, Vector3.zero, Quaternion.identity) as GameObject;
            // After parenting, local position is zeroed and scale reset to one, and the name is
            // set to the given name so the "(Clone)" suffix from Instantiate is dropped.
            obj.transform.parent = parent;
            obj.transform.name = name;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            return obj.transform;
        }

        /// <summary>
        /// 组合出自适应的，不忽略后缀的，预制体加载路径。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="folder"></param>
        /// <returns></returns>
        public static string GetPrefabPath(string name, string folder)
        {

            // The path has no file extension, as Resources.Load expects: ("Btn", "UI") gives
            // "Prefabs/UI/Btn".
            StringBuilder _path = new StringBuilder();
            _path.Append("Prefabs");
            _path.Append('/');
            _path.Append(folder);
            _path.Append('/');
            _path.Append(name);
            return _path.ToString();
        }
        #endregion

        #region 签到  

        /// <summary>
        /// 获取当前日
        /// </summary>
        /// <returns></returns>
        public static int GetDay()
        {
            return DateTime.Now.Day;
        }

        /// <summary>
        /// 获取当前月
        /// </summary>
        /// <returns></returns>
        public static int GetMonth()
        {
            return DateTime.Now.Month;
        }

        /// <summary>
        /// 获取当前年
        /// </summary>
        /// <returns></returns>
        public static int GetYear()
        {
            return DateTime.Now.Year;
        }

        public static int GetTodayValue()
        {
            int iResult = 0;
            int iYear = GetYear();
            int iMonth = GetMonth();
            int iDay = GetDay();
            // Packs the date as year*10000 + month*100 + day, so month 3 day 7 of year Y gives
            // Y*10000 + 307, and later dates always compare greater.
            iResult = iYear * 10000 + iMonth * 100 + iDay;
            return iResult;
        }

        public static int[] GetDateValue(int dateValue)
        {
            int[] arrValue = new int[3];
            // Reverses GetTodayValue by integer division and remainder: 20503 gives [2, 5, 3].
            arrValue[0] = (int)(dateValue / 10000);
            arrValue[1] = (int)((dateValue % 10000) / 100);
            arrValue[2] = (int)(dateValue % 100);
            return arrValue;
        }

        /// <summary>
        /// 获取签到数据
        /// </summary>
        /// <returns></returns>
        public static int GetSignInDeltaDays()
        {
            // The -100 fallback doubles as the marker for no stored sign-in date, and is returned
            // unchanged.
            int date_last = PlayerPrefs_GetInt("Evbelio_LastSignInDate", -100);
            if (date_last == -100)
            {
                return -100;
            }
            
            int[] dateValue = GetDateValue(date_last);
            // The stored value must unpack into a valid date, since DateTime throws on a month or
            // day that does not exist, such as month 0.
            DateTime time_last = new DateTime(dateValue[0], dateValue[1], dateValue[2]);
            DateTime time_now = DateTime.Today; // 读的本地时间
            TimeSpan deltaDays = time_now - time_last;
            // Days counts whole days between the two local midnights: 0 for the same day, 1 for
            // the day before; a stored date later than today gives -99.
            if (deltaDays.Days >= 0)
            {
                return deltaDays.Days;
            }

            return -99;
        }

        #endregion

        #region Counter

        /// <summary>
        /// 时间记录器 - 增加一个计时器
        /// </summary>
        /// <param name="needTime">需要时间，小于0创建到下一帧任务</param>
        /// <param name="delegateEvent">回调事件</param>
        /// <param name="tableParam">参数可选</param>
        /// <param name="needPause">暂停是否跟随停止</param>
        /// <param name="repeatTime">重复使用</param>
        /// <param name="key">可指定key</param>
        /// <returns></returns>
        public static int Counter_Add(double needTime, TimeData.TimeOutWithKey delegateEvent, LuaTable tableParam, bool needPause, int repeatTime, int key)
        {
            // An optional Lua table is wrapped as the single element of the callback parameter
            // list; without one the list stays null.
            List<object> list = null;
            if (tableParam != null)
            {
                list = new List<object>();
                list.Add(tableParam);
            }
            // A negative time creates a frame-based counter; otherwise a timed counter runs with
            // the time narrowed to float. The key TimeCounter returns replaces the one passed in.
            if (needTime < 0)
            {
                key = TimeCounter.CreateCounterByFrame(delegateEvent, list, needPause, repeatTime, key);
            }
            else
            {
                key = TimeCounter.AddTimeData((float)needTime, delegateEvent, list, needPause, repeatTime, key);
            }
            return key;
        }

        /// <summary>
        /// 时间记录器 - 设置忽略时间缩放
        /// </summary>
        /// <param name="ignoreTimeScale"></param>
        /// <param name="key"></param>
        public static void Counter_SetIgnoreTimeScale(bool ignoreTimeScale, int key)
        {
            TimeCounter.SetIgnoreTimeScale(ignoreTimeScale, key);
        }

        /// <summary>
        /// 时间记录器 - 设置永远运行
        /// </summary>
        /// <param name="key"></param>
        /// <param name="isForeverRun"></param>
        public static void Counter_SetForeverRun(int key, bool isForeverRun)
        {
            TimeCounter.SetForeverRun(key, isForeverRun);
        }

        /// <summary>
        /// 时间记录器 - 获取指定key的已经使用时间
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static float Counter_GetTakenTime(int key)
        {
            return TimeCounter.GetTakenTime(key);
        }

        /// <summary>
        /// 时间记录器 - 清理指定key
        /// </summary>
        /// <param name="key"></param>
        public static void Counter_Clear(int key)
        {
            TimeCounter.ClearTimeData(key);
        }

        /// <summary>
        /// 时间记录器 - 全部清理
        /// </summary>
        public static void Counter_ClearAll()
        {
            TimeCounter.Clear(true);
        }
        #endregion

        #region Player Data - 道具ID相关

        /// <summary>
        /// 获取道具数量 - evbelio
        /// </summary>
        /// <param name="itemID_enum"></param>
        /// <returns></returns>
        public static int GetItemNum(int itemID_enum)
        {
            // Item counts live in the public data model and are read and written by enum index.
            int iResult = Manager_BLL.instance.model.attrPublicData.GetItemNum_Evbelio(itemID_enum);
            return iResult;
        }

        /// <summary>
        /// 设置道具数量 - evbelio
        /// </summary>
        /// <param name="itemID_enum"></param>
        /// <param name="num"></param>
        public static void SetItemNum(int itemID_enum, int num)
        {
            Manager_BLL.instance.model.attrPublicData.SetItemNum_Evbelio(itemID_enum, num);
        }

        /// <summary>
        /// 改变道具数量（装备不能改数量）
        /// </summary>
        /// <param name="itemID_enum"></param>
        /// <param name="delta"></param>
        public static void ChangeItemNum(int itemID_enum, int delta)
        {
            Manager_BLL.instance.model.attrPublicData.ChangeItemNum_Evbelio(itemID_enum, delta);
        }
        
        /// <summary>
        /// 根据道具具体ID获取数据节点
        /// </summary>
        /// <param name="itemID_enum"></param>
        /// <returns></returns>
        public static DaoJu_Node_33 GetItemDataByEnumIndex(int itemID_enum)
        {
            // Returns the first node in list order whose enumIndex matches, or null when none
            // does.
            DaoJu_Node_33 node = Manager_BLL.instance.model.attrPublicData.list_DaoJu_EachOf.FirstOrDefault(n => n.enumIndex == itemID_enum);
            return node;
        }

        /// <summary>
        /// 根据道具ID5获取数据节点
        /// </summary>
        /// <param name="itemID5"></param>
        /// <returns></returns>
        public static DaoJu_Node_33 GetItemData(int itemID5)
        {
            // Same lookup as GetItemDataByEnumIndex but matched on the five-digit itemId.
            DaoJu_Node_33 node = Manager_BLL.instance.model.attrPublicData.list_DaoJu_EachOf.FirstOrDefault(n => n.itemId == itemID5);
            return node;
        }

        /// <summary>
        /// 根据道具5位ID，获取道具的_ENUM_条目序号
        /// </summary>
        /// <param name="itemID5"></param>
        /// <returns></returns>
        public static int ConvertItemID_5ToEnumIndex(string itemID5)
        {
            int iItem5 = -1;
            // Text that is not a whole number gives -1 without a lookup.
            bool isIItem5 = int.TryParse(itemID5, out iItem5);

            if (isIItem5)
            {
                return ConvertItemID_5ToEnumIndex(iItem5);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// 根据道具5位ID，获取道具的_ENUM_条目序号
        /// </summary>
        /// <param name="iItemID5"></param>
        /// <returns></returns>
        public static int ConvertItemID_5ToEnumIndex(int iItemID5)
        {
            // -1 also stands for an id with no matching item, so callers cannot tell an unknown id
            // from an unparsable one.
            int iResult = -1;
            DaoJu_Node_33 node = GetItemData(iItemID5);
            if (node != null)
            {
                iResult = node.enumIndex;
            }
            return iResult;
        }

        /// <summary>
        /// 获取道具的ICON
        /// 默认一套icon，iPhone和Mac一套，Android和Windows一套
        /// <item>
        /// 5112001.png
        /// <item>
        /// 只传进去一个ID名称，不带后缀.
        /// 显示icon一定要有。.
        /// 传不进来名称，返回一个空图.
        /// </summary>
        /// <returns></returns>
        public static string GetItemIcon(string itemID5)
        {

            // The icon name is the item's enum_name; text that is not a number or an id with no
            // item gives "default".
            int iItemID5 = -1;
            bool isItemID5 = int.TryParse(itemID5, out iItemID5);
            if (isItemID5)
            {
                DaoJu_Node_33 node = GetItemData(iItemID5);
                if (node == null)
                {
                    return "default";
                }

                return node.enum_name;
            }
            return "default";

        }

        /// <summary>
        /// 通过传进来的道具枚举条目ID，得到当前icon的名字。 - evbelio
        /// </summary>
        /// <param name="iItemID_enum"></param>
        /// <returns></returns>
        public static string GetItemIconBuEnumIndex(int iItemID_enum)
        {
            // Same icon rule as GetItemIcon, but the item is found by enum index.
            DaoJu_Node_33 node = GetItemDataByEnumIndex(iItemID_enum);
            if (node == null)
            {
                return "default";
            }
            return node.enum_name;
        }
        #endregion

        #region PlayerPrefs

        /// <summary>
        /// 设置用户本地存储数据
        /// key：string
        /// value：int / string
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public static void PlayerPrefs_Set(string key, object value)
        {
            // A null key or value is logged and nothing is stored.
            if (string.IsNullOrEmpty(key) || value == null)
            {
                Print.coutForce("LuaTools:PlayerPrefs_Set() key or value is null", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return;
            }

            Type _type = value.GetType();
            if (_type.Equals(typeof(int)))
            {
                AppTools.PlayerPrefs_Set(key, (int)value);
            }
            else if (_type.Equals(typeof(string)))
            {
                AppTools.PlayerPrefs_Set(key, (string)value);
            }
            else if (_type.Equals(typeof(double)))
            {
                // Doubles are truncated toward zero and stored as ints: 2.9 becomes 2 and -2.9
                // becomes -2; floats and other types fall into the error branch.
                double _doubleValue = (double)value;
                AppTools.PlayerPrefs_Set(key, (int)_doubleValue);
            }
            else
            {
                Print.coutForce("LuaTools:PlayerPrefs_Set() Error value type!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return;
            }
        }

        /// <summary>
        /// 获取用户设置的本地数据
        /// int
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static int PlayerPrefs_GetInt(string key, int defaultValue)
        {
            // T is inferred from defaultValue as int, so AppTools.PlayerPrefs_Get reads with
            // GetInt and returns defaultValue when the key is absent.
            return AppTools.PlayerPrefs_Get(key, defaultValue);
        }

        /// <summary>
        /// 获取用户设置的本地数据
        /// string
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static string PlayerPrefs_GetString(string key, string defaultValue)
        {
            return AppTools.PlayerPrefs_Get(key, defaultValue);
        }

        /// <summary>
        /// 获取用户设置的本地数据
        /// float
        /// </summary>
        /// <param name="key"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static float PlayerPrefs_GetFloat(string key, float defaultValue)
        {
            return AppTools.PlayerPrefs_Get(key, defaultValue);
        }

        /// <summary>
        /// 删除用户设置的本地数据，根据Key
        /// </summary>
        /// <param name="key"></param>
        public static void PlayerPrefs_DeleteKey(string key)
        {
            // Unlike PlayerPrefs_Set, no PlayerPrefs.Save follows the deletion here.
            PlayerPrefs.DeleteKey(key);
        }
        #endregion
    }
}
