/*
 * Exposes the delegate component to Lua: two parameterless methods to call and two Action fields
 * to read or replace. Accessors follow the same pattern as the other wrappers: slot 1 is the
 * object, slot 3 is the assigned value, and a null object raises a Lua error naming the field.
 * Assigning a Lua function to an Action field wraps it, so later C# invocations of that Action run
 * the Lua function.
 */
using System;
using LuaInterface;

public class dradevan_lua_framework_LuaFramework_DelegateWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Function01", Function01),
			new LuaMethod("Function02", Function02),
			new LuaMethod("New", _Createyys_lua_framework_LuaFramework_Delegate),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("action01", get_action01, set_action01),
			new LuaField("action02", get_action02, set_action02),
		};

		// Each LuaMethod name here is what Lua scripts call, and each LuaField entry supplies both
		// its accessors.
		LuaScriptMgr.RegisterLib(L, "dradevan.lua.framework.LuaFramework_Delegate", typeof(dradevan.lua.framework.LuaFramework_Delegate), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Createyys_lua_framework_LuaFramework_Delegate(IntPtr L)
	{
		LuaDLL.luaL_error(L, "dradevan.lua.framework.LuaFramework_Delegate class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(dradevan.lua.framework.LuaFramework_Delegate);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_action01(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Delegate obj = (dradevan.lua.framework.LuaFramework_Delegate)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action01");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action01 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action01);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_action02(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Delegate obj = (dradevan.lua.framework.LuaFramework_Delegate)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action02 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action02);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_action01(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Delegate obj = (dradevan.lua.framework.LuaFramework_Delegate)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action01");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action01 on a nil value");
			}
		}

		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			obj.action01 = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action01 = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_action02(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Delegate obj = (dradevan.lua.framework.LuaFramework_Delegate)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action02");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action02 on a nil value");
			}
		}

		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			obj.action02 = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action02 = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Function01(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.lua.framework.LuaFramework_Delegate obj = (dradevan.lua.framework.LuaFramework_Delegate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_Delegate");
		obj.Function01();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Function02(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.lua.framework.LuaFramework_Delegate obj = (dradevan.lua.framework.LuaFramework_Delegate)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_Delegate");
		obj.Function02();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
