/*
 * Exposes the ProgressBarInfo class to Lua scripts through LuaInterface. Register builds a table
 * of method callbacks and a table of field accessors, then hands both to LuaScriptMgr.RegisterLib
 * under the Lua name "dradevan.Tools.ProgressBarInfo". Each callback reads its arguments from the
 * Lua stack, with the target object in slot 1, calls the matching C# member, and returns how many
 * values it pushed back to Lua. Field setters read the new value from slot 3. The only state the
 * callbacks share is the cached classType.
 */
using System;
using LuaInterface;
using dradevan.Tools;

public class dradevan_Tools_ProgressBarInfoWrap
{
	public static void Register(IntPtr L)
	{
		// Lua-visible method names mapped to their callbacks; "New" is routed to the constructor
		// wrapper rather than a member of the same name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("ShowHide", ShowHide),
			new LuaMethod("SetValue", SetValue),
			new LuaMethod("SetValue_Directly", SetValue_Directly),
			new LuaMethod("NextStep", NextStep),
			new LuaMethod("New", _Createyys_Tools_ProgressBarInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The three attr* fields register null in place of a setter, so only a getter is provided
		// for them, while sliderProgressBar and action_OnFinish get both.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sliderProgressBar", get_sliderProgressBar, set_sliderProgressBar),
			new LuaField("action_OnFinish", get_action_OnFinish, set_action_OnFinish),
			new LuaField("attrPercent", get_attrPercent, null),
			new LuaField("attrPercentValue", get_attrPercentValue, null),
			new LuaField("attrNumInfo", get_attrNumInfo, null),
		};

		// System.Object is passed as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.ProgressBarInfo", typeof(ProgressBarInfo), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_Tools_ProgressBarInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments at all. For example, ProgressBarInfo.New() pushes a fresh
		// instance and returns 1, while ProgressBarInfo.New(5) takes the error branch.
		if (count == 0)
		{
			ProgressBarInfo obj = new ProgressBarInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.ProgressBarInfo.New");
		}

		// luaL_error raises a Lua error instead of returning normally, so this return only gives
		// the method a path that ends with a value.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pushed as-is by GetClassType, so every call hands Lua the same Type object.
	/// </summary>
	static System.Type classType = typeof(ProgressBarInfo);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sliderProgressBar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		// A null object yields one of two messages. A Lua table in slot 1 is reported as an
		// unknown member, and anything else, such as nil, is reported as indexing a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name sliderProgressBar");
			else
				LuaDLL.luaL_error(L, "attempt to index sliderProgressBar on a nil value");
		}

		LuaScriptMgr.Push(L, obj.sliderProgressBar);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name action_OnFinish");
			else
				LuaDLL.luaL_error(L, "attempt to index action_OnFinish on a nil value");
		}

		LuaScriptMgr.Push(L, obj.action_OnFinish);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrPercent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name attrPercent");
			else
				LuaDLL.luaL_error(L, "attempt to index attrPercent on a nil value");
		}

		LuaScriptMgr.Push(L, obj.attrPercent);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrPercentValue(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name attrPercentValue");
			else
				LuaDLL.luaL_error(L, "attempt to index attrPercentValue on a nil value");
		}

		LuaScriptMgr.Push(L, obj.attrPercentValue);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrNumInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name attrNumInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index attrNumInfo on a nil value");
		}

		LuaScriptMgr.Push(L, obj.attrNumInfo);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sliderProgressBar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name sliderProgressBar");
			else
				LuaDLL.luaL_error(L, "attempt to index sliderProgressBar on a nil value");
		}

		// The new slider is read from slot 3 as a Unity object of type UISlider.
		obj.sliderProgressBar = (UISlider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISlider));

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name action_OnFinish");
			else
				LuaDLL.luaL_error(L, "attempt to index action_OnFinish on a nil value");
		}

		// The value to assign can be either a Lua function or an existing .NET System.Action. Only
		// a value of Lua function type takes the wrapping branch.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnFinish = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure captures the LuaFunction reference and calls it with no arguments each
			// time the action is invoked.
			obj.action_OnFinish = () =>
			{
				func.Call();
			};
		}
	
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowHide(IntPtr L)
	{
		// Exactly two stack values are required: the object and the boolean.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ProgressBarInfo obj = (ProgressBarInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.Tools.ProgressBarInfo");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowHide(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetValue(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload is chosen by stack size. Two values call SetValue(int), and three values
		// call SetValue(int, int). Any other count raises an error.
		if (count == 2)
		{
			ProgressBarInfo obj = (ProgressBarInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.Tools.ProgressBarInfo");
			// Lua numbers are truncated by the int cast, so passing 2.9 gives SetValue(2).
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.SetValue(arg0);
			return 0;
		}
		else if (count == 3)
		{
			ProgressBarInfo obj = (ProgressBarInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.Tools.ProgressBarInfo");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.SetValue(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.ProgressBarInfo.SetValue");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetValue_Directly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ProgressBarInfo obj = (ProgressBarInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.Tools.ProgressBarInfo");
		// Unlike SetValue, this keeps the fraction, narrowing the Lua number to float. For
		// example, 0.75 stays 0.75.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetValue_Directly(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NextStep(IntPtr L)
	{
		// NextStep takes only the object itself, so a call with any extra argument fails this
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ProgressBarInfo obj = (ProgressBarInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.Tools.ProgressBarInfo");
		obj.NextStep();
		return 0;
	}
}
