/*
 * Exposes the controller component to Lua by registering a named library with its callable methods
 * and readable, writable fields. Each accessor takes the indexed object from stack slot 1, casts
 * it to the controller type, and reports a Lua error naming the member when the cast yields null.
 * Getters push one value and return 1, the count of results; setters read the new value from slot
 * 3 and return 0. The click setter turns a Lua function into a .NET delegate that calls back into
 * Lua each time the controller invokes it.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class dradevan_lua_framework_LuaFramework_ControllerWrap
{
	/// <summary>
	/// Every LuaField pairs a getter with a setter under one Lua-visible name, so adding a field
	/// takes two callbacks and an entry in this table.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetClickDelegate_Framework", SetClickDelegate_Framework),
			new LuaMethod("New", _Createyys_lua_framework_LuaFramework_Controller),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("paramInt", get_paramInt, set_paramInt),
			new LuaField("paramString", get_paramString, set_paramString),
			new LuaField("paramList", get_paramList, set_paramList),
			new LuaField("isPlaySound", get_isPlaySound, set_isPlaySound),
			new LuaField("isDifferentSound", get_isDifferentSound, set_isDifferentSound),
			new LuaField("strDifferentSoundName", get_strDifferentSoundName, set_strDifferentSoundName),
		};

		// Lua reaches the type under this dotted name; MonoBehaviour is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "dradevan.lua.framework.LuaFramework_Controller", typeof(dradevan.lua.framework.LuaFramework_Controller), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound to "New" and always raises a Lua error, so Lua cannot create this component itself;
	/// the return value only satisfies the LuaCSFunction signature.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _Createyys_lua_framework_LuaFramework_Controller(IntPtr L)
	{
		LuaDLL.luaL_error(L, "dradevan.lua.framework.LuaFramework_Controller class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Resolved once when the class is initialized and reused by every GetClassType call.
	/// </summary>
	static Type classType = typeof(dradevan.lua.framework.LuaFramework_Controller);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// A non-null object of another type makes the cast throw InvalidCastException instead of
	/// reaching the error branch. On null, the message depends on the value in slot 1: a Lua table
	/// means the member was looked up on a plain table, and anything else is reported as indexing
	/// nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_paramInt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name paramInt");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index paramInt on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.paramInt);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_paramString(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name paramString");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index paramString on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.paramString);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_paramList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name paramList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index paramList on a nil value");
			}
		}

		// Unlike the scalar fields, which use typed Push overloads, the list goes through
		// PushObject, the general object push.
		LuaScriptMgr.PushObject(L, obj.paramList);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isPlaySound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPlaySound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPlaySound on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isPlaySound);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isDifferentSound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDifferentSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDifferentSound on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isDifferentSound);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_strDifferentSoundName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strDifferentSoundName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strDifferentSoundName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.strDifferentSoundName);
		return 1;
	}

	/// <summary>
	/// Lua's assignment metamethod passes the object, the key and the new value, so the value sits
	/// at slot 3; 0 is returned because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_paramInt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name paramInt");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index paramInt on a nil value");
			}
		}

		// GetNumber yields a double and the int cast truncates toward zero, so 2.9 is stored as 2
		// and -2.9 as -2.
		obj.paramInt = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_paramString(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name paramString");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index paramString on a nil value");
			}
		}

		obj.paramString = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_paramList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name paramList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index paramList on a nil value");
			}
		}

		// The value in slot 3 is fetched as a .NET object of type List<string> and then cast to
		// that type.
		obj.paramList = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<string>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isPlaySound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPlaySound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPlaySound on a nil value");
			}
		}

		obj.isPlaySound = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isDifferentSound(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDifferentSound");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDifferentSound on a nil value");
			}
		}

		obj.isDifferentSound = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_strDifferentSoundName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strDifferentSoundName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strDifferentSoundName on a nil value");
			}
		}

		obj.strDifferentSoundName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Expects exactly two arguments: the controller itself and the callback. A value that is not a
	/// Lua function is taken as an existing .NET delegate; a Lua function is wrapped in a lambda
	/// instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetClickDelegate_Framework(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf is given the type name, which it can use when it reports a wrong self
		// argument.
		dradevan.lua.framework.LuaFramework_Controller obj = (dradevan.lua.framework.LuaFramework_Controller)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_Controller");
		dradevan.lua.framework.LuaFramework_Controller.Delegate_OnClick arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (dradevan.lua.framework.LuaFramework_Controller.Delegate_OnClick)LuaScriptMgr.GetNetObject(L, 2, typeof(dradevan.lua.framework.LuaFramework_Controller.Delegate_OnClick));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// The lambda captures func and the state pointer L. Each call saves the stack top,
			// pushes the three click arguments with the third going through PushObject, calls the
			// function with 3 arguments, then hands the saved top to EndPCall.
			arg0 = (param0,param1,param2) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				LuaScriptMgr.PushObject(L, param2);
				func.PCall(top, 3);
				func.EndPCall(top);
			};
		}

		obj.SetClickDelegate_Framework(arg0);
		return 0;
	}

	/// <summary>
	/// Serves as the __eq metamethod. The as casts turn any value that is not a UnityEngine.Object
	/// into null, and == then uses Unity's overloaded equality, under which a destroyed object
	/// compares equal to null. Two non-Unity values therefore both become null and compare as true.
	/// </summary>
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
