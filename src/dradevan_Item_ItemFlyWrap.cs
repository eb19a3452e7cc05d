/*
 * Exposes the ItemFly MonoBehaviour to Lua. Register needs to run against a Lua state before
 * scripts can use the type: it hands LuaScriptMgr a table of method callbacks and a table of
 * getter and setter pairs, keyed by the names Lua sees. Each callback then runs when Lua calls a
 * method or reads or writes a field. It pulls its receiver and arguments off the Lua stack by slot
 * number, forwards them to the ItemFly instance or its static member, and returns how many values
 * it pushed back.
 */
using System;

using LuaInterface;

/// <summary>
/// Binds dradevan.Item.ItemFly to Lua. Each callback reads its arguments off the Lua stack and returns
/// how many values it pushed back.
/// </summary>
public class dradevan_Item_ItemFlyWrap
{
	/// <summary>
	/// Type object handed back to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(dradevan.Item.ItemFly);

	public static void Register(System.IntPtr L)
	{
		// Maps each Lua-visible name to its callback. "New" points at a callback that only raises
		// an error, and "__eq" gives Lua an equality test between two wrapped objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Set", Set),
			new LuaMethod("Run", Run),
			new LuaMethod("New", _Createyys_Item_ItemFly),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter. isMove passes null as its setter, so Lua gets
		// no write path for that member.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("flyType", get_flyType, set_flyType),
			new LuaField("fPrimaryMoveSpeed", get_fPrimaryMoveSpeed, set_fPrimaryMoveSpeed),
			new LuaField("fAcceleration", get_fAcceleration, set_fAcceleration),
			new LuaField("fFlyStepDelta", get_fFlyStepDelta, set_fFlyStepDelta),
			new LuaField("isUseCustomStep", get_isUseCustomStep, set_isUseCustomStep),
			new LuaField("fCustomStep", get_fCustomStep, set_fCustomStep),
			new LuaField("fOffset_Min", get_fOffset_Min, set_fOffset_Min),
			new LuaField("fOffset_Max", get_fOffset_Max, set_fOffset_Max),
			new LuaField("isMove", get_isMove, null),
		};

		// Registers both tables under the full dotted name, with MonoBehaviour passed as the base
		// type.
		LuaScriptMgr.RegisterLib(L, "dradevan.Item.ItemFly", typeof(dradevan.Item.ItemFly), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createyys_Item_ItemFly(System.IntPtr L)
	{
		// Every New call from Lua ends here with an error, so this binding offers Lua scripts no
		// way to construct an ItemFly.
		LuaDLL.luaL_error(L, "dradevan.Item.ItemFly class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes one value, the cached Type, so the callback returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_flyType(System.IntPtr L)
	{
		// Slot 1 holds the receiver. The direct cast throws InvalidCastException if slot 1 maps to
		// an object of another type, so only a null result reaches the check below.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			// The Lua type of slot 1 picks the message. A table means a Lua-side table that lacks
			// this key; anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyType on a nil value");
			}
		}

		// Pushes the enum value onto the stack; returning 1 tells Lua one result is waiting.
		LuaScriptMgr.Push(L, target.flyType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fPrimaryMoveSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fPrimaryMoveSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fPrimaryMoveSpeed on a nil value");
			}
		}

		// Same receiver check as get_flyType; the float field goes back to Lua as a number.
		LuaScriptMgr.Push(L, target.fPrimaryMoveSpeed);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fAcceleration(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fAcceleration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fAcceleration on a nil value");
			}
		}

		LuaScriptMgr.Push(L, target.fAcceleration);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fFlyStepDelta(System.IntPtr L)
	{
		// fFlyStepDelta is static, so slot 1 is never read and no receiver check applies. The
		// value comes from the class and is the same whichever object Lua indexed.
		LuaScriptMgr.Push(L, dradevan.Item.ItemFly.fFlyStepDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isUseCustomStep(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isUseCustomStep");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isUseCustomStep on a nil value");
			}
		}

		LuaScriptMgr.Push(L, target.isUseCustomStep);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fCustomStep(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fCustomStep");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fCustomStep on a nil value");
			}
		}

		// Reads the instance field as it stands, whether or not isUseCustomStep is set; the two
		// are exposed independently.
		LuaScriptMgr.Push(L, target.fCustomStep);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fOffset_Min(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fOffset_Min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fOffset_Min on a nil value");
			}
		}

		LuaScriptMgr.Push(L, target.fOffset_Min);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fOffset_Max(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fOffset_Max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fOffset_Max on a nil value");
			}
		}

		LuaScriptMgr.Push(L, target.fOffset_Max);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isMove on a nil value");
			}
		}

		// isMove is readable only through this getter, since the field table gives it no setter.
		LuaScriptMgr.Push(L, target.isMove);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_flyType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name flyType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index flyType on a nil value");
			}
		}

		// The new value sits in slot 3, and slot 2 is not read. GetNetObject converts the Lua
		// value to the enum type, and the cast unboxes it.
		target.flyType = (dradevan.Item.Enum_ItemFlyType)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemFlyType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fPrimaryMoveSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fPrimaryMoveSpeed");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fPrimaryMoveSpeed on a nil value");
			}
		}

		// GetNumber returns a double that is narrowed to float, so a value like 0.1 is stored as
		// the nearest float.
		target.fPrimaryMoveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fAcceleration(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fAcceleration");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fAcceleration on a nil value");
			}
		}

		target.fAcceleration = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fFlyStepDelta(System.IntPtr L)
	{
		// Writes the class-wide static, so one assignment from Lua changes it for every ItemFly.
		// As in the getter, slot 1 is ignored.
		dradevan.Item.ItemFly.fFlyStepDelta = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isUseCustomStep(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isUseCustomStep");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isUseCustomStep on a nil value");
			}
		}

		// GetBoolean converts slot 3 to a C# bool before it is stored.
		target.isUseCustomStep = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fCustomStep(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fCustomStep");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fCustomStep on a nil value");
			}
		}

		target.fCustomStep = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fOffset_Min(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fOffset_Min");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fOffset_Min on a nil value");
			}
		}

		// fOffset_Min and fOffset_Max are written separately, and nothing here checks their order
		// against each other.
		target.fOffset_Min = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fOffset_Max(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemFly target = (dradevan.Item.ItemFly)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fOffset_Max");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fOffset_Max on a nil value");
			}
		}

		target.fOffset_Max = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Set(System.IntPtr L)
	{
		// Picks the overload by stack size alone, with the receiver counted. A size of 2 selects
		// Set(int), and 3 selects Set(Enum_ItemFlyType, ItemNode).
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			dradevan.Item.ItemFly obj = (dradevan.Item.ItemFly)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemFly");
			// The cast truncates toward zero: 2.9 becomes 2 and -2.9 becomes -2.
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.Set(arg0);
			return 0;
		}
		else if (count == 3)
		{
			dradevan.Item.ItemFly obj = (dradevan.Item.ItemFly)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemFly");
			dradevan.Item.Enum_ItemFlyType arg0 = (dradevan.Item.Enum_ItemFlyType)LuaScriptMgr.GetNetObject(L, 2, typeof(dradevan.Item.Enum_ItemFlyType));
			// Slot 3 is fetched as an ItemNode Unity object and passed with the enum from slot 2.
			dradevan.Item.ItemNode arg1 = (dradevan.Item.ItemNode)(object)LuaScriptMgr.GetUnityObject(L, 3, typeof(dradevan.Item.ItemNode));
			obj.Set(arg0,arg1);
			return 0;
		}
		else
		{
			// Any other count, such as a call with only the receiver, raises a Lua error instead
			// of guessing an overload.
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Item.ItemFly.Set");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Run(System.IntPtr L)
	{
		// Run accepts exactly one stack value, the receiver, so extra arguments fail the count
		// check before the call.
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemFly obj = (dradevan.Item.ItemFly)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemFly");
		obj.Run();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any argument that is not a UnityEngine.Object into null, so two such
		// arguments compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded == operator, under which a destroyed object also
		// compares equal to null.
		bool o = obj1 == obj2;
		// The comparison result is pushed as a Lua boolean, one return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
