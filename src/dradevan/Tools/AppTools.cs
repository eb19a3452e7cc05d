/*
 * Holds the game's shared constants (Lua script and table paths, update message names, payment
 * codes, path fragments) and static helpers used across the client. Lua access goes through one
 * lazily created LuaScriptMgr: InitLua has to run before luaState, CallLuaFunction, GetLuaTable,
 * GetLuaString, GetLuaNumber or GetBuffTimeFromLua, because luaState dereferences that manager.
 * Lua calls return untyped object arrays, which GetLuaFunctionResult unpacks into typed values
 * with fallbacks. PlayerPrefs_Set and PlayerPrefs_Get wrap Unity PlayerPrefs for int, string and
 * float. The path properties pick resource folders per platform, and ResetMaterialShader rebinds
 * material shaders by name, optionally remapped through tableData_ShaderChange.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using LuaInterface;
using System.Collections;
using dradevan.framework;
using System.Security.Cryptography;

namespace dradevan.Tools
{
    /// <summary>
    /// 应用层工具
    /// </summary>
    public class AppTools
    {
        #region 常量
        /// <summary>
        /// 游戏包的版本号
        /// </summary>
        public const int iPackageVersion = 1;
        /// <summary>
        /// 游戏代号
        /// </summary>
        public const string strGameName = "奥特曼向前冲-竖版跑酷";

        /// <summary>
        /// 连字游戏分配的AppKey
        /// </summary>
        public const string strAppKey_LianZi = "YOUR_LIANZI_APP_KEY";

        public const int FPS = 60;

        #region 支付相关

        /// <summary>
        /// 微信的支付方式
        /// </summary>
        public const string Pay_WeiXin = "10";
        /// <summary>
        /// 支付宝的支付方式
        /// </summary>
        public const string Pay_ZhiFuBao = "11";
        #endregion


        /// <summary>
        /// 软件自动更新的key
        /// </summary>
        public const string Key_AutoRepairApk = "Key_AutoRepairApk";

        /// <summary>
        /// 是否DEBUG调试状态
        /// </summary>
        public const bool DebugMode = false;

        /// <summary>
        /// Lua脚本是否编码
        /// </summary>
        public const bool LuaEncode = true;

        /// <summary>
        /// 网络URL_电信 测试服
        /// </summary>
        public const string WebUrl_net = "http://203.0.113.10:33366/";
        /// <summary>
        /// web_url 的key
        /// 用来区分正式服和测试服
        /// 服的值还是取得是 WebUrl_net
        /// </summary>
        public const string strKey_WebUrl = "WebURL";

        /// <summary>
        /// app名称，资源文件夹也是这个名称
        /// </summary>
        public const string strAppName = "evbelio";

        /// <summary>
        /// 资源AB的扩展名称
        /// </summary>
        public const string strAssetbundleExpandName = ".assetbundle";
        /// <summary>
        /// 文件路径开始
        /// </summary>
        public const string strPathStart = "file://";
        /// <summary>
        /// 打包进去的AB，是用zip压缩的，前缀加zip_来装饰文件名
        /// </summary>
        public const string strZipAssetbundleStartName = "zip_";
        #endregion

        #region DES加密用
        /// <summary>
        /// 加密用
        /// </summary>
        public const string KEY_64 = "YOUR_KEY";
        /// <summary>
        /// 解密用
        /// </summary>
        public const string IV_64 = "YOUR_IV_";
        #endregion

        #region lua脚本名称
        /// <summary>
        /// 老的基础lua方法库
        /// </summary>
        public const string LuaScript_GameLib = "GameLib";
        /// <summary>
        /// 记物理类 - 参与PostLoadLuaData manager.lua
        /// </summary>
        public const string LuaScript_LuaFramework = "LuaFramework";
        #endregion

        #region lua中表的名称，用于加载相应表名
        /// <summary>
        /// 角色类型
        /// </summary>
        public const string LuaTable_RoleTypeName = "GameData.RoleType_Name";
        /// <summary>
        /// 道具ID
        /// </summary>
        public const string LuaTable_ItemID = "GameData.ItemID";
        /// <summary>
        /// 角色基础数据.用在选择角色界面
        /// </summary>
        public const string LuaTable_BaseData_Role = "GameData.BaseData_Role_Common";
        /// <summary>
        /// 关卡配置表
        /// </summary>
        public const string LuaTable_MissionData = "GameData.BaseData_Mission";
        /// <summary>
        /// 普通关卡索引表
        /// </summary>
        public const string LuaTable_StageMissionIndex = "GameData.BaseData_MissionIndex";

        //1.2.2尝试加入一些配置条目：翻译文本配置，玩法关卡配置
        /// <summary>
        /// 玩法关卡索引表（新增）
        /// </summary>
        public const string LuaTable_DataInfo_Excel = "GameData.DataInfo_Excel";

        //1.2.3教学玩法相关数据表格
        /// <summary>
        /// 教学玩法相关数据表格
        /// </summary>
        public const string LuaTable_TeachDialog = "GameData.TeachDialog";

        /// <summary>
        /// 手机性能建议数据
        /// </summary>
        public const string LuaTable_Data_RenderSetting = "GameData.Data_RenderSetting";

        /// <summary>
        /// Dotted global Lua paths of the same form GetLuaTable and GetLuaString accept.
        /// </summary>
        public const string LuaTable_Sound_PoolName = "GameData.Name_Pool_Sound";
        public const string LuaTable_Sound_AssetbundleName = "GameData.Name_Assetbundle_Sound";

        public const string LuaTable_Gaming_AssetBundleName = "GameData.Gaming_AssetBundleName";

        /// <summary>
        /// 角色模型资源的AB名称，用在选择角色和齿轮交错的角色更换上
        /// </summary>
        public const string LuaTable_Role_AssetBundleName = "GameData.Name_Assetbundle_Role";

        /// <summary>
        /// 光照贴图AB列表文件
        /// </summary>
        public const string LuaTable_LightmapName = "GameData.LightmapName";
        #endregion

        #region 当前游戏状态常量
        /// <summary>
        /// 更新消息
        ///  [0] : 从服务器拉取更新逻辑文件。zip文件以及对应16位md5合并出的信息串
        ///  [1] : 本地资源目录
        ///  [2] : 远程资源目录
        ///  [3] : 计划更新的文件列表
        /// </summary>
        public const string UPDATE_MESSAGE = "UpdateMessage";
        /// <summary>
        /// 正在释放资源...
        /// 由热更新页面发出，到H5POPUPWINDOW监听该消息，通知当前在释放资源.
        /// </summary>
        public const string UPDATE_EXTRACT = "UpdateExtract";
        public const string UPDATE_DOWNLOAD = "UpdateDownload";
        /// <summary>
        /// 热更新进度
        ///  [0]: H5资源更新进度
        ///  [1]: 游戏资源更新进度
        ///  [2]: 更新数据总和
        /// </summary>
        public const string UPDATE_PROGRESS = "UpdateProgress";

        #endregion

        #region 变量

        /// <summary>
        /// Resource part of attrVersion, printed after the package version with one decimal place;
        /// it stays 0 until something assigns it.
        /// </summary>
        public static float fResourceVersion = 0f;
        public static int iResourceVersion = 2;

        /// <summary>
        /// Backing field for luaMgr; it stays null until InitLua creates the manager, and InitLua
        /// never replaces it afterwards.
        /// </summary>
        private static LuaScriptMgr scriptLuaMgr = null;

        /// <summary>
        /// 解锁全部关卡
        /// </summary>
        public static bool isUnlockAllStage = false;

        /// <summary>
        /// 已经完成了WEB的数据同步
        /// 只处理一次
        /// </summary>
        public static bool isGetData_SG = false;

        public static bool UpdateMode = true;

        /// <summary>
        /// 跳过光球动画
        /// </summary>
        public static bool debug_isSkipStartAnimation = false;

        /// <summary>
        /// WEB地址
        /// </summary>
        public static string WebUrl = "http://203.0.113.10:33366/"; // 测试服


        /// <summary>
        /// 共用的声音缓存池名称
        /// </summary>
        public static string strPoolName_SoundShared = string.Empty;

        #region lua脚本名称，用于调用lua方法
        /// <summary>
        /// 数据处理脚本
        /// </summary>
        public static string LuaScript_GameDataTools = "GameDataTools";
        /// <summary>
        /// 游戏模块的代码
        /// </summary>
        public static string LuaScript_GamingBLL = "GamingBLL";

        public static string LuaScript_Data_Pay = "Data_Pay";
        #endregion

        /// <summary>
        /// 渲染器切换用的
        /// </summary>
        public static Hashtable tableData_ShaderChange = new Hashtable();
        #endregion

        #region 常用
        /// <summary>
        /// LUA管理器
        /// </summary>
        public static LuaScriptMgr luaMgr
        {
            get
            {
                // Returns null before InitLua has run.
                return scriptLuaMgr;
            }
        }

        /// <summary>
        /// LUA解释器
        /// </summary>
        public static LuaInterface.LuaState luaState
        {
            get
            {
                // Reads luaMgr.lua directly, so any access before InitLua throws
                // NullReferenceException instead of returning null.
                return luaMgr.lua;
            }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public static string attrVersion
        {
            get
            {
                // Concatenates the int package version, a dot and the resource version formatted
                // as "0.0": with fResourceVersion 2.5f this gives "1.2.5", and with the initial 0
                // it gives "1.0.0".
                return AppTools.iPackageVersion + "." + fResourceVersion.ToString("0.0");
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 初始化LUA（只能初始化一次～）
        /// </summary>
        public static void InitLua()
        {
            // The null check makes repeated calls no-ops, so Start runs only on the call that
            // creates the manager.
            if (scriptLuaMgr == null)
            {
                scriptLuaMgr = new LuaScriptMgr();
                scriptLuaMgr.Start();
            }
        }

        /// <summary>
        /// 1.7与1.5版本同步
        /// 调用 lua 中的代码脚本
        /// </summary>
        /// <param name="className"></param>
        /// <param name="functionName"></param>
        /// <param name="objs"></param>
        /// <returns></returns>
        public static object[] CallLuaFunction(string className, string functionName, params object[] objs)
        {
            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append(className);
            strBuilder.Append('.');
            strBuilder.Append(functionName);
            // Joins the two names into the dotted global path Lua resolves, e.g. ("GameLib",
            // "GetBuff_TotalTime") becomes "GameLib.GetBuff_TotalTime".
            string classFuncName = strBuilder.ToString();
            LuaFunction func = luaState.GetFunction(classFuncName);
            // The raw result array is handed back unchanged; callers such as GetBuffTimeFromLua
            // pick typed values out of it with GetLuaFunctionResult.
            object[] retObjs = func.Call(objs);
            // Releases the Lua-side reference held by the LuaFunction once its results are in
            // hand, so each call looks the function up again.
            func.Release();
            strBuilder = null;
            return retObjs;
        }

        /// <summary>
        /// 从lua环境中获取一张表
        /// 请提供全路径
        /// 格式：
        /// Data.UIData.name
        /// 带上_G前缀在前面，不用带个点。
        /// </summary>
        /// <returns></returns>
        public static LuaTable GetLuaTable(string fullPath)
        {
            // An empty or null path is logged and answered with null without querying Lua.
            if (string.IsNullOrEmpty(fullPath))
            {
                Print.coutForce("AppTools.GetLuaTable() Path is null or empty!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return null;
            }

            // The whole dotted path is resolved by the Lua state, e.g. "GameData.ItemID".
            return luaState.GetTable(fullPath);
        }

        /// <summary>
        /// 从lua环境中获取一个字符串
        /// 请提供字符串全路径
        /// 格式：
        /// Data.UIData.name
        /// 带上_G前缀在前面，不用带个点。
        /// </summary>
        /// <returns></returns>
        public static string GetLuaString(string fullPath)
        {
            // An empty or null path is logged and answered with null without querying Lua.
            if (string.IsNullOrEmpty(fullPath))
            {
                Print.coutForce("AppTools.GetLuaString() Path is null or empty!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return null;
            }

            return luaState.GetString(fullPath);
        }

        /// <summary>
        /// Same lookup as GetLuaString but for numbers; an empty path returns 0, which callers
        /// cannot tell apart from a stored 0.
        /// </summary>
        public static double GetLuaNumber(string fullPath)
        {
            if (string.IsNullOrEmpty(fullPath))
            {
                Print.coutForce("AppTools.GetLuaString() Path is null or empty!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return 0;
            }

            return luaState.GetNumber(fullPath);
        }

        /// <summary>
        /// 根据道具ID，获取Buff道具的持续时间
        /// 目标为直接打包打进去的通用Lua文件.
        /// 道具ID不能是装备项.
        /// 仅用在Buff相关道具.
        /// </summary>
        /// <param name="itemID_enum"></param>
        /// <returns></returns>
        public static float GetBuffTimeFromLua(int itemID_enum)
        {
            // Calls GameLib.GetBuff_TotalTime with the item enum index and reads the first return
            // value as a double; a missing value or one that is not exactly a double yields 0.
            object[] arrReturnValue = CallLuaFunction(LuaScript_GameLib, "GetBuff_TotalTime", itemID_enum);
            double dReturn = GetLuaFunctionResult<double>(arrReturnValue, 0);
            // Narrowed to float for the callers.
            return (float)dReturn;
        }

        /// <summary>
        /// 资源目录
        /// </summary>
        /// <returns></returns>
        public static string DataPath
        {
            get
            {
                // The folder name is the lower-cased app name, here "evbelio".
                string strAppName_Lower = strAppName.ToLower();

                // On phones and tablets the writable persistent data folder is used, e.g.
                // persistentDataPath + "/evbelio/".
                if(Application.isMobilePlatform)
                {
                    return Application.persistentDataPath + "/" + strAppName_Lower + "/";
                }
                else if (Application.platform == RuntimePlatform.WindowsPlayer)
                {
                    // The Windows standalone player reads straight from StreamingAssets.
                    return Application.streamingAssetsPath + "/";
                }
                else
                {
                    // Every other platform, including the editor, uses a fixed folder on drive C,
                    // e.g. "c:\HotData\evbelio\".
                    return "c:\\HotData\\" + strAppName_Lower + "\\";
                }
            }
        }

        /// <summary>
        /// 游戏资源目录
        /// </summary>
        /// <returns></returns>
        public static string AppContentPath
        {
            get
            {
                string path = string.Empty;
                switch (Application.platform)
                {
                    // On Android the result is a jar: URL inside the package's assets folder, not
                    // a plain file system path.
                    case RuntimePlatform.Android:
                        path = "jar:file://" + Application.dataPath + "!/assets/";
                        break;
                    // iOS stores streaming assets under the app's Raw folder.
                    case RuntimePlatform.IPhonePlayer:
                        path = Application.dataPath + "/Raw/";
                        break;
                    // Other platforms use the StreamingAssets folder beside the data path.
                    default:
                        path = Application.dataPath + "/StreamingAssets/";
                        break;
                }
                return path;
            }
        }

        /// <summary>
        /// 资源目录 - 镜像资源目录
        /// </summary>
        /// <returns></returns>
        public static string AppContentPath_HotData
        {
            get
            {
                string path = string.Empty;
                switch (Application.platform)
                {
                    case RuntimePlatform.Android:
                        path = "jar:file://" + Application.dataPath + "!/assets/";
                        break;
                    case RuntimePlatform.IPhonePlayer:
                        path = Application.dataPath + "/Raw/";
                        break;
                    default:
                        path = Application.dataPath + "/StreamingAssets/";
                        break;
                }
                path += "HotData/";
                return path;
            }
        }

        /// <summary>
        /// 计算文件MD5
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static string md5file(string file)
        {
            try
            {
                // Opens the file, hashes its whole content with MD5, then writes each of the 16
                // hash bytes as two lowercase hex digits, giving a 32-character string.
                FileStream fs = new FileStream(file, FileMode.Open);
                MD5 md5 = new MD5CryptoServiceProvider();
                byte[] retVal = md5.ComputeHash(fs);
                fs.Close();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    sb.Append(retVal[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file, is rethrown as a plain Exception that
                // carries only the original message behind a prefix.
                throw new Exception("md5file() fail, error:" + ex.Message);
            }
        }
        /// <summary>
        /// 从bundle中加载一个资源GameObject
        /// </summary>
        /// <param name="bundle"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static GameObject LoadAsset(AssetBundle bundle, string name)
        {
            // Loads the named asset as a GameObject; the as cast gives null when nothing of that
            // name and type comes back.
            return bundle.Load(name, typeof(GameObject)) as GameObject;
        }
        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="path"></param>
        public static void DeleteFile(string path)
        {
            // The existence check makes deleting a missing file a silent no-op.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
        /// <summary>
        /// 切分字符串，字符型参数
        /// </summary>
        /// <param name="source"></param>
        /// <param name="cut"></param>
        /// <returns></returns>
        public static string[] SplitString(string source, char cut)
        {
            // Null or empty input yields null rather than an empty array, so callers must check
            // for null.
            if (string.IsNullOrEmpty(source))
            {
                return null;
            }

            // Empty entries are kept: "a,,b" split on ',' gives ["a", "", "b"].
            string[] strArray = source.Split(cut);
            return strArray;
        }

        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="arrReturnValue"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static T GetLuaFunctionResult<T>(object[] arrReturnValue, int index)
        {
            /** 数组为Null时，或者数组小于Index时 */
            /** 结果类型不等于需要的类型时 */
            /** 返回默认值 */

            T tReturn;
            tReturn = default(T);

            Type _type = typeof(T);
            bool isValidResultValue = false;
            // A value counts only if the array exists, the index is below its length, the entry is
            // non-null and its runtime type equals T exactly; no numeric conversion happens, so a
            // boxed double requested as int fails the check and yields 0.
            if (arrReturnValue != null && arrReturnValue.Length > index && arrReturnValue[index] != null && arrReturnValue[index].GetType().Equals(_type))
            {
                isValidResultValue = true;
            }

            object objReturnValue = null;
            // Each supported type has its own fallback when the check fails: false for bool,
            // string.Empty (not null) for string, 0 for int and double, null for LuaTable.
            if (_type.Equals(typeof(bool)))
            {
                objReturnValue = default(bool);
                if (isValidResultValue)
                {
                    objReturnValue = (bool)arrReturnValue[index];
                }
            }
            else if (_type.Equals(typeof(string)))
            {
                objReturnValue = string.Empty;
                if (isValidResultValue)
                {
                    objReturnValue = (string)arrReturnValue[index];
                }
            }
            else if (_type.Equals(typeof(int)))
            {
                objReturnValue = default(int);
                if (isValidResultValue)
                {
                    objReturnValue = (int)arrReturnValue[index];
                }
            }
            else if (_type.Equals(typeof(LuaTable)))
            {
                objReturnValue = null;
                if (isValidResultValue)
                {
                    objReturnValue = arrReturnValue[index];
                }
            }
            else if (_type.Equals(typeof(double)))
            {
                objReturnValue = default(double);
                if (isValidResultValue)
                {
                    objReturnValue = (double)arrReturnValue[index];
                }
            }
            
            // T is expected to be one of the five listed types; for any other type objReturnValue
            // is still null here, which gives null for a reference type and throws on the unboxing
            // cast for a value type.
            tReturn = (T)objReturnValue;

            return tReturn;
        }

        #region 客户端的本地数据保存

        /// <summary>
        /// 保存用户本地数据
        /// 错误类型会返回空。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <param name="v"></param>
        public static void PlayerPrefs_Set<T>(string key, T v)
        {
            // An empty key is logged and nothing is written or saved.
            if (string.IsNullOrEmpty(key))
            {
                Print.coutForce("AppTools.PlayerPrefs_Set() key is null!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                return;
            }

            // The runtime type of v decides the PlayerPrefs setter, so v must not be null.
            Type _type = v.GetType();
            if (_type.Equals(typeof(int)))
            {
                // The generic value is boxed and then unboxed because T cannot be cast to int
                // directly.
                int _value = (int)(object)v;
                PlayerPrefs.SetInt(key, _value);
            }
            else if (_type.Equals(typeof(string)))
            {
                string _value = v.ToString();
                PlayerPrefs.SetString(key, _value);
            }
            else if(_type.Equals(typeof(float)))
            {
                // Only a value whose runtime type is float reaches SetFloat; double values fall
                // into the error branch below.
                float _value = (float)(object)v;
                PlayerPrefs.SetFloat(key, _value);
            }
            else
            {
                Print.coutForce("AppTools.PlayerPrefs_Set() wrong type!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }

            // Save runs after every call, even after the wrong-type branch, so each successful set
            // is flushed to disk at once.
            PlayerPrefs.Save();
        }

        /// <summary>
        /// 获取用户存储的本地数据
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        public static T PlayerPrefs_Get<T>(string key, T defaultValue)
        {
            /** 不是以下类型，返回空 */
            /** int/string/float/ */

            T retValue = defaultValue;

            // The setter is chosen from T, not from what was stored under the key.
            Type _type = typeof(T);
            if (string.IsNullOrEmpty(key))
            {
                // An empty key logs an error and defaultValue is returned.
                Print.coutForce("AppTools:PlayerPrefs_Get() Key is null or empty. " + key, Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }
            else if (PlayerPrefs.HasKey(key))
            {
                object retObject = null;
                if (_type.Equals(typeof(int)))
                {
                    retObject = PlayerPrefs.GetInt(key);
                }
                else if (_type.Equals(typeof(string)))
                {
                    retObject = PlayerPrefs.GetString(key);
                }
                else if (_type.Equals(typeof(float)))
                {
                    retObject = PlayerPrefs.GetFloat(key);
                }
                else
                {
                    Print.coutForce("AppTools.PlayerPrefs_Get() wrong type!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
                }

                // For an unsupported T, retObject is still null, which gives null for a reference
                // type and throws on the unboxing cast for a value type.
                retValue = (T)retObject;
            }
            else
            {
                // A missing key is only logged as info, and defaultValue is returned.
                Print.cout("AppTools:PlayerPrefs_Get() Can not find key. " + key, Enum_Cout_Type.Info, Enum_Author.BJ, "yellow");
            }
            return retValue;
        }
        #endregion



        /// <summary>
        /// 从AB中创建对象
        /// 计划只用在ScreenShot截图工具
        /// </summary>
        /// <param name="bundleName"></param>
        /// <param name="isMainAsset"></param>
        /// <param name="strObjName"></param>
        /// <returns></returns>
        public static GameObject CreateObjectFromBundle(string bundleName, bool isMainAsset, string strObjName = null)
        {
            GameObject retObject = null;
            UnityEngine.Object orginalObject = null;
            // With isMainAsset the bundle's main asset is used and strObjName is ignored;
            // otherwise the named object is fetched from the bundle.
            if (isMainAsset)
            {
                orginalObject = Manager_Memory.instance.GetBundleMainAsset(bundleName);
            }
            else
            {
                orginalObject = Manager_Memory.instance.GetObjectFromBundle(bundleName, strObjName);
            }
            
            if (orginalObject == null)
            {
                // On a failed load the error is logged and null is returned.
                Print.coutForce("AppTools.CreateObjectFromBundle() Can not load object. " + bundleName + " / " + strObjName, Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }
            else
            {
                // Instantiate makes a fresh clone of the loaded asset; the as cast gives null if
                // that asset is not a GameObject.
                retObject = UnityEngine.Object.Instantiate(orginalObject) as GameObject;
            }

            return retObject;
        }

        /// <summary>
        /// 重设克隆物体
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="parent"></param>
        public static void ResetGameObject(GameObject obj, string name, Transform parent)
        {
            obj.name = name;
            // The parent is set before the local values, so the zero position and unit scale are
            // relative to the new parent; rotation is left as it was.
            obj.transform.parent = parent;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
        }

        /// <summary>
        /// 游戏代码中指定的 Shader 名与术语对照  - 有问题的方法
        /// 不指定其他渲染器了。只使用 Mobile 的渲染器
        /// 渲染器切换方法 - 这个方法shader不全
        /// </summary>
        /// <param name="objMaterijal"></param>
        public static void ResetMaterialShader(UnityEngine.Object[] objMaterijal)
        {
            Material _material = null;
            string _materialName = string.Empty;
            Shader _shaderTarget = null;
            // Mode 0 looks up each material's own shader again by its name; any other mode first
            // swaps the name through tableData_ShaderChange.
            if (Manager_BLL.instance.model.iShaderType == 0)
            {
                /** 重新查找材质球上原有的 shader */
                for (int i = 0; i < objMaterijal.Length; i++)
                {
                    if (objMaterijal[i] != null)
                    {
                        // Every non-null entry is treated as a Material, so the array is expected
                        // to hold only materials.
                        _material = objMaterijal[i] as Material;
                        _materialName = _material.shader.name;
                        _shaderTarget = Shader.Find(_materialName);
                        _material.shader = _shaderTarget;
                    }
                }
            }
            else
            {
                /** 把材质球上的渲染器，通用切换成 mobile 的渲染器 */
                for (int i = 0; i < objMaterijal.Length; i++)
                {
                    if (objMaterijal[i] != null)
                    {
                        _material = objMaterijal[i] as Material;
                        _materialName = _material.shader.name;
                        // Example: if the table maps "A" to "B", a material using shader "A" gets
                        // Shader.Find("B"); names absent from the table are looked up unchanged.
                        if (tableData_ShaderChange.ContainsKey(_materialName))
                        {
                            _materialName = tableData_ShaderChange[_materialName].ToString();
                        }
                        _shaderTarget = Shader.Find(_materialName);
                        _material.shader = _shaderTarget;
                    }
                }
            }
        }

        /// <summary>
        /// 游戏代码中指定的 Shader 名与术语对照
        /// 不指定其他渲染器了。只使用 Mobile 的渲染器
        /// 渲染器切换方法
        /// </summary>
        /// <param name="bundle"></param>
        public static void ResetMaterialShader(AssetBundle bundle)
        {
            if (bundle == null)
            {
                Print.coutForce("AppTools.ResetMaterialShader() bundle is null!~", Enum_Cout_Type.Error, Enum_Author.BJ, null);
            }
            else
            {
                // LoadAll with typeof(Material) returns only the bundle's materials, which matches
                // the Material cast in the array overload.
                UnityEngine.Object[] objMaterijal = bundle.LoadAll(typeof(Material));
                ResetMaterialShader(objMaterijal);
            }
        }
        #endregion
    }
}
