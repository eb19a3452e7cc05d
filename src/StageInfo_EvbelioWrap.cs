/*
 * Exposes StageInfo_Evbelio to Lua scripts through LuaInterface. Register hands
 * LuaScriptMgr.RegisterLib a table of method and field callbacks under the name StageInfo_Evbelio.
 * Each callback reads its arguments from the Lua stack of L, where index 1 holds the instance for
 * instance methods. It forwards them to the C# object, pushes any result and returns the number of
 * values pushed.
 */
using System;
using LuaInterface;

public class StageInfo_EvbelioWrap
{
	public StageInfo_EvbelioWrap()
	{
    }

	static Type classType = typeof(StageInfo_Evbelio);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("IsStagePassed", IsStagePassed),
			new LuaMethod("GetStageStar", GetStageStar),
			new LuaMethod("Set", Set),
			new LuaMethod("GetStarNum", GetStarNum),
			new LuaMethod("New", _CreateStageInfo_Evbelio),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The setter slot is null, so Lua can read attrMaxStage but not assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("attrMaxStage", get_attrMaxStage, null),
		};

		LuaScriptMgr.RegisterLib(L, "StageInfo_Evbelio", typeof(StageInfo_Evbelio), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateStageInfo_Evbelio(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only a call with no arguments; any argument at all raises a Lua error.
		if (count == 0)
		{
			StageInfo_Evbelio obj = new StageInfo_Evbelio();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: StageInfo_Evbelio.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrMaxStage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		StageInfo_Evbelio obj = (StageInfo_Evbelio)o;

		// A table at index 1 is reported as an unknown member, anything else as indexing nil.
		// Because luaL_error raises a Lua error instead of returning normally, the push below runs
		// only for a non-null instance.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrMaxStage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrMaxStage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrMaxStage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StageInfo_Evbelio obj = (StageInfo_Evbelio)LuaScriptMgr.GetNetObjectSelf(L, 1, "StageInfo_Evbelio");
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Init(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsStagePassed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StageInfo_Evbelio obj = (StageInfo_Evbelio)LuaScriptMgr.GetNetObjectSelf(L, 1, "StageInfo_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsStagePassed(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStageStar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StageInfo_Evbelio obj = (StageInfo_Evbelio)LuaScriptMgr.GetNetObjectSelf(L, 1, "StageInfo_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetStageStar(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(IntPtr L)
	{
		// Slot 1 holds the instance, slots 2 and 3 hold two integers and slot 4 holds a boolean,
		// so exactly four values are required.
		LuaScriptMgr.CheckArgsCount(L, 4);
		StageInfo_Evbelio obj = (StageInfo_Evbelio)LuaScriptMgr.GetNetObjectSelf(L, 1, "StageInfo_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		obj.Set(arg0, arg1, arg2);
		// Set pushes nothing, so zero results are returned to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStarNum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StageInfo_Evbelio obj = (StageInfo_Evbelio)LuaScriptMgr.GetNetObjectSelf(L, 1, "StageInfo_Evbelio");
		// The same truncating cast as in Init applies to the argument of GetStarNum.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetStarNum(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
