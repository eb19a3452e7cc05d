/*
 * Exposes one string field, luaFilePath, of a component to Lua, with no callable methods beyond
 * the standard three. The getter and setter locate the component in stack slot 1 and raise a Lua
 * error naming the field when it is missing, and "New" is blocked so Lua cannot create instances.
 */
using System;
using LuaInterface;

public class dradevan_lua_framework_LuaFramework_RunLuaFileWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _Createyys_lua_framework_LuaFramework_RunLuaFile),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("luaFilePath", get_luaFilePath, set_luaFilePath),
		};

		// MonoBehaviour is passed as the base type, as in the other wrappers.
		LuaScriptMgr.RegisterLib(L, "dradevan.lua.framework.LuaFramework_RunLuaFile", typeof(dradevan.lua.framework.LuaFramework_RunLuaFile), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Createyys_lua_framework_LuaFramework_RunLuaFile(IntPtr L)
	{
		LuaDLL.luaL_error(L, "dradevan.lua.framework.LuaFramework_RunLuaFile class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(dradevan.lua.framework.LuaFramework_RunLuaFile);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_luaFilePath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_RunLuaFile obj = (dradevan.lua.framework.LuaFramework_RunLuaFile)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaFilePath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaFilePath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.luaFilePath);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_luaFilePath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_RunLuaFile obj = (dradevan.lua.framework.LuaFramework_RunLuaFile)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaFilePath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaFilePath on a nil value");
			}
		}

		obj.luaFilePath = LuaScriptMgr.GetString(L, 3);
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
