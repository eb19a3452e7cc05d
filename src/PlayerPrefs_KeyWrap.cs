/*
 * Exposes the PlayerPrefs_Key type to Lua scripts. Register passes a constructor, a class-type
 * getter and ten read-only static fields to LuaScriptMgr.RegisterLib under the Lua name
 * "PlayerPrefs_Key". Each callback reads its Lua arguments from the stack at L, pushes its result
 * and returns how many values it pushed. Register must run on a Lua state before scripts there can
 * use that name.
 */
using System;
using UnityEngine;
using LuaInterface;

public class PlayerPrefs_KeyWrap
{
	public PlayerPrefs_KeyWrap()
	{
	}

	/// <summary>
	/// Computed once per process and pushed by GetClassType on every call.
	/// </summary>
	private static Type classType = typeof(PlayerPrefs_Key);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreatePlayerPrefs_Key),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every setter is null, so Lua can read these keys but not assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Key_RoleIndex", get_Key_RoleIndex, null),
			new LuaField("Key_StagePass", get_Key_StagePass, null),
			new LuaField("Key_StageStar", get_Key_StageStar, null),
			new LuaField("Key_RoleLevel", get_Key_RoleLevel, null),
			new LuaField("Key_LastSignInDate", get_Key_LastSignInDate, null),
			new LuaField("Key_SignInLastDays", get_Key_SignInLastDays, null),
			new LuaField("Key_Power", get_Key_Power, null),
			new LuaField("Key_RoleUnlockStage", get_Key_RoleUnlockStage, null),
			new LuaField("Key_DaySignInTime", get_Key_DaySignInTime, null),
			new LuaField("Key_ExtractResource", get_Key_ExtractResource, null),
		};

        LuaScriptMgr.RegisterLib(L, "PlayerPrefs_Key", typeof(PlayerPrefs_Key), regs, fields, typeof(object));
    }

	/// <summary>
	/// Marks the method as callable from native Lua code, which ahead-of-time compiled builds need
	/// for static callbacks.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreatePlayerPrefs_Key(IntPtr L)
	{
		// The argument count decides the overload: PlayerPrefs_Key.New() creates an object, while
		// New(1) falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			PlayerPrefs_Key obj = new PlayerPrefs_Key();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// This raises a Lua error rather than returning normally, so the return 0 only satisfies
		// the C# signature.
		LuaDLL.luaL_error(L, "invalid arguments to method: PlayerPrefs_Key.New");
		return 0;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every getter pushes the current static value each time Lua reads the field, and returns 1
	/// for that single value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_RoleIndex(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_RoleIndex);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_StagePass(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_StagePass);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_StageStar(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_StageStar);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_RoleLevel(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_RoleLevel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_LastSignInDate(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_LastSignInDate);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_SignInLastDays(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_SignInLastDays);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_Power(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_Power);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_RoleUnlockStage(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_RoleUnlockStage);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_DaySignInTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_DaySignInTime);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Key_ExtractResource(IntPtr L)
	{
		LuaScriptMgr.Push(L, PlayerPrefs_Key.Key_ExtractResource);
		return 1;
	}
}
