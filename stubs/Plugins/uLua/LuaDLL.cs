// Stands in for uLua's LuaDLL (the Lua C API as the generated wraps call it), LuaTypes, the attributes the wraps
// and DelegateFactory carry, LuaStringBuffer and Debugger; the calls go to KeraLua (Lua 5.4).
using System;
using UnityEngine;

namespace LuaInterface
{
	/// <summary>Lua value types, with the codes of lua_type.</summary>
	public enum LuaTypes
	{
		LUA_TNONE = -1,
		LUA_TNIL = 0,
		LUA_TBOOLEAN = 1,
		LUA_TLIGHTUSERDATA = 2,
		LUA_TNUMBER = 3,
		LUA_TSTRING = 4,
		LUA_TTABLE = 5,
		LUA_TFUNCTION = 6,
		LUA_TUSERDATA = 7,
		LUA_TTHREAD = 8,
	}

	/// <summary>
	/// A Lua error raised from C#. The trampoline every registered C# function runs in catches it and hands the
	/// message back to Lua, which raises the error there, so no Lua error jumps over a managed frame.
	/// </summary>
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message) { }
	}

	/// <summary>The few Lua C API calls the wraps make.</summary>
	public static class LuaDLL
	{
		/// <summary>Raises a Lua error with the message: it does not return.</summary>
		public static int luaL_error(IntPtr L, string message)
		{
			throw new LuaException(message);
		}

		public static LuaTypes lua_type(IntPtr L, int index)
		{
			return (LuaTypes)(int)LuaScriptMgr.GetLua(L).Type(index);
		}

		public static int lua_gettop(IntPtr L)
		{
			return LuaScriptMgr.GetLua(L).GetTop();
		}

		public static double lua_tonumber(IntPtr L, int index)
		{
			return LuaScriptMgr.GetLua(L).ToNumber(index);
		}

		public static bool lua_toboolean(IntPtr L, int index)
		{
			return LuaScriptMgr.GetLua(L).ToBoolean(index);
		}
	}

	/// <summary>Marks a method that native code calls back (only a marker here).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type) { }
	}

	/// <summary>A protobuf byte buffer passed through Lua; nothing uses its members.</summary>
	public class LuaStringBuffer
	{
	}
}

/// <summary>Marks a member the wrap generator leaves out of Lua (only a marker here).</summary>
[AttributeUsage(AttributeTargets.All)]
public class NoToLuaAttribute : Attribute
{
}

/// <summary>uLua's logger.</summary>
public static class Debugger
{
	public static void LogError(string format, params object[] args)
	{
		Debug.LogError(args == null || args.Length == 0 ? format : string.Format(format, args));
	}
}
