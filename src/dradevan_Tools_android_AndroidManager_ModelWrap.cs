/*
 * Lets Lua scripts create dradevan.Tools.android.AndroidManager_Model objects and read or write
 * their fields. Register must run on a Lua state before scripts can use the class; it installs the
 * callbacks below under the model's full dotted name. Every getter and setter is a static callback
 * that receives only the state pointer. Each one finds the target object in stack slot 1 and
 * raises a Lua error when no object comes back. A getter then pushes the field's current value as
 * one result, and a setter stores the value from slot 3 and returns none. The wrapper keeps no
 * state between calls except the cached type object and, when a Lua function is assigned to
 * action_PayCallback, the closure that holds that function and the state pointer.
 */
using LuaInterface;

/// <summary>
/// Exposes dradevan.Tools.android.AndroidManager_Model to Lua as a class with a no-argument
/// constructor, its type object, and sixteen read/write fields. Each field maps to one getter and
/// one setter below.
/// </summary>
public class dradevan_Tools_android_AndroidManager_ModelWrap
{
	/// <summary>
	/// The two arrays built here are handed to RegisterLib together at the end, so a callback left
	/// out of either array cannot be reached from Lua even though its method exists.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Methods reachable on the class table: New builds an instance and GetClassType returns
		// the cached System.Type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _Createyys_Tools_android_AndroidManager_Model),
			new LuaMethod("GetClassType", GetClassType),

		};

		// Each entry pairs the name scripts index with its getter and setter, so renaming a field
		// on the model needs a change to this string as well as to both callbacks and their error
		// messages.
		LuaField[] fields = new LuaField[]
		{
		    new LuaField("isOpenPay_MM", get_isOpenPay_MM, set_isOpenPay_MM),
			new LuaField("isOpenPay_YXJD", get_isOpenPay_YXJD, set_isOpenPay_YXJD),
			new LuaField("isOpenPay_WoStore", get_isOpenPay_WoStore, set_isOpenPay_WoStore),
			new LuaField("isOpenPay_LoveGame", get_isOpenPay_LoveGame, set_isOpenPay_LoveGame),
			new LuaField("isNoPay", get_isNoPay, set_isNoPay),
			new LuaField("action_PayCallback", get_action_PayCallback, set_action_PayCallback),
			new LuaField("table_Params", get_table_Params, set_table_Params),
			new LuaField("strPriceKey", get_strPriceKey, set_strPriceKey),
			new LuaField("isPayByYouXiJiDi", get_isPayByYouXiJiDi, set_isPayByYouXiJiDi),
			new LuaField("sg_strPackageType", get_sg_strPackageType, set_sg_strPackageType),
			new LuaField("sg_iPackageType", get_sg_iPackageType, set_sg_iPackageType),
			new LuaField("sg_strPayType", get_sg_strPayType, set_sg_strPayType),
			new LuaField("sg_enumPayChannel", get_sg_enumPayChannel, set_sg_enumPayChannel),
			new LuaField("sg_strQianMing", get_sg_strQianMing, set_sg_strQianMing),
			new LuaField("sg_isPausePay", get_sg_isPausePay, set_sg_isPausePay),
			new LuaField("sg_iPushType", get_sg_iPushType, set_sg_iPushType),
		};

		// Registers the class under the full dotted name with object as the base type, and makes
		// the regs and fields arrays its methods and fields.
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.android.AndroidManager_Model", typeof(dradevan.Tools.android.AndroidManager_Model), regs, fields, typeof(object));
	}

	/// <summary>
	/// Set once when the wrapper class is initialized and reused by GetClassType, so every call
	/// pushes the same Type instance.
	/// </summary>
	static System.Type classType = typeof(dradevan.Tools.android.AndroidManager_Model);

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as one that native code calls
	/// back through the LuaCSFunction delegate type, as with every callback in this class.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_Tools_android_AndroidManager_Model(System.IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which at entry is the argument
		// count: Model.New() gives 0 and Model.New(5) gives 1.
		int count = LuaDLL.lua_gettop(L);

		// Only the no-argument form is accepted; calling with method syntax, as in Model:New(),
		// passes the class table as an argument, which makes count 1 and takes the error branch.
		if (count == 0)
		{
			dradevan.Tools.android.AndroidManager_Model obj = new dradevan.Tools.android.AndroidManager_Model();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that the one value just pushed, the new object, is the result
			// of the call.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error and does not return normally, but the C# compiler
			// still needs the return statement that follows.
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.android.AndroidManager_Model.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type rather than an instance and reads no arguments.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenPay_MM(System.IntPtr L)
	{
		// Slot 1 holds the object being indexed; GetLuaObject maps it back to its C# object, and a
		// null result means there is no model to read from.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A plain cast, so a non-null object of another type throws InvalidCastException here
		// instead of reaching the Lua error branch.
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		// The null branch only chooses the message: a table in slot 1 gets "unknown member name",
		// and any other type, nil included, gets the "nil value" text.
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_MM");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_MM on a nil value");
			}
		}
		// Reached only with a non-null obj, because luaL_error in either branch raises a Lua error
		// instead of returning.
		LuaScriptMgr.Push(L, obj.isOpenPay_MM);
		// One result goes back to Lua: the field's current value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenPay_YXJD(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_YXJD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_YXJD on a nil value");
			}
		}
		// The field is read from the object on every call, so a write made later from C# or from
		// Lua shows up on the next read.
		LuaScriptMgr.Push(L, obj.isOpenPay_YXJD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenPay_WoStore(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_WoStore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_WoStore on a nil value");
			}
		}
		// Pushed as a Lua boolean; the wrapper caches nothing between reads.
		LuaScriptMgr.Push(L, obj.isOpenPay_WoStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenPay_LoveGame(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_LoveGame");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_LoveGame on a nil value");
			}
		}
		// The member name in both error messages is the same string that Register uses for this
		// field.
		LuaScriptMgr.Push(L, obj.isOpenPay_LoveGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isNoPay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNoPay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNoPay on a nil value");
			}
		}
		// Returns whatever isNoPay holds now, whether set_isNoPay or C# code stored it.
		LuaScriptMgr.Push(L, obj.isNoPay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_PayCallback(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_PayCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_PayCallback on a nil value");
			}
		}
		// The stored delegate itself is pushed, so after a Lua function was assigned, Lua gets
		// back the C# lambda that set_action_PayCallback built and not the original function.
		LuaScriptMgr.Push(L, obj.action_PayCallback);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_table_Params(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name table_Params");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index table_Params on a nil value");
			}
		}
		// Goes through PushVarObject instead of a typed Push overload, matching the GetVarObject
		// call in set_table_Params, so the value takes the same object-typed path in both
		// directions.
		LuaScriptMgr.PushVarObject(L, obj.table_Params);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strPriceKey(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strPriceKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strPriceKey on a nil value");
			}
		}
		// Pushes the string as stored, so text written through set_strPriceKey comes back
		// unchanged.
		LuaScriptMgr.Push(L, obj.strPriceKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isPayByYouXiJiDi(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPayByYouXiJiDi");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPayByYouXiJiDi on a nil value");
			}
		}
		// This boolean field is pushed the same way as the others, behind the same guard.
		LuaScriptMgr.Push(L, obj.isPayByYouXiJiDi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_strPackageType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_strPackageType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_strPackageType on a nil value");
			}
		}
		// String field, pushed as stored.
		LuaScriptMgr.Push(L, obj.sg_strPackageType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_iPackageType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_iPackageType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_iPackageType on a nil value");
			}
		}
		// Pushed as a Lua number; set_sg_iPackageType truncates to int on write, so a script that
		// assigned 2.5 reads back 2.
		LuaScriptMgr.Push(L, obj.sg_iPackageType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_strPayType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_strPayType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_strPayType on a nil value");
			}
		}
		// String field, read as last stored by set_sg_strPayType or by C# code.
		LuaScriptMgr.Push(L, obj.sg_strPayType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_enumPayChannel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_enumPayChannel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_enumPayChannel on a nil value");
			}
		}
		// The Push overload is chosen at compile time from the field's type; set_sg_enumPayChannel
		// expects the same enum type back.
		LuaScriptMgr.Push(L, obj.sg_enumPayChannel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_strQianMing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_strQianMing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_strQianMing on a nil value");
			}
		}
		// String field, pushed as stored.
		LuaScriptMgr.Push(L, obj.sg_strQianMing);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_isPausePay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_isPausePay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_isPausePay on a nil value");
			}
		}
		// Boolean field, pushed as stored.
		LuaScriptMgr.Push(L, obj.sg_isPausePay);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sg_iPushType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_iPushType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_iPushType on a nil value");
			}
		}
		// Integer field, pushed as a Lua number.
		LuaScriptMgr.Push(L, obj.sg_iPushType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenPay_MM(System.IntPtr L)
	{
		// Setters use the same slot-1 lookup and null guard as the getters, so assigning on nil or
		// on a plain table fails before anything is written.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_MM");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_MM on a nil value");
			}
		}
		// The new value is read from slot 3 as a bool, and slot 2 is not read. Returning 0 means
		// the assignment gives Lua no results.
		obj.isOpenPay_MM = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenPay_YXJD(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_YXJD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_YXJD on a nil value");
			}
		}
		// Reads slot 3 as a bool and stores it, with no results returned.
		obj.isOpenPay_YXJD = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenPay_WoStore(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_WoStore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_WoStore on a nil value");
			}
		}
		// Reads slot 3 as a bool and stores it.
		obj.isOpenPay_WoStore = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenPay_LoveGame(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isOpenPay_LoveGame");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isOpenPay_LoveGame on a nil value");
			}
		}
		// Reads slot 3 as a bool and stores it.
		obj.isOpenPay_LoveGame = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isNoPay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNoPay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNoPay on a nil value");
			}
		}
		// Reads slot 3 as a bool and stores it.
		obj.isNoPay = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_PayCallback(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_PayCallback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_PayCallback on a nil value");
			}
		}
        // The value's Lua type picks the path: a Lua function is wrapped in a C# lambda, and any
        // other value is fetched as an existing .NET delegate object.
        LuaTypes lt = LuaDLL.lua_type(L, 3);

        if (lt != LuaTypes.LUA_TFUNCTION)
        {
            // GetNetObject fetches slot 3 as an Action<object, Enum_PayResult>, which covers a
            // delegate created on the C# side and passed into Lua.
            obj.action_PayCallback = (System.Action<object, Enum_PayResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<object, Enum_PayResult>));
        }
        else
        {
            // The lambda below captures func, so the Lua function reference is held for as long as
            // the delegate stays in action_PayCallback.
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The lambda also captures L from this setter call, so every later invocation pushes
            // onto and calls through that same Lua state.
            obj.action_PayCallback = (param0, param1) =>
            {
                        // BeginPCall returns the stack top recorded before the call, and that same
                        // top is passed to PCall and EndPCall.
                        int top = func.BeginPCall();
                        // param0 is object-typed and goes through PushVarObject, while param1 goes
                        // through the typed Push. These two pushes match the argument count of 2
                        // given to PCall.
                        LuaScriptMgr.PushVarObject(L, param0);
                        LuaScriptMgr.Push(L, param1);
                        // Calls the Lua function with the two pushed values as arguments, param0
                        // first and param1 second.
                        func.PCall(top, 2);
                        // Closes the call at the recorded top; the lambda reads no return values
                        // from the Lua function.
                        func.EndPCall(top);
                        };
        }
		// The assignment returns nothing to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_table_Params(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name table_Params");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index table_Params on a nil value");
			}
		}
		// Reads slot 3 through the object-typed GetVarObject, the counterpart of PushVarObject in
		// get_table_Params.
		obj.table_Params = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_strPriceKey(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name strPriceKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index strPriceKey on a nil value");
			}
		}
		// Reads slot 3 as a string and stores it.
		obj.strPriceKey = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isPayByYouXiJiDi(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isPayByYouXiJiDi");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isPayByYouXiJiDi on a nil value");
			}
		}
		// Reads slot 3 as a bool and stores it.
		obj.isPayByYouXiJiDi = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_strPackageType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_strPackageType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_strPackageType on a nil value");
			}
		}
		// Reads slot 3 as a string and stores it.
		obj.sg_strPackageType = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_iPackageType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_iPackageType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_iPackageType on a nil value");
			}
		}
		// The number from GetNumber is cast to int, which drops the fraction toward zero: 7.9
		// becomes 7 and -2.5 becomes -2.
		obj.sg_iPackageType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_strPayType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_strPayType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_strPayType on a nil value");
			}
		}
		// Reads slot 3 as a string and stores it.
		obj.sg_strPayType = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_enumPayChannel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_enumPayChannel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_enumPayChannel on a nil value");
			}
		}
		// GetNetObject returns the enum boxed as object. The (int) cast unboxes it, which works
		// only when the enum's underlying type is int, and the outer cast turns the int back into
		// Enum_PayChannel_SG.
		obj.sg_enumPayChannel = (dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_strQianMing(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_strQianMing");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_strQianMing on a nil value");
			}
		}
		// Reads slot 3 as a string and stores it.
		obj.sg_strQianMing = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_isPausePay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_isPausePay");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_isPausePay on a nil value");
			}
		}
		// Reads slot 3 as a bool and stores it.
		obj.sg_isPausePay = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sg_iPushType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager_Model obj = (dradevan.Tools.android.AndroidManager_Model)o;
		if (obj == null)
		{
            LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sg_iPushType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sg_iPushType on a nil value");
			}
		}
		// Uses the same truncating conversion as set_sg_iPackageType, so a script that assigns 1.5
		// stores 1.
		obj.sg_iPushType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
