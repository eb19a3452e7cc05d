/*
 * Connects the C# AndroidManager component to Lua. Register builds a table of named method
 * callbacks and a table of field accessors, then hands both to LuaScriptMgr.RegisterLib under the
 * full dotted type name, with MonoBehaviour as the base type. Every callback reads its inputs from
 * the Lua stack at L, converts them to C# values, calls the matching AndroidManager member, pushes
 * any result and returns how many values it pushed. Instance members expect the component itself
 * at stack index 1 and their arguments from index 2, while static members start their arguments at
 * index 1. Lua functions passed where C# expects a delegate are wrapped in lambdas that call back
 * into Lua later. Register has to run on a Lua state before any script can reach these names.
 */
using System;
using LuaInterface;

/// <summary>
/// Generated binding that exposes dradevan.Tools.android.AndroidManager to Lua. Each static int
/// method below follows the Lua C-function convention: it reads arguments from the Lua stack at L
/// and returns the number of values it pushed back.
/// </summary>
public class dradevan_Tools_android_AndroidManagerWrap
{
	public dradevan_Tools_android_AndroidManagerWrap()
	{
	}

	/// <summary>
	/// Held in a static field and pushed as the single result of GetClassType.
	/// </summary>
	static Type classType = typeof(dradevan.Tools.android.AndroidManager);

	/// <summary>
	/// Builds the method and field tables and registers them in one step. A member that
	/// AndroidManager declares but that is missing from these arrays cannot be reached from Lua.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback. Most names match the C# member,
		// with three exceptions: ReceiveData_SongGe and ReceiveData_SongGe_PushType forward to C#
		// methods with other names, New maps to a function that only raises an error, and __eq is
		// the metamethod Lua uses when it compares two of these objects with ==.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitYouXiJiDi", InitYouXiJiDi),
			new LuaMethod("Billing", Billing),
			new LuaMethod("YXJD_Exit", YXJD_Exit),
			new LuaMethod("YXJD_ExitResult", YXJD_ExitResult),
			new LuaMethod("SetQuality", SetQuality),
			new LuaMethod("SetOperator_Only", SetOperator_Only),
			new LuaMethod("SetOperator", SetOperator),
			new LuaMethod("Pay_Lua", Pay_Lua),
			new LuaMethod("Pay_ChannelSDK_360", Pay_ChannelSDK_360),
			new LuaMethod("PaySuccess", PaySuccess),
			new LuaMethod("ShowMessage1", ShowMessage1),
			new LuaMethod("PayError", PayError),
			new LuaMethod("DestroyGame", DestroyGame),
			new LuaMethod("MoreGame", MoreGame),
			new LuaMethod("QuitGame_SDK", QuitGame_SDK),
			new LuaMethod("Call_KeFu", Call_KeFu),
			new LuaMethod("GetSimType_SDK_SG", GetSimType_SDK_SG),
			new LuaMethod("Pause_SDK", Pause_SDK),
			new LuaMethod("Callback_ShowGameQuit", Callback_ShowGameQuit),
			new LuaMethod("CallSDK_Quit2_YXJD", CallSDK_Quit2_YXJD),
			new LuaMethod("DoQuitGame", DoQuitGame),
			new LuaMethod("CancelQuitGame", CancelQuitGame),
			new LuaMethod("IsNeetCallChannelQuit", IsNeetCallChannelQuit),
			new LuaMethod("IsBaiDu", IsBaiDu),
			new LuaMethod("GetOrderIDAndAdd", GetOrderIDAndAdd),
			new LuaMethod("ReceiveData_SongGe_PushType", ReceiveData_SongGe_PushType),
			new LuaMethod("ReceiveData_SongGe", ReceiveData_SongGe),
			new LuaMethod("Toast", Toast),
			new LuaMethod("Toast_ShowChannel", Toast_ShowChannel),
			new LuaMethod("CallJava", CallJava),
			new LuaMethod("DebugTools_ChangePayChannel", DebugTools_ChangePayChannel),
			new LuaMethod("DebugTools_ChangeState_SGSDK", DebugTools_ChangeState_SGSDK),
			new LuaMethod("GetOrderID", GetOrderID),
			new LuaMethod("New", _Createyys_Tools_android_AndroidManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry names a getter and a setter. A null setter leaves the field read-only from
		// Lua, as for instance, attrChannelName, attrShowGameQuit and attrHaveMoreGame. The
		// getters push by field type: PushObject for model and jo, PushArray for the enum array,
		// and Push for the rest.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("model", get_model, set_model),
			new LuaField("label", get_label, set_label),
			new LuaField("arrEnumPayChannel", get_arrEnumPayChannel, set_arrEnumPayChannel),
			new LuaField("enumSimType", get_enumSimType, set_enumSimType),
			new LuaField("enumChannel", get_enumChannel, set_enumChannel),
			new LuaField("enumChannel_sg", get_enumChannel_sg, set_enumChannel_sg),
			new LuaField("jo", get_jo, set_jo),
			new LuaField("instance", get_instance, null),
			new LuaField("attrChannelName", get_attrChannelName, null),
			new LuaField("attrShowGameQuit", get_attrShowGameQuit, null),
			new LuaField("attrHaveMoreGame", get_attrHaveMoreGame, null),
		};

		// Registers under the dotted full name, so Lua scripts reach every member through
		// dradevan.Tools.android.AndroidManager. MonoBehaviour is passed as the base type of the
		// registered library.
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.android.AndroidManager", typeof(dradevan.Tools.android.AndroidManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_Tools_android_AndroidManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "dradevan.Tools.android.AndroidManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_model(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast, not an as cast. A non-null object of another type therefore
		// throws InvalidCastException here and never reaches the null check.
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name model");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index model on a nil value");
			}
		}

		// model is pushed with PushObject as a general C# object.
		LuaScriptMgr.PushObject(L, obj.model);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_label(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name label");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index label on a nil value");
			}
		}

		// label is a UILabel and is pushed with Push rather than PushObject; set_label reads it
		// back with GetUnityObject.
		LuaScriptMgr.Push(L, obj.label);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_arrEnumPayChannel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name arrEnumPayChannel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index arrEnumPayChannel on a nil value");
			}
		}

		// PushArray hands the whole Enum_PayChannel array to Lua as one value. It is the
		// counterpart of GetArrayObject in set_arrEnumPayChannel.
		LuaScriptMgr.PushArray(L, obj.arrEnumPayChannel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enumSimType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enumSimType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enumSimType on a nil value");
			}
		}

		// Enum fields are pushed with Push. The matching setter reads them back through
		// GetNetObject and an unboxing cast.
		LuaScriptMgr.Push(L, obj.enumSimType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enumChannel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enumChannel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enumChannel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enumChannel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enumChannel_sg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enumChannel_sg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enumChannel_sg on a nil value");
			}
		}

		// enumChannel_sg has the same Enum_Channel type as enumChannel but is a separate field,
		// with its own getter and setter.
		LuaScriptMgr.Push(L, obj.enumChannel_sg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_jo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name jo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index jo on a nil value");
			}
		}

		// jo is an AndroidJavaObject and goes to Lua as a general object through PushObject.
		LuaScriptMgr.PushObject(L, obj.jo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.AndroidManager.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrChannelName(IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Tools.android.AndroidManager.attrChannelName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrShowGameQuit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrShowGameQuit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrShowGameQuit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrShowGameQuit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrHaveMoreGame(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrHaveMoreGame");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrHaveMoreGame on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrHaveMoreGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_model(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name model");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index model on a nil value");
			}
		}

		// GetNetObject is asked for an AndroidManager_Model at index 3, and the result is cast
		// before it replaces the field.
		obj.model = (dradevan.Tools.android.AndroidManager_Model)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Tools.android.AndroidManager_Model));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_label(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name label");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index label on a nil value");
			}
		}

		// UILabel values are read with GetUnityObject, the reader this file uses for the Unity
		// component field, instead of GetNetObject.
		obj.label = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_arrEnumPayChannel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name arrEnumPayChannel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index arrEnumPayChannel on a nil value");
			}
		}

		// GetArrayObject turns the Lua value at index 3 into an Enum_PayChannel array, and the
		// field is replaced by that array as a whole.
		obj.arrEnumPayChannel = LuaScriptMgr.GetArrayObject<dradevan.Tools.android.Android_Tools.Enum_PayChannel>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enumSimType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enumSimType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enumSimType on a nil value");
			}
		}

		// GetNetObject returns the enum boxed as object, and the cast unboxes it. A boxed value of
		// any other type throws InvalidCastException.
		obj.enumSimType = (dradevan.Tools.android.Android_Tools.Enum_SimType)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Tools.android.Android_Tools.Enum_SimType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enumChannel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enumChannel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enumChannel on a nil value");
			}
		}

		obj.enumChannel = (dradevan.Tools.android.Android_ChannelInfo.Enum_Channel)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Tools.android.Android_ChannelInfo.Enum_Channel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enumChannel_sg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enumChannel_sg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enumChannel_sg on a nil value");
			}
		}

		// Reads the same Enum_Channel type as set_enumChannel but writes the separate
		// enumChannel_sg field.
		obj.enumChannel_sg = (dradevan.Tools.android.Android_ChannelInfo.Enum_Channel)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Tools.android.Android_ChannelInfo.Enum_Channel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_jo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name jo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index jo on a nil value");
			}
		}

		// The AndroidJavaObject at index 3 is fetched as a C# object and cast before it is
		// assigned.
		obj.jo = (UnityEngine.AndroidJavaObject)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.AndroidJavaObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitYouXiJiDi(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		obj.InitYouXiJiDi();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Billing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		dradevan.Tools.android.AndroidManager.Billing(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int YXJD_Exit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		MessageBox.ButtonNoEvent1 arg0 = null;
		LuaTypes funcType1 = LuaDLL.lua_type(L, 1);

		// Anything other than a Lua function is treated as an existing C# delegate and fetched
		// with GetNetObject. Only a real Lua function gets wrapped.
		if (funcType1 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (MessageBox.ButtonNoEvent1)LuaScriptMgr.GetNetObject(L, 1, typeof(MessageBox.ButtonNoEvent1));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 1);
			// The lambda captures func. When the delegate is invoked later, it calls the Lua
			// function with no arguments and ignores whatever Call returns.
			arg0 = () =>
			{
				func.Call();
			};
		}

		MessageBox.ButtonYesEvent1 arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (MessageBox.ButtonYesEvent1)LuaScriptMgr.GetNetObject(L, 2, typeof(MessageBox.ButtonYesEvent1));
		}
		else
		{
			// This func is declared in its own block, so the yes handler wraps the function at
			// index 2 and not the one captured for index 1.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg1 = () =>
			{
				func.Call();
			};
		}

		dradevan.Tools.android.AndroidManager.YXJD_Exit(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int YXJD_ExitResult(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Instance binding: the count of 2 is self plus one string, which is read from index 2.
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.YXJD_ExitResult(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same shape as YXJD_ExitResult: self at index 1 and one string at index 2, passed to
		// SetQuality.
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetQuality(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOperator_Only(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// SetOperator_Only and SetOperator below are bound separately, and each takes self plus
		// one string.
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetOperator_Only(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOperator(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetOperator(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pay_Lua(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.Action<object, Enum_PayResult> arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			 arg2 = (System.Action<object, Enum_PayResult>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<object, Enum_PayResult>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Wrapped callback. BeginPCall records the stack top, then the object is pushed with
			// PushVarObject and the Enum_PayResult with Push. PCall runs the function with those 2
			// arguments, and EndPCall restores the stack to the recorded top. The lambda uses the
			// L captured when this binding ran, so it pushes onto that same state.
			arg2 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		// Arguments 4 and 5 are read after the callback, following the order of the C# parameters.
		LuaTable arg3 = LuaScriptMgr.GetLuaTable(L, 4);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 5);
		dradevan.Tools.android.AndroidManager.Pay_Lua(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pay_ChannelSDK_360(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg2 = LuaScriptMgr.GetLuaString(L, 3);
		System.String arg3 = LuaScriptMgr.GetLuaString(L, 4);
		System.String arg4 = LuaScriptMgr.GetLuaString(L, 5);
		System.Action<object, Enum_PayResult> arg5 = null;
		LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			 arg5 = (System.Action<object, Enum_PayResult>)LuaScriptMgr.GetNetObject(L, 6, typeof(System.Action<object, Enum_PayResult>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg5 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushVarObject(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		LuaTable arg6 = LuaScriptMgr.GetLuaTable(L, 7);
		dradevan.Tools.android.AndroidManager.Pay_ChannelSDK_360(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PaySuccess(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		// The value at index 2 is fetched as a C# object and cast to List<object>. A value of
		// another type throws InvalidCastException at the cast.
		System.Collections.Generic.List<object> arg0 = (System.Collections.Generic.List<object>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<object>));
		obj.PaySuccess(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowMessage1(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ShowMessage1(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PayError(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.PayError(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		dradevan.Tools.android.AndroidManager.DestroyGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoreGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		obj.MoreGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QuitGame_SDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		obj.QuitGame_SDK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Call_KeFu(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Call_KeFu(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSimType_SDK_SG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		obj.GetSimType_SDK_SG();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause_SDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		obj.Pause_SDK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Callback_ShowGameQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Callback_ShowGameQuit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallSDK_Quit2_YXJD(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		obj.CallSDK_Quit2_YXJD();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoQuitGame(IntPtr L)
	{
		// DoQuitGame and CancelQuitGame each take self plus one string, read from index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.DoQuitGame(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CancelQuitGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.CancelQuitGame(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNeetCallChannelQuit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.Boolean o = obj.IsNeetCallChannelQuit();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBaiDu(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.Boolean o = obj.IsBaiDu();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOrderIDAndAdd(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int32 o = dradevan.Tools.android.AndroidManager.GetOrderIDAndAdd();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReceiveData_SongGe_PushType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ReceiveData_DormeTec_PushType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReceiveData_SongGe(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ReceiveData_DormeTec(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Toast(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		dradevan.Tools.android.AndroidManager.Toast(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Toast_ShowChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		dradevan.Tools.android.AndroidManager.Toast_ShowChannel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallJava(IntPtr L)
	{
		// lua_gettop returns the number of values in this call's stack frame, which here is the
		// argument count including self.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			// Each branch reads every argument with GetLuaString. Whether a value is a string is
			// left to that reader; this dispatch looks only at the count.
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			obj.CallJava(arg0);
			return 0;
		}
		else if (count == 3)
		{
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			obj.CallJava(arg0, arg1);
			return 0;
		}
		else if (count == 4)
		{
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			obj.CallJava(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 5)
		{
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
			obj.CallJava(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 6)
		{
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
			System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
			obj.CallJava(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		else if (count == 8)
		{
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
			System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
			System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
			System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
			obj.CallJava(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		else if (count == 10)
		{
			dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
			System.String arg4 = LuaScriptMgr.GetLuaString(L, 6);
			System.String arg5 = LuaScriptMgr.GetLuaString(L, 7);
			System.String arg6 = LuaScriptMgr.GetLuaString(L, 8);
			System.String arg7 = LuaScriptMgr.GetLuaString(L, 9);
			System.String arg8 = LuaScriptMgr.GetLuaString(L, 10);
			obj.CallJava(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			return 0;
		}
		else
		{
			// Reached for unsupported counts. No CallJava overload runs.
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Tools.android.AndroidManager.CallJava");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DebugTools_ChangePayChannel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.DebugTools_ChangePayChannel(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DebugTools_ChangeState_SGSDK(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		dradevan.Tools.android.AndroidManager obj = (dradevan.Tools.android.AndroidManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Tools.android.AndroidManager");
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.DebugTools_ChangeState_SGSDK(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOrderID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.String o = dradevan.Tools.android.AndroidManager.GetOrderID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
