/*
 * Exposes the ViewAnimation component to Lua scripts through LuaInterface. Register hands
 * LuaScriptMgr.RegisterLib a table of method callbacks and a table of field getter/setter pairs,
 * under the Lua name "ViewAnimation", with MonoBehaviour as the base type. Each callback reads its
 * arguments from the Lua stack, with the object in slot 1. It then calls the matching
 * ViewAnimation member and returns how many values it pushed back. Field setters take the new
 * value from slot 3.
 */
using System;
using LuaInterface;

public class ViewAnimationWrap
{
	public static void Register(IntPtr L)
	{
		// Maps Lua-visible names to callbacks. "New" points at a function that only raises an
		// error, and "__eq" gives Lua equality based on Unity object comparison.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Run", Run),
			new LuaMethod("SetAnimationType", SetAnimationType),
			new LuaMethod("RunWithCallback", RunWithCallback),
			new LuaMethod("New", _CreateViewAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter under the name scripts index, so reading and
		// writing the same name reach the same ViewAnimation field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("enumAnimType", get_enumAnimType, set_enumAnimType),
			new LuaField("isRunOnStart", get_isRunOnStart, set_isRunOnStart),
			new LuaField("v3StartPoint", get_v3StartPoint, set_v3StartPoint),
			new LuaField("v3EndPoint", get_v3EndPoint, set_v3EndPoint),
		};

		LuaScriptMgr.RegisterLib(L, "ViewAnimation", typeof(ViewAnimation), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateViewAnimation(IntPtr L)
	{
		// Raises a Lua error so that scripts calling New cannot create the component from Lua.
		LuaDLL.luaL_error(L, "ViewAnimation class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached Type that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(ViewAnimation);

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_enumAnimType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		
		ViewAnimation obj = (ViewAnimation)o;
		
		// A null object is reported in one of two ways. If slot 1 holds a table, the name is
		// reported as an unknown member; any other value, such as nil, is reported as indexing a
		// nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enumAnimType");
			else
				LuaDLL.luaL_error(L, "attempt to index enumAnimType on a nil value");
		}
		
		// Returning 1 tells Lua that one value, the field's current value, was pushed.
		LuaScriptMgr.Push(L, obj.enumAnimType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isRunOnStart(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isRunOnStart");
			else
				LuaDLL.luaL_error(L, "attempt to index isRunOnStart on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.isRunOnStart);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_v3StartPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name v3StartPoint");
			else
				LuaDLL.luaL_error(L, "attempt to index v3StartPoint on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.v3StartPoint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_v3EndPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name v3EndPoint");
			else
				LuaDLL.luaL_error(L, "attempt to index v3EndPoint on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.v3EndPoint);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_enumAnimType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enumAnimType");
			else
				LuaDLL.luaL_error(L, "attempt to index enumAnimType on a nil value");
		}
		
		// Converts the value in slot 3 to the nested Enum_AnimationType through GetNetObject
		// before assigning it, so the value must be convertible to that enum.
		obj.enumAnimType = (ViewAnimation.Enum_AnimationType)LuaScriptMgr.GetNetObject(L, 3, typeof(ViewAnimation.Enum_AnimationType));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isRunOnStart(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isRunOnStart");
			else
				LuaDLL.luaL_error(L, "attempt to index isRunOnStart on a nil value");
		}
		
		// Slot 3 holds the assigned value, since slots 1 and 2 are the object and the field name.
		obj.isRunOnStart = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_v3StartPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name v3StartPoint");
			else
				LuaDLL.luaL_error(L, "attempt to index v3StartPoint on a nil value");
		}
		
		// Reads slot 3 as a Vector3 and copies it into the field.
		obj.v3StartPoint = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_v3EndPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ViewAnimation obj = (ViewAnimation)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name v3EndPoint");
			else
				LuaDLL.luaL_error(L, "attempt to index v3EndPoint on a nil value");
		}
		
		obj.v3EndPoint = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Run(IntPtr L)
	{
		// Exactly one argument, the object itself, is allowed. GetUnityObjectSelf fetches it from
		// slot 1 as a ViewAnimation.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ViewAnimation obj = (ViewAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ViewAnimation");
		obj.Run();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAnimationType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ViewAnimation obj = (ViewAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ViewAnimation");
		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 2.7 becomes
		// animation type 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetAnimationType(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RunWithCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ViewAnimation obj = (ViewAnimation)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ViewAnimation");
		EventDelegate.Callback arg0 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		// A value in slot 2 that is not a Lua function is converted as a .NET object to
		// EventDelegate.Callback, for example a delegate pushed from C#.
		if (funcType2 != LuaTypes.LUA_TFUNCTION )
		{
			 arg0 = (EventDelegate.Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(EventDelegate.Callback));
		}
		else
		{
			 LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			 // Wraps the Lua function in a parameterless closure that calls it with no arguments.
			 // The closure holds func, so the function stays referenced for as long as the
			 // callback does.
			 arg0 = () =>
			 { 
				 func.Call();
			 };
		}

		obj.RunWithCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The `as` cast yields null for any value that is not a UnityEngine.Object. Unity's
		// overloaded == then compares, so two such values, or two destroyed objects, compare
		// equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		// Pushes the comparison result as a Lua boolean, which is the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
