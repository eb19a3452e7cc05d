/*
 * Exposes the static API of dradevan.Tools.AppTools to Lua as a registered library, so scripts can
 * call its methods, read its static fields and assign some of them. Register builds two
 * name-to-callback tables and hands both to LuaScriptMgr.RegisterLib. Each method wrapper reads
 * its arguments from fixed stack slots, converts them to C# types, calls the matching AppTools
 * member and pushes any result. The field callbacks read or write the static fields of AppTools
 * directly, so Lua and C# share one set of values with no copy held in this class. Register has to
 * run on a Lua state before any of these callbacks can be reached from that state.
 */
using System;
using System.Collections;
using UnityEngine;
using LuaInterface;

    /// <summary>
    /// Binds the static members of dradevan.Tools.AppTools to Lua as the library
    /// "dradevan.Tools.AppTools". Every function here follows the Lua C-function rule: read
    /// arguments from the stack of L, push any results, and return how many values were pushed.
    /// </summary>
    public class dradevan_Tools_AppToolsWrap
    {
        /// <summary>
        /// Empty public constructor; every member used by Register and the callbacks is static, so
        /// no instance is needed to register the library.
        /// </summary>
        public dradevan_Tools_AppToolsWrap() { }
        /// <summary>
        /// Cached once when the class is first used; GetClassType pushes this same Type object on
        /// every call.
        /// </summary>
        static Type classType = typeof(dradevan.Tools.AppTools);
        /// <summary>
        /// Must run against the target Lua state before any script touches dradevan.Tools.AppTools.
        /// Otherwise the global table does not exist and every lookup from Lua fails.
        /// </summary>
        public static void Register(System.IntPtr L)
        {
            // Each entry pairs the name Lua scripts use with its C# callback; for example, a Lua
            // call to New runs _Createyys_Tools_AppTools, not a method named New.
            LuaMethod[] methods = new LuaMethod[] 
            {
                new LuaMethod("InitLua", new LuaInterface.LuaCSFunction(InitLua)),
				new LuaMethod("CallLuaFunction", new LuaInterface.LuaCSFunction(CallLuaFunction)),
				new LuaMethod("GetLuaTable", new LuaInterface.LuaCSFunction(GetLuaTable)),
				new LuaMethod("GetLuaString", new LuaInterface.LuaCSFunction(GetLuaString)),
				new LuaMethod("GetLuaNumber", new LuaInterface.LuaCSFunction(GetLuaNumber)),
				new LuaMethod("GetBuffTimeFromLua", new LuaInterface.LuaCSFunction(GetBuffTimeFromLua)),
				new LuaMethod("md5file", new LuaInterface.LuaCSFunction(md5file)),
				new LuaMethod("LoadAsset", new LuaInterface.LuaCSFunction(LoadAsset)),
				new LuaMethod("DeleteFile", new LuaInterface.LuaCSFunction(DeleteFile)),
				new LuaMethod("SplitString", new LuaInterface.LuaCSFunction(SplitString)),
				new LuaMethod("CreateObjectFromBundle", new LuaInterface.LuaCSFunction(CreateObjectFromBundle)),
				new LuaMethod("ResetGameObject", new LuaInterface.LuaCSFunction(ResetGameObject)),
				new LuaMethod("ResetMaterialShader", new LuaInterface.LuaCSFunction(ResetMaterialShader)),
				new LuaMethod("New", new LuaInterface.LuaCSFunction(_Createyys_Tools_AppTools)),
				new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			};

            // The second argument is the getter and the third the setter; a null setter leaves the
            // field read-only from Lua. Only the twelve entries from fResourceVersion through
            // tableData_ShaderChange have setters.
            LuaField[] fields = new LuaField[]
            {
                new LuaField("iPackageVersion", new LuaInterface.LuaCSFunction(get_iPackageVersion), null),
				new LuaField("strGameName", new LuaInterface.LuaCSFunction(get_strGameName), null),
				new LuaField("strAppKey_LianZi", new LuaInterface.LuaCSFunction(get_strAppKey_LianZi), null),
				new LuaField("FPS", new LuaInterface.LuaCSFunction(get_FPS), null),
				new LuaField("Pay_WeiXin", new LuaInterface.LuaCSFunction(get_Pay_WeiXin), null),
				new LuaField("Pay_ZhiFuBao", new LuaInterface.LuaCSFunction(get_Pay_ZhiFuBao), null),
				new LuaField("Key_AutoRepairApk", new LuaInterface.LuaCSFunction(get_Key_AutoRepairApk), null),
				new LuaField("DebugMode", new LuaInterface.LuaCSFunction(get_DebugMode), null),
				new LuaField("LuaEncode", new LuaInterface.LuaCSFunction(get_LuaEncode), null),
				new LuaField("WebUrl_net", new LuaInterface.LuaCSFunction(get_WebUrl_net), null),
				new LuaField("strKey_WebUrl", new LuaInterface.LuaCSFunction(get_strKey_WebUrl), null),
				new LuaField("strAppName", new LuaInterface.LuaCSFunction(get_strAppName), null),
				new LuaField("strAssetbundleExpandName", new LuaInterface.LuaCSFunction(get_strAssetbundleExpandName), null),
				new LuaField("strPathStart", new LuaInterface.LuaCSFunction(get_strPathStart), null),
				new LuaField("strZipAssetbundleStartName", new LuaInterface.LuaCSFunction(get_strZipAssetbundleStartName), null),
				new LuaField("KEY_64", new LuaInterface.LuaCSFunction(get_KEY_64), null),
				new LuaField("IV_64", new LuaInterface.LuaCSFunction(get_IV_64), null),
				new LuaField("LuaScript_GameLib", new LuaInterface.LuaCSFunction(get_LuaScript_GameLib), null),
				new LuaField("LuaScript_LuaFramework", new LuaInterface.LuaCSFunction(get_LuaScript_LuaFramework), null),
				new LuaField("LuaTable_RoleTypeName", new LuaInterface.LuaCSFunction(get_LuaTable_RoleTypeName), null),
				new LuaField("LuaTable_ItemID", new LuaInterface.LuaCSFunction(get_LuaTable_ItemID), null),
				new LuaField("LuaTable_BaseData_Role", new LuaInterface.LuaCSFunction(get_LuaTable_BaseData_Role), null),
				new LuaField("LuaTable_MissionData", new LuaInterface.LuaCSFunction(get_LuaTable_MissionData), null),
				new LuaField("LuaTable_StageMissionIndex", new LuaInterface.LuaCSFunction(get_LuaTable_StageMissionIndex), null),
				new LuaField("LuaTable_DataInfo_Excel", new LuaInterface.LuaCSFunction(get_LuaTable_DataInfo_Excel), null),
				new LuaField("LuaTable_TeachDialog", new LuaInterface.LuaCSFunction(get_LuaTable_TeachDialog), null),
				new LuaField("LuaTable_Data_RenderSetting", new LuaInterface.LuaCSFunction(get_LuaTable_Data_RenderSetting), null),
				new LuaField("LuaTable_Sound_PoolName", new LuaInterface.LuaCSFunction(get_LuaTable_Sound_PoolName), null),
				new LuaField("LuaTable_Sound_AssetbundleName", new LuaInterface.LuaCSFunction(get_LuaTable_Sound_AssetbundleName), null),
				new LuaField("LuaTable_Gaming_AssetBundleName", new LuaInterface.LuaCSFunction(get_LuaTable_Gaming_AssetBundleName), null),
				new LuaField("LuaTable_Role_AssetBundleName", new LuaInterface.LuaCSFunction(get_LuaTable_Role_AssetBundleName), null),
				new LuaField("LuaTable_LightmapName", new LuaInterface.LuaCSFunction(get_LuaTable_LightmapName), null),
				new LuaField("UPDATE_MESSAGE", new LuaInterface.LuaCSFunction(get_UPDATE_MESSAGE), null),
				new LuaField("UPDATE_EXTRACT", new LuaInterface.LuaCSFunction(get_UPDATE_EXTRACT), null),
				new LuaField("UPDATE_DOWNLOAD", new LuaInterface.LuaCSFunction(get_UPDATE_DOWNLOAD), null),
				new LuaField("UPDATE_PROGRESS", new LuaInterface.LuaCSFunction(get_UPDATE_PROGRESS), null),
				new LuaField("fResourceVersion", new LuaInterface.LuaCSFunction(get_fResourceVersion), new LuaInterface.LuaCSFunction(set_fResourceVersion)),
				new LuaField("iResourceVersion", new LuaInterface.LuaCSFunction(get_iResourceVersion), new LuaInterface.LuaCSFunction(set_iResourceVersion)),
				new LuaField("isUnlockAllStage", new LuaInterface.LuaCSFunction(get_isUnlockAllStage), new LuaInterface.LuaCSFunction(set_isUnlockAllStage)),
				new LuaField("isGetData_SG", new LuaInterface.LuaCSFunction(get_isGetData_SG), new LuaInterface.LuaCSFunction(set_isGetData_SG)),
				new LuaField("UpdateMode", new LuaInterface.LuaCSFunction(get_UpdateMode), new LuaInterface.LuaCSFunction(set_UpdateMode)),
				new LuaField("debug_isSkipStartAnimation", new LuaInterface.LuaCSFunction(get_debug_isSkipStartAnimation), new LuaInterface.LuaCSFunction(set_debug_isSkipStartAnimation)),
				new LuaField("WebUrl", new LuaInterface.LuaCSFunction(get_WebUrl), new LuaInterface.LuaCSFunction(set_WebUrl)),
				new LuaField("strPoolName_SoundShared", new LuaInterface.LuaCSFunction(get_strPoolName_SoundShared), new LuaInterface.LuaCSFunction(set_strPoolName_SoundShared)),
				new LuaField("LuaScript_GameDataTools", new LuaInterface.LuaCSFunction(get_LuaScript_GameDataTools), new LuaInterface.LuaCSFunction(set_LuaScript_GameDataTools)),
				new LuaField("LuaScript_GamingBLL", new LuaInterface.LuaCSFunction(get_LuaScript_GamingBLL), new LuaInterface.LuaCSFunction(set_LuaScript_GamingBLL)),
				new LuaField("LuaScript_Data_Pay", new LuaInterface.LuaCSFunction(get_LuaScript_Data_Pay), new LuaInterface.LuaCSFunction(set_LuaScript_Data_Pay)),
				new LuaField("tableData_ShaderChange", new LuaInterface.LuaCSFunction(get_tableData_ShaderChange), new LuaInterface.LuaCSFunction(set_tableData_ShaderChange)),
				new LuaField("luaMgr", new LuaInterface.LuaCSFunction(get_luaMgr), null),
				new LuaField("luaState", new LuaInterface.LuaCSFunction(get_luaState), null),
				new LuaField("attrVersion", new LuaInterface.LuaCSFunction(get_attrVersion), null),
				new LuaField("DataPath", new LuaInterface.LuaCSFunction(get_DataPath), null),
				new LuaField("AppContentPath", new LuaInterface.LuaCSFunction(get_AppContentPath), null),
				new LuaField("AppContentPath_HotData", new LuaInterface.LuaCSFunction(get_AppContentPath_HotData), null),
			};

            // Both tables are registered together under the dotted library name, with
            // typeof(object) passed as the base type.
            LuaScriptMgr.RegisterLib(L, "dradevan.Tools.AppTools", typeof(dradevan.Tools.AppTools), methods, fields, typeof(object));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _Createyys_Tools_AppTools(IntPtr L)
        {
			// lua_gettop gives the number of arguments passed to New, which decides which branch
			// runs.
			int count = LuaDLL.lua_gettop(L);

            // Only the form with no arguments is supported, so AppTools.New() returns a new
            // instance and AppTools.New(1) goes to the error branch.
            if (count == 0)
            {
				dradevan.Tools.AppTools obj = new dradevan.Tools.AppTools();
				LuaScriptMgr.PushObject(L, obj);
				return 1;
			}
            else
            {
                // By Lua's rules luaL_error raises an error and does not return normally; the
                // return 0 after it only gives the method a value to return.
                LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.AppTools.New");
                return 0;
            }
        }

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
			// Pushes the Type cached in classType, not a new typeof lookup.
			LuaScriptMgr.Push(L, classType);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_iPackageVersion(IntPtr L)
		{
			// Every getter reads the static field at the moment of the call, so Lua sees changes
			// made by C# code or by the setters below.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.iPackageVersion);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strGameName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strGameName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strAppKey_LianZi(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strAppKey_LianZi);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_FPS(IntPtr L)
		{
			// The value is passed to Push with its C# static type, so the Push overload used
			// depends on that type.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.FPS);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Pay_WeiXin(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.Pay_WeiXin);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Pay_ZhiFuBao(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.Pay_ZhiFuBao);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_Key_AutoRepairApk(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.Key_AutoRepairApk);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DebugMode(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.DebugMode);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaEncode(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaEncode);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_WebUrl_net(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.WebUrl_net);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strKey_WebUrl(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strKey_WebUrl);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strAppName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strAppName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strAssetbundleExpandName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strAssetbundleExpandName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strPathStart(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strPathStart);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strZipAssetbundleStartName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strZipAssetbundleStartName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_KEY_64(IntPtr L)
		{
			// Pushed exactly as stored, with no conversion inside this wrapper.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.KEY_64);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_IV_64(IntPtr L)
		{
			// Same as KEY_64: the stored value is pushed without any change.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.IV_64);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaScript_GameLib(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaScript_GameLib);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaScript_LuaFramework(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaScript_LuaFramework);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_RoleTypeName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_RoleTypeName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_ItemID(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_ItemID);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_BaseData_Role(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_BaseData_Role);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_MissionData(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_MissionData);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_StageMissionIndex(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_StageMissionIndex);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_DataInfo_Excel(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_DataInfo_Excel);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_TeachDialog(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_TeachDialog);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_Data_RenderSetting(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_Data_RenderSetting);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_Sound_PoolName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_Sound_PoolName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_Sound_AssetbundleName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_Sound_AssetbundleName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_Gaming_AssetBundleName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_Gaming_AssetBundleName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_Role_AssetBundleName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_Role_AssetBundleName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaTable_LightmapName(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaTable_LightmapName);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_UPDATE_MESSAGE(IntPtr L)
		{
			// The four UPDATE_ getters are read-only from Lua, because their entries in Register
			// have no setter.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.UPDATE_MESSAGE);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_UPDATE_EXTRACT(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.UPDATE_EXTRACT);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_UPDATE_DOWNLOAD(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.UPDATE_DOWNLOAD);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_UPDATE_PROGRESS(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.UPDATE_PROGRESS);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_fResourceVersion(IntPtr L)
		{
			// Reads the value that set_fResourceVersion stores, so a Lua write followed by a read
			// returns the float-narrowed value and not the original double.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.fResourceVersion);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_iResourceVersion(IntPtr L)
		{
			// Returns the truncated integer that set_iResourceVersion stored, so a Lua write of
			// 3.7 reads back as 3.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.iResourceVersion);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_isUnlockAllStage(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.isUnlockAllStage);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_isGetData_SG(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.isGetData_SG);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_UpdateMode(IntPtr L)
		{
			// Writable from Lua through set_UpdateMode, so the value can differ from its C#
			// initial value once a script assigns it.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.UpdateMode);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_debug_isSkipStartAnimation(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.debug_isSkipStartAnimation);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_WebUrl(IntPtr L)
		{
			// Writable from Lua, unlike WebUrl_net, which is registered with no setter.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.WebUrl);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_strPoolName_SoundShared(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.strPoolName_SoundShared);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaScript_GameDataTools(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaScript_GameDataTools);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaScript_GamingBLL(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaScript_GamingBLL);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_LuaScript_Data_Pay(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.LuaScript_Data_Pay);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_tableData_ShaderChange(IntPtr L)
		{
			// This getter and the next two use PushObject rather than a typed Push overload for
			// these reference values.
			LuaScriptMgr.PushObject(L, dradevan.Tools.AppTools.tableData_ShaderChange);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_luaMgr(IntPtr L)
		{
			// Read-only from Lua; its entry in Register has no setter.
			LuaScriptMgr.PushObject(L, dradevan.Tools.AppTools.luaMgr);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_luaState(IntPtr L)
		{
			// Read-only from Lua; its entry in Register has no setter.
			LuaScriptMgr.PushObject(L, dradevan.Tools.AppTools.luaState);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_attrVersion(IntPtr L)
		{
			// Read-only; the getters from attrVersion down to AppContentPath_HotData all have null
			// setters in Register.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.attrVersion);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_DataPath(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.DataPath);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AppContentPath(IntPtr L)
		{
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.AppContentPath);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int get_AppContentPath_HotData(IntPtr L)
		{
			// This is the last getter; every field registered in Register has its getter in this
			// class.
			LuaScriptMgr.Push(L, dradevan.Tools.AppTools.AppContentPath_HotData);
			return 1;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_fResourceVersion(IntPtr L)
        {
			// Setters do not read slots 1 and 2; the new value comes from slot 3, where Lua puts
			// the value of an assignment when it calls a field setter with (table, key, value).
			// The double is narrowed to float, so writing 0.1 stores about 0.100000001.
			dradevan.Tools.AppTools.fResourceVersion = (float)LuaScriptMgr.GetNumber(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_iResourceVersion(IntPtr L)
        {
			// The cast to int drops the fractional part toward zero: 3.7 becomes 3 and -3.7
			// becomes -3.
			dradevan.Tools.AppTools.iResourceVersion = (int)LuaScriptMgr.GetNumber(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_isUnlockAllStage(IntPtr L)
        {
			// Like every setter, it returns 0 because an assignment pushes no results back to Lua.
			dradevan.Tools.AppTools.isUnlockAllStage = LuaScriptMgr.GetBoolean(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_isGetData_SG(IntPtr L)
        {
			dradevan.Tools.AppTools.isGetData_SG = LuaScriptMgr.GetBoolean(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_UpdateMode(IntPtr L)
        {
			// The assigned value is read with GetBoolean from slot 3.
			dradevan.Tools.AppTools.UpdateMode = LuaScriptMgr.GetBoolean(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_debug_isSkipStartAnimation(IntPtr L)
        {
			dradevan.Tools.AppTools.debug_isSkipStartAnimation = LuaScriptMgr.GetBoolean(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_WebUrl(IntPtr L)
        {
			// String setters read with GetString, while the method wrappers below read their
			// string arguments with GetLuaString.
			dradevan.Tools.AppTools.WebUrl = LuaScriptMgr.GetString(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_strPoolName_SoundShared(IntPtr L)
        {
			// Replaces the shared static value, so every later Lua or C# read sees the new string.
			dradevan.Tools.AppTools.strPoolName_SoundShared = LuaScriptMgr.GetString(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_LuaScript_GameDataTools(IntPtr L)
        {
			// Changes the value that get_LuaScript_GameDataTools will return from now on.
			dradevan.Tools.AppTools.LuaScript_GameDataTools = LuaScriptMgr.GetString(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_LuaScript_GamingBLL(IntPtr L)
        {
			dradevan.Tools.AppTools.LuaScript_GamingBLL = LuaScriptMgr.GetString(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_LuaScript_Data_Pay(IntPtr L)
        {
			dradevan.Tools.AppTools.LuaScript_Data_Pay = LuaScriptMgr.GetString(L, 3);
			return 0;
		}

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int set_tableData_ShaderChange(IntPtr L)
        {
			// GetNetObject is given typeof(Hashtable) and its result is cast to Hashtable before
			// it is stored in the static field.
			dradevan.Tools.AppTools.tableData_ShaderChange = (Hashtable)LuaScriptMgr.GetNetObject(L, 3, typeof(Hashtable));
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int InitLua(IntPtr L)
		{
			// The argument count is checked against 0 before AppTools.InitLua runs; the wrapper
			// returns 0 because nothing is pushed.
			LuaScriptMgr.CheckArgsCount(L, 0);
			dradevan.Tools.AppTools.InitLua();
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CallLuaFunction(IntPtr L)
		{
			// count covers all arguments, including the two leading strings read from slots 1 and
			// 2.
			int count = LuaDLL.lua_gettop(L);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			// Every argument after the first two is gathered into objs2: a call with ("a", "b", 1,
			// "x") gives count 4 and a two-element array, and a call with only the two strings
			// gives count - 2 = 0 extra values.
			object[] objs2 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
			object[] objs3 = dradevan.Tools.AppTools.CallLuaFunction(arg0, arg1, objs2);
			// The whole result array goes back as one Lua value, which is why the method returns 1
			// and not the array length.
			LuaScriptMgr.PushArray(L, objs3);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetLuaTable(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// The name from slot 1 is passed on unchanged, and whatever LuaTable comes back is
			// pushed as the single result.
			LuaTable o = dradevan.Tools.AppTools.GetLuaTable(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetLuaString(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// One string argument in, one string result out; the count check at the top requires
			// exactly one argument.
			string o = dradevan.Tools.AppTools.GetLuaString(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetLuaNumber(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// The double result from AppTools is pushed as a single number.
			double o = dradevan.Tools.AppTools.GetLuaNumber(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int GetBuffTimeFromLua(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 1);
			// The number in slot 1 is cast to int before the lookup, so 5.9 is passed as 5.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			// The result is a System.Single, which is pushed as one Lua number.
			System.Single o = dradevan.Tools.AppTools.GetBuffTimeFromLua(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int md5file(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// The path from slot 1 goes to AppTools.md5file, and its string result is the only
			// value pushed.
			string o = dradevan.Tools.AppTools.md5file(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int LoadAsset(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 2);
			// Slot 1 must hold an AssetBundle, read with GetUnityObject for that type; slot 2
			// holds the asset name.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.AssetBundle));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.GameObject o = dradevan.Tools.AppTools.LoadAsset(arg0, arg1);
			// The GameObject returned by AppTools.LoadAsset is pushed as the single result.
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int DeleteFile(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 1);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// Returns 0, so the Lua call gets no results and cannot see from this wrapper whether
			// a file was removed.
			dradevan.Tools.AppTools.DeleteFile(arg0);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int SplitString(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 2);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// The separator is passed as a number holding a character code and cast to char, so
			// Lua passes string.byte(",") = 44 to split on ','; a fractional code such as 44.9 is
			// truncated to 44 first.
			char arg1 = (char)LuaScriptMgr.GetNumber(L, 2);
			string[] o = dradevan.Tools.AppTools.SplitString(arg0, arg1);
			// The string array is pushed as one Lua value, matching return 1.
			LuaScriptMgr.PushArray(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int CreateObjectFromBundle(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 3);
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			// The three arguments are read in the fixed order string, boolean, string, from slots
			// 1 to 3.
			bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
			string arg2 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.GameObject o = dradevan.Tools.AppTools.CreateObjectFromBundle(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ResetGameObject(IntPtr L)
		{
			LuaScriptMgr.CheckArgsCount(L, 3);
			// Slot 1 must be a GameObject and slot 3 a Transform, both read with GetUnityObject
			// and the expected type; slot 2 is a string.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
			// The call pushes nothing, so the wrapper returns 0.
			dradevan.Tools.AppTools.ResetGameObject(arg0, arg1, arg2);
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaCSFunction))]
		static int ResetMaterialShader(IntPtr L)
		{
			// The argument count and the type in slot 1 together choose which
			// AppTools.ResetMaterialShader overload runs.
			int count = LuaDLL.lua_gettop(L);

			// The AssetBundle case is tested first, so a single AssetBundle argument never reaches
			// the array branch.
			if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.AssetBundle)))
			{
				UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetLuaObject(L, 1);
				dradevan.Tools.AppTools.ResetMaterialShader(arg0);
				return 0;
			}
			else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(UnityEngine.Object[])))
			{
				// Taken only when the one argument passes the UnityEngine.Object[] type check; the
				// elements are read with GetArrayObject<UnityEngine.Object>.
				UnityEngine.Object[] arg0 = LuaScriptMgr.GetArrayObject<UnityEngine.Object>(L, 1);
				dradevan.Tools.AppTools.ResetMaterialShader(arg0);
				return 0;
			}

			// Reached when count is not 1 or slot 1 matches neither type, for example a call with
			// two arguments or a single string.
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.AppTools.ResetMaterialShader");
			return 0;
		}
	}
