/*
 * Exposes ActivationSequenceData to Lua scripts through LuaInterface. Register builds a table of
 * callbacks and registers it under the global name "ActivationSequenceData", with object as the
 * base type. Each callback reads its arguments from the Lua stack, with the instance at index 1,
 * calls the matching C# method, pushes the results and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class ActivationSequenceDataWrap
{
	public ActivationSequenceDataWrap()
	{
	}

	/// <summary>
	/// Cached once and handed back by GetClassType.
	/// </summary>
	private static Type classType = typeof(ActivationSequenceData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("IsOurActivation", IsOurActivation),
			new LuaMethod("TestEqual", TestEqual),
			new LuaMethod("WriteToTXT_ByType", WriteToTXT_ByType),
			new LuaMethod("New", _CreateActivationSequenceData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed to Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "ActivationSequenceData", typeof(ActivationSequenceData), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateActivationSequenceData(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-less constructor is bound, so New with any argument raises a Lua
		// error.
		if (count == 0)
		{
			ActivationSequenceData obj = new ActivationSequenceData();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: ActivationSequenceData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOurActivation(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload is chosen by stack size: two values (self and a string) call the
		// int-returning form, three values (self, string, int) call the ref form.
		if (count == 2)
		{
			ActivationSequenceData obj = (ActivationSequenceData)LuaScriptMgr.GetNetObjectSelf(L, 1, "ActivationSequenceData");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int o = obj.IsOurActivation(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			ActivationSequenceData obj = (ActivationSequenceData)LuaScriptMgr.GetNetObjectSelf(L, 1, "ActivationSequenceData");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNetObject(L, 3, typeof(int));
			Enum_ActivationSequenceType o = obj.IsOurActivation(arg0, ref arg1);
			LuaScriptMgr.Push(L, (Enum)o);
			// Lua has no by-ref arguments, so the updated int is returned as a second result after
			// the enum.
			LuaScriptMgr.Push(L, arg1);
			return 2;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: ActivationSequenceData.IsOurActivation");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TestEqual(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ActivationSequenceData obj = (ActivationSequenceData)LuaScriptMgr.GetNetObjectSelf(L, 1, "ActivationSequenceData");
		int o = obj.TestEqual();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int WriteToTXT_ByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ActivationSequenceData obj = (ActivationSequenceData)LuaScriptMgr.GetNetObjectSelf(L, 1, "ActivationSequenceData");
		Enum_ActivationSequenceType arg0 = (Enum_ActivationSequenceType)LuaScriptMgr.GetNetObject(L, 2, typeof(Enum_ActivationSequenceType));
		obj.WriteToTXT_ByType(arg0);
		// Pushes nothing, so Lua receives no return value.
		return 0;
	}
}
