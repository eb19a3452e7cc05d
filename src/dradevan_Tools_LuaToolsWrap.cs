/*
 * Exposes the static helpers of dradevan.Tools.LuaTools to Lua scripts through LuaInterface.
 * Register builds a table that pairs Lua names with the static callbacks below and hands it to
 * LuaScriptMgr.RegisterLib, after which Lua calls land in those callbacks. Each callback checks
 * the stack, converts Lua values into C# arguments (numbers arrive as double and are cast to int
 * or float), forwards them to the matching LuaTools method, and pushes any result. The only shared
 * state is the cached classType, and Register has to run on a Lua state before scripts can call
 * any of these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Registers the static helpers of dradevan.Tools.LuaTools with Lua. Each callback reads its arguments
/// by stack position starting at 1, calls the static method, and returns how many values it pushed
/// back.
/// </summary>
public class dradevan_Tools_LuaToolsWrap
{
	/// <summary>
	/// Set once when the class is first used; GetClassType pushes this same Type object on every
	/// call.
	/// </summary>
	private static Type classType = typeof(dradevan.Tools.LuaTools);

	public static void Register(IntPtr L)
	{
		// The string is the name scripts use, and it may differ from the callback: "New" maps to
		// _Createyys_Tools_LuaTools. Renaming a string here changes what every script has to call.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RandomInRange", RandomInRange),
			new LuaMethod("RandomExceptMax", RandomExceptMax),
			new LuaMethod("UnloadUnusedAssets", UnloadUnusedAssets),
			new LuaMethod("SetTimeScale", SetTimeScale),
			new LuaMethod("UnlockTheRole", UnlockTheRole),
			new LuaMethod("IsRoleUnlocked", IsRoleUnlocked),
			new LuaMethod("LoadAssetBundle", LoadAssetBundle),
			new LuaMethod("ApplicationQuit", ApplicationQuit),
			new LuaMethod("CallSdk_YouXiJiDi_Quit", CallSdk_YouXiJiDi_Quit),
			new LuaMethod("GetPrefabPath", GetPrefabPath),
			new LuaMethod("CreatePrefab", CreatePrefab),
			new LuaMethod("GetDay", GetDay),
			new LuaMethod("GetMonth", GetMonth),
			new LuaMethod("GetYear", GetYear),
			new LuaMethod("GetTodayValue", GetTodayValue),
			new LuaMethod("GetDateValue", GetDateValue),
			new LuaMethod("GetSignInDeltaDays", GetSignInDeltaDays),
			new LuaMethod("Counter_Add", Counter_Add),
			new LuaMethod("Counter_SetIgnoreTimeScale", Counter_SetIgnoreTimeScale),
			new LuaMethod("Counter_SetForeverRun", Counter_SetForeverRun),
			new LuaMethod("Counter_GetTakenTime", Counter_GetTakenTime),
			new LuaMethod("Counter_Clear", Counter_Clear),
			new LuaMethod("Counter_ClearAll", Counter_ClearAll),
			new LuaMethod("GetItemNum", GetItemNum),
			new LuaMethod("SetItemNum", SetItemNum),
			new LuaMethod("ChangeItemNum", ChangeItemNum),
			new LuaMethod("GetItemDataByEnumIndex", GetItemDataByEnumIndex),
			new LuaMethod("GetItemData", GetItemData),
			new LuaMethod("ConvertItemID_5ToEnumIndex", ConvertItemID_5ToEnumIndex),
			new LuaMethod("GetItemIcon", GetItemIcon),
			new LuaMethod("GetItemIconBuEnumIndex", GetItemIconBuEnumIndex),
			new LuaMethod("PlayerPrefs_Set", PlayerPrefs_Set),
			new LuaMethod("PlayerPrefs_GetInt", PlayerPrefs_GetInt),
			new LuaMethod("PlayerPrefs_GetString", PlayerPrefs_GetString),
			new LuaMethod("PlayerPrefs_GetFloat", PlayerPrefs_GetFloat),
			new LuaMethod("PlayerPrefs_DeleteKey", PlayerPrefs_DeleteKey),
			new LuaMethod("New", _Createyys_Tools_LuaTools),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// No fields or properties are exposed, but RegisterLib still takes the empty array.
		LuaField[] fields = new LuaField[]
		{
		};

		// The library is registered under the full dotted name dradevan.Tools.LuaTools, so Lua scripts
		// call these methods through that path.
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.LuaTools", typeof(dradevan.Tools.LuaTools), regs, fields, typeof(object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_Tools_LuaTools(IntPtr L)
	{
		// The constructor wrapper accepts only an empty stack. Any argument count other than zero
		// goes to luaL_error, and the return 0 after it reports no results if control comes back.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			dradevan.Tools.LuaTools obj = new dradevan.Tools.LuaTools();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.LuaTools.New");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// The stack count is not checked, so extra arguments are ignored and exactly one value,
		// the Type, is returned.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomInRange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNumber yields a double, and the cast truncates toward zero, so 2.9 becomes 2 and -2.9
		// becomes -2. A value outside the int range gives an unspecified int in C#.
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = dradevan.Tools.LuaTools.RandomInRange(num, num2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RandomExceptMax(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both bounds are truncated the same way and passed unchanged. Nothing here checks their
		// order, so the case where the first exceeds the second is left to
		// LuaTools.RandomExceptMax.
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = dradevan.Tools.LuaTools.RandomExceptMax(num, num2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadUnusedAssets(IntPtr L)
	{
		// CheckArgsCount demands an exact count, so calling this with any argument raises an
		// error. Returning 0 gives Lua no results.
		LuaScriptMgr.CheckArgsCount(L, 0);
		dradevan.Tools.LuaTools.UnloadUnusedAssets();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTimeScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Narrowing double to float loses precision, so 0.1 arrives as the nearest float value.
		float num = (float)LuaScriptMgr.GetNumber(L, 1);
		dradevan.Tools.LuaTools.SetTimeScale(num);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnlockTheRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The role number is truncated to int before forwarding; 3.7 unlocks role 3.
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		dradevan.Tools.LuaTools.UnlockTheRole(num);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRoleUnlocked(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		// The C# bool is pushed as a Lua boolean, which makes one result.
		bool o = dradevan.Tools.LuaTools.IsRoleUnlocked(num);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.AssetBundle o = dradevan.Tools.LuaTools.LoadAssetBundle(luaString);
		// The cast to UnityEngine.Object selects the Push overload for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ApplicationQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		dradevan.Tools.LuaTools.ApplicationQuit();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallSdk_YouXiJiDi_Quit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Scripts call the Lua name CallSdk_YouXiJiDi_Quit, but the C# method invoked is
		// LuaTools.CallSdk_AllaLor_Quit.
		dradevan.Tools.LuaTools.CallSdk_AllaLor_Quit();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPrefabPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		string luaString2 = LuaScriptMgr.GetLuaString(L, 2);
		string o = dradevan.Tools.LuaTools.GetPrefabPath(luaString, luaString2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePrefab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		string luaString2 = LuaScriptMgr.GetLuaString(L, 2);
		// The third argument is read with GetUnityObject against the Transform type and then cast,
		// so it is expected to be a Transform.
		UnityEngine.Transform transform = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		UnityEngine.Transform o = dradevan.Tools.LuaTools.CreatePrefab(luaString, luaString2, transform);
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// GetDay, GetMonth, GetYear and GetTodayValue each take no arguments and push a single
		// int.
		int day = dradevan.Tools.LuaTools.GetDay();
		LuaScriptMgr.Push(L, day);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMonth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int month = dradevan.Tools.LuaTools.GetMonth();
		LuaScriptMgr.Push(L, month);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetYear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int year = dradevan.Tools.LuaTools.GetYear();
		LuaScriptMgr.Push(L, year);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTodayValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int todayValue = dradevan.Tools.LuaTools.GetTodayValue();
		LuaScriptMgr.Push(L, todayValue);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDateValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		// PushArray pushes the whole int array as one value, so Lua receives one result whatever
		// the array's length.
		int[] dateValue = dradevan.Tools.LuaTools.GetDateValue(num);
		LuaScriptMgr.PushArray(L, dateValue);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSignInDeltaDays(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		int signInDeltaDays = dradevan.Tools.LuaTools.GetSignInDeltaDays();
		LuaScriptMgr.Push(L, signInDeltaDays);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Counter_Add(IntPtr L)
	{
		// Exactly six arguments are required, in this order: a number, a callback, a table, a
		// boolean and two integers.
		LuaScriptMgr.CheckArgsCount(L, 6);
		// Unlike the other numeric arguments, this one stays a double with no truncation.
		double number = LuaScriptMgr.GetNumber(L, 1);
		TimeData.TimeOutWithKey timeOutWithKey = null;
		// Argument 2 may be a Lua function or a value that is already a TimeOutWithKey object, and
		// its Lua type decides which path runs.
		LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			// A non-function value is taken as an existing .NET TimeOutWithKey delegate object.
			timeOutWithKey = (TimeData.TimeOutWithKey)LuaScriptMgr.GetNetObject(L, 2, typeof(TimeData.TimeOutWithKey));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Wraps the Lua function in a TimeOutWithKey delegate. When invoked, the delegate
			// pushes the list and the int and calls the Lua function with those two arguments. It
			// captures the L passed to this call, so it later runs against that same state.
			timeOutWithKey = delegate(System.Collections.Generic.List<object> param0, int param1)
			{
				// BeginPCall returns a stack position, PCall runs the function with the two values
				// pushed after it, and EndPCall uses the same position to restore the stack. The
				// three calls have to stay paired and in this order.
				int num = func.BeginPCall();
				LuaScriptMgr.PushObject(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(num, 2);
				func.EndPCall(num);
			};
		}
		LuaTable luaTable = LuaScriptMgr.GetLuaTable(L, 3);
		bool boolean = LuaScriptMgr.GetBoolean(L, 4);
		// The fifth and sixth arguments are both truncated to int.
		int num2 = (int)LuaScriptMgr.GetNumber(L, 5);
		int num3 = (int)LuaScriptMgr.GetNumber(L, 6);
		// Whatever int LuaTools.Counter_Add returns is pushed as the single result.
		int o = dradevan.Tools.LuaTools.Counter_Add(number, timeOutWithKey, luaTable, boolean, num2, num3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Counter_SetIgnoreTimeScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The order here is boolean first and then int, while Counter_SetForeverRun takes int
		// first and then boolean. Swapping them in a script passes values to the wrong parameters.
		bool boolean = LuaScriptMgr.GetBoolean(L, 1);
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		dradevan.Tools.LuaTools.Counter_SetIgnoreTimeScale(boolean, num);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Counter_SetForeverRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		dradevan.Tools.LuaTools.Counter_SetForeverRun(num, boolean);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Counter_GetTakenTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The key is truncated to int, and the float result is pushed as a Lua number.
		int key = (int)LuaScriptMgr.GetNumber(L, 1);
		float o = dradevan.Tools.LuaTools.Counter_GetTakenTime(key);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Counter_Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int key = (int)LuaScriptMgr.GetNumber(L, 1);
		// Counter_Clear takes one truncated key, and Counter_ClearAll below takes none; neither
		// pushes a result.
		dradevan.Tools.LuaTools.Counter_Clear(key);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Counter_ClearAll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		dradevan.Tools.LuaTools.Counter_ClearAll();
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The enum index is truncated to int, and the item count comes back as one int.
		int enumIndex = (int)LuaScriptMgr.GetNumber(L, 1);
		int itemNum = dradevan.Tools.LuaTools.GetItemNum(enumIndex);
		LuaScriptMgr.Push(L, itemNum);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetItemNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		dradevan.Tools.LuaTools.SetItemNum(num, num2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeItemNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 2);
		// This has the same signature as SetItemNum; only the LuaTools method called differs.
		dradevan.Tools.LuaTools.ChangeItemNum(num, num2);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemDataByEnumIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int num = (int)LuaScriptMgr.GetNumber(L, 1);
		DaoJu_Node_33 itemDataByEnumIndex = dradevan.Tools.LuaTools.GetItemDataByEnumIndex(num);
		// PushObject hands the DaoJu_Node_33 result to Lua as an object, so scripts see the C#
		// instance.
		LuaScriptMgr.PushObject(L, itemDataByEnumIndex);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int itemID = (int)LuaScriptMgr.GetNumber(L, 1);
		DaoJu_Node_33 itemData = dradevan.Tools.LuaTools.GetItemData(itemID);
		LuaScriptMgr.PushObject(L, itemData);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConvertItemID_5ToEnumIndex(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Overloads are resolved by hand with an int check first and then a string check, so a Lua
		// number reaches the int overload and a Lua string reaches the string overload. Any other
		// type, or a count other than one, raises an error.
		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			// Reads the raw number with lua_tonumber and truncates it to int.
			int num = (int)LuaDLL.lua_tonumber(L, 1);
			int num2 = dradevan.Tools.LuaTools.ConvertItemID_5ToEnumIndex(num);
			LuaScriptMgr.Push(L, num2);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(string)))
		{
			string @string = LuaScriptMgr.GetString(L, 1);
			int num3 = dradevan.Tools.LuaTools.ConvertItemID_5ToEnumIndex(@string);
			LuaScriptMgr.Push(L, num3);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.LuaTools.ConvertItemID_5ToEnumIndex");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemIcon(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		string itemIcon = dradevan.Tools.LuaTools.GetItemIcon(luaString);
		LuaScriptMgr.Push(L, itemIcon);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemIconBuEnumIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int index = (int)LuaScriptMgr.GetNumber(L, 1);
		string itemIconBuEnumIndex = dradevan.Tools.LuaTools.GetItemIconBuEnumIndex(index);
		LuaScriptMgr.Push(L, itemIconBuEnumIndex);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerPrefs_Set(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// GetVarObject reads any Lua value as an object, so how each type is stored is decided by
		// LuaTools.PlayerPrefs_Set.
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		dradevan.Tools.LuaTools.PlayerPrefs_Set(luaString, varObject);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerPrefs_GetInt(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is truncated to int before being forwarded with the key.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		int num2 = dradevan.Tools.LuaTools.PlayerPrefs_GetInt(luaString, num);
		LuaScriptMgr.Push(L, num2);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerPrefs_GetString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// Both arguments are read as strings, and one string is pushed back.
		string luaString2 = LuaScriptMgr.GetLuaString(L, 2);
		string o = dradevan.Tools.LuaTools.PlayerPrefs_GetString(luaString, luaString2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerPrefs_GetFloat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument is narrowed from double to float, and the float result is pushed as
		// one Lua number.
		float num = (float)LuaScriptMgr.GetNumber(L, 2);
		float num2 = dradevan.Tools.LuaTools.PlayerPrefs_GetFloat(luaString, num);
		LuaScriptMgr.Push(L, num2);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayerPrefs_DeleteKey(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		// Takes one key string and pushes nothing, so Lua receives no results.
		dradevan.Tools.LuaTools.PlayerPrefs_DeleteKey(luaString);
		return 0;
	}
}
