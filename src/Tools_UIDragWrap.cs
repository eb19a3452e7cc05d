/*
 * Exposes the Tools_UIDrag component to Lua as "Tools_UIDrag", with MonoBehaviour as its base
 * type. Scripts can set its two callbacks, get its type and compare instances, but cannot create
 * it with New.
 */
using System;
using LuaInterface;

public class Tools_UIDragWrap
{
	public Tools_UIDragWrap()
	{
	}
	
	static System.Type classType = typeof(Tools_UIDrag);
	
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("SetAction", SetAction),
			new LuaMethod("New", _CreateTools_UIDrag),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		
		LuaField[] fields = new LuaField[] {
		};

        

        LuaScriptMgr.RegisterLib(L, "Tools_UIDrag", typeof(Tools_UIDrag), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTools_UIDrag(IntPtr L)
	{
		// There is no Lua constructor, so every call to New raises a Lua error.
		LuaDLL.luaL_error(L, "Tools_UIDrag class does not have a constructor function");
		return 0;
	}
	
	/// <summary>
	/// Push the type onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Self is read as a Unity object, unlike the plain .NET objects used by Tools_LoadingGame.
		Tools_UIDrag obj = (Tools_UIDrag)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Tools_UIDrag");
		System.Action doubleClick = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// Each callback may be a Lua function or a value that GetNetObject converts to
		// System.Action.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			doubleClick = (System.Action)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The Lua function is wrapped in a closure that calls it with no arguments and ignores
			// its results.
			doubleClick = () => { func.Call(); };
		}

		System.Action pressAction = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			pressAction = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			pressAction = () => { func.Call(); };
		}

		obj.SetAction(doubleClick, pressAction);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both values are compared through UnityEngine.Object's == operator; anything that is not
		// a UnityEngine.Object becomes null, so two such values compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
