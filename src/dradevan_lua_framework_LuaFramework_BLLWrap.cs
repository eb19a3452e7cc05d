/*
 * Exposes the C# class dradevan.lua.framework.LuaFramework_BLL to Lua scripts through the
 * LuaInterface binding layer. Register builds one table of method bindings and one of field
 * accessors, then passes both to LuaScriptMgr.RegisterLib under the class's full dotted name, with
 * UnityEngine.MonoBehaviour given as the base type. Each static callback receives the Lua state,
 * reads its arguments from fixed stack slots, forwards them to the C# instance, pushes any results
 * back and returns how many values it pushed. Field accessors take the instance from slot 1 and
 * report a Lua error naming the field when it is missing, while method callbacks check the
 * argument count first and take the instance through GetUnityObjectSelf.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no per-instance state; every callback is static and works only on the Lua state passed to
/// it, plus the shared classType field.
/// </summary>
public class dradevan_lua_framework_LuaFramework_BLLWrap
{
	public dradevan_lua_framework_LuaFramework_BLLWrap()
	{}

	/// <summary>
	/// Cached Type handed to Lua by GetClassType, so scripts can get the reflected type of the
	/// wrapped class without a C# typeof.
	/// </summary>
	static System.Type classType = typeof(dradevan.lua.framework.LuaFramework_BLL);

	/// <summary>
	/// Must run on a Lua state before scripts can reach any callback below by name, since the
	/// name-to-function pairs exist only in the arrays built here.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Left-hand strings are the names Lua sees; Equals, ToString and GetHashCode here resolve
		// to this wrapper's own static callbacks of the same name, which take an IntPtr, and the
		// __tostring and __eq entries carry Lua's metamethod names.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("_Init", _Init),
			new LuaMethod("_InitCameraDepth", _InitCameraDepth),
			new LuaMethod("_SetRelatedObjects", _SetRelatedObjects),
			new LuaMethod("_CallLuaScriptInit", _CallLuaScriptInit),
			new LuaMethod("Delegate_OnClick_Controller", Delegate_OnClick_Controller),
			new LuaMethod("SendParamToLua", SendParamToLua),
			new LuaMethod("_ReleaseRelatedAssetbundle", _ReleaseRelatedAssetbundle),
			new LuaMethod("_Destroy", _Destroy),
			new LuaMethod("SendBackParam", SendBackParam),
			new LuaMethod("AddController", AddController),
			new LuaMethod("SortPanel", SortPanel),
			new LuaMethod("OpenCloseController", OpenCloseController),
			new LuaMethod("Equals", Equals),
			new LuaMethod("ToString", ToString),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("New", _Createyys_lua_framework_LuaFramework_BLL),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__tostring", Lua_ToString),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each entry pairs a getter with a setter; the five attr entries pass null as setter, so
		// Lua is given no assignment callback for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("camera", get_camera, set_camera),
			new LuaField("luaFilePath", get_luaFilePath, set_luaFilePath),
			new LuaField("listController", get_listController, set_listController),
			new LuaField("listObject", get_listObject, set_listObject),
			new LuaField("listPanel", get_listPanel, set_listPanel),
			new LuaField("_isReleaseRelatedAssetbundle", get__isReleaseRelatedAssetbundle, set__isReleaseRelatedAssetbundle),
			new LuaField("_isDestroySelf", get__isDestroySelf, set__isDestroySelf),
			new LuaField("attrMaxLayerIndex", get_attrMaxLayerIndex, null),
			new LuaField("attrSortType", get_attrSortType, null),
			new LuaField("attrViewName", get_attrViewName, null),
			new LuaField("attrRelatedObjects", get_attrRelatedObjects, null),
			new LuaField("attrID", get_attrID, null),
		};

		// The base type argument names MonoBehaviour, and the registration name must match the
		// string that the method callbacks pass to GetUnityObjectSelf.
		LuaScriptMgr.RegisterLib(L, "dradevan.lua.framework.LuaFramework_BLL", typeof(dradevan.lua.framework.LuaFramework_BLL), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_lua_framework_LuaFramework_BLL(IntPtr L)
	{
		// Bound to New, so a Lua call such as LuaFramework_BLL.New() raises this error; the
		// wrapper offers Lua no way to construct the component.
		LuaDLL.luaL_error(L, "dradevan.lua.framework.LuaFramework_BLL class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type and reports one return value to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_camera(IntPtr L)
	{
		// Slot 1 holds the object being indexed; a null from GetLuaObject stays null through the
		// cast and is handled by the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			// The Lua type of slot 1 picks the message: a table gives the unknown-member text, and
			// any other type gives the nil-index text.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name camera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index camera on a nil value");
			}
		}

		// Pushed through the Push overload matching the field's static type, and the 1 returned
		// tells Lua one value is on the stack.
		LuaScriptMgr.Push(L, obj.camera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaFilePath(IntPtr L)
	{
		// Same lookup and error pattern as get_camera, applied to the luaFilePath field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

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

		// The string field is pushed as a single Lua value.
		LuaScriptMgr.Push(L, obj.luaFilePath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listController(IntPtr L)
	{
		// Same lookup and error pattern as the other getters, for listController.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listController on a nil value");
			}
		}

		// Lists go through PushObject rather than a typed Push overload; listObject, listPanel and
		// attrRelatedObjects follow the same route.
		LuaScriptMgr.PushObject(L, obj.listController);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listObject on a nil value");
			}
		}

		// The GameObject list is handed to Lua through PushObject like the other list fields.
		LuaScriptMgr.PushObject(L, obj.listObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listPanel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listPanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listPanel on a nil value");
			}
		}

		// The UIPanel list is pushed as an object, not converted element by element here.
		LuaScriptMgr.PushObject(L, obj.listPanel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isReleaseRelatedAssetbundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _isReleaseRelatedAssetbundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _isReleaseRelatedAssetbundle on a nil value");
			}
		}

		// The boolean flag is pushed through a Push overload and arrives in Lua as a single value.
		LuaScriptMgr.Push(L, obj._isReleaseRelatedAssetbundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__isDestroySelf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _isDestroySelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _isDestroySelf on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._isDestroySelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrMaxLayerIndex(IntPtr L)
	{
		// The attr fields use the same getter shape but have no setter registered, so from Lua
		// they can be read here but not assigned.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrMaxLayerIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrMaxLayerIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrMaxLayerIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrSortType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrSortType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrSortType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrSortType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrViewName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrViewName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrViewName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrViewName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrRelatedObjects(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrRelatedObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrRelatedObjects on a nil value");
			}
		}

		// attrRelatedObjects is pushed with PushObject, matching how the list fields are pushed.
		LuaScriptMgr.PushObject(L, obj.attrRelatedObjects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_camera(IntPtr L)
	{
		// Setters locate the target exactly as getters do, so a missing target yields the same two
		// messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name camera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index camera on a nil value");
			}
		}

		// Following Lua's __newindex layout, slot 1 is the target, slot 2 the key and slot 3 the
		// assigned value, which is why the value is read from 3; the setter pushes nothing and
		// returns 0.
		obj.camera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaFilePath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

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

		// The new path string comes from slot 3 through GetString.
		obj.luaFilePath = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listController(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listController");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listController on a nil value");
			}
		}

		// GetNetObject is asked for the exact generic List type, and its result is cast to that
		// type before assignment.
		obj.listController = (System.Collections.Generic.List<dradevan.lua.framework.LuaFramework_Controller>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<dradevan.lua.framework.LuaFramework_Controller>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listObject");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listObject on a nil value");
			}
		}

		obj.listObject = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listPanel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listPanel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listPanel on a nil value");
			}
		}

		// Converts slot 3 to a List of UIPanel the same way the other list setters do.
		obj.listPanel = (System.Collections.Generic.List<UIPanel>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UIPanel>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isReleaseRelatedAssetbundle(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _isReleaseRelatedAssetbundle");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _isReleaseRelatedAssetbundle on a nil value");
			}
		}

		// GetBoolean reads the assigned value from slot 3 for the flag.
		obj._isReleaseRelatedAssetbundle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__isDestroySelf(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _isDestroySelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _isDestroySelf on a nil value");
			}
		}

		obj._isDestroySelf = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_ToString(IntPtr L)
	{
		// Lua_ToString does not check argument count; it formats whatever object sits in slot 1.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);

		if (obj != null)
		{
			LuaScriptMgr.Push(L, obj.ToString());
		}
		else
		{
			// When slot 1 yields no object, a fixed class-name string is returned instead of
			// calling ToString on null.
			LuaScriptMgr.Push(L, "Table: dradevan.lua.framework.LuaFramework_BLL");
		}

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Init(IntPtr L)
	{
		// Six counts self in slot 1 plus the five arguments in slots 2 to 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The sort type and the int both come through GetNetObject and are then cast to their
		// declared types.
		dradevan.framework.Manager_View.Enum_ViewSortType arg1 = (dradevan.framework.Manager_View.Enum_ViewSortType)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.framework.Manager_View.Enum_ViewSortType));
		int arg2 = (int)LuaScriptMgr.GetNetObject(L, 4, typeof(int));
		// Slot 5 is read as an object array and passed through unchanged.
		object[] arg3 = LuaScriptMgr.GetArrayObject<object>(L, 5);
		dradevan.lua.framework.LuaFramework_BLL.Delegate_SendBackData arg4 = null;
		LuaTypes funcType6 = LuaDLL.lua_type(L, 6);

		// A non-function in slot 6 is converted through GetNetObject into the delegate type; only
		// a Lua function goes through the wrapper built below.
		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			arg4 = (dradevan.lua.framework.LuaFramework_BLL.Delegate_SendBackData)LuaScriptMgr.GetNetObject(L, 6, typeof(dradevan.lua.framework.LuaFramework_BLL.Delegate_SendBackData));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			// The lambda captures L and func; each call runs BeginPCall, pushes param0 with
			// PushArray, calls PCall, then EndPCall with the same top value that BeginPCall
			// returned.
			arg4 = (object[] param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		// arg2 is a ref parameter; Lua has no references, so whatever _Init leaves in it is pushed
		// back as the single result, e.g. passing 3 and having _Init set it to 5 returns 5.
		obj._Init(arg0, arg1, ref arg2, arg3, arg4);
		LuaScriptMgr.Push(L, arg2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _InitCameraDepth(IntPtr L)
	{
		// Two slots: self and the depth.
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		// The Lua number is cast to int, so a fractional value such as 2.7 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj._InitCameraDepth(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _SetRelatedObjects(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		// Slot 2 must convert to a List of GameObject through GetNetObject.
		System.Collections.Generic.List<UnityEngine.GameObject> arg0 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		obj._SetRelatedObjects(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CallLuaScriptInit(IntPtr L)
	{
		// A count of one means self is the only expected value on the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		obj._CallLuaScriptInit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Delegate_OnClick_Controller(IntPtr L)
	{
		// Four slots: self, an int (truncated like the depth above), a string and a List of
		// string.
		LuaScriptMgr.CheckArgsCount(L, 4);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Collections.Generic.List<string> arg2 = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.List<string>));
		obj.Delegate_OnClick_Controller(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendParamToLua(IntPtr L)
	{
		// Same four-slot layout as Delegate_OnClick_Controller, forwarded to SendParamToLua.
		LuaScriptMgr.CheckArgsCount(L, 4);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		System.Collections.Generic.List<string> arg2 = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Collections.Generic.List<string>));
		obj.SendParamToLua(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _ReleaseRelatedAssetbundle(IntPtr L)
	{
		// Self plus one string argument read with GetLuaString.
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj._ReleaseRelatedAssetbundle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Destroy(IntPtr L)
	{
		// Takes only self and forwards to the instance's _Destroy.
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		obj._Destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendBackParam(IntPtr L)
	{
		// No CheckArgsCount here because the call is variadic; the stack top gives the total count
		// including self.
		int count = LuaDLL.lua_gettop(L);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		// All values after self are collected, e.g. obj:SendBackParam(a, b, c) leaves 4 on the
		// stack, so 3 values are read starting at slot 2.
		object[] arg0 = LuaScriptMgr.GetParamsObject(L, 2, count - 1);
		obj.SendBackParam(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddController(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		// The controller in slot 2 is converted with GetUnityObject to LuaFramework_Controller.
		dradevan.lua.framework.LuaFramework_Controller arg0 = (dradevan.lua.framework.LuaFramework_Controller)LuaScriptMgr.GetUnityObject(L, 2, typeof(dradevan.lua.framework.LuaFramework_Controller));
		obj.AddController(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		// The int is passed by ref, and its value after SortPanel returns is pushed as the one
		// result.
		int arg0 = (int)LuaScriptMgr.GetNetObject(L, 2, typeof(int));
		obj.SortPanel(ref arg0);
		LuaScriptMgr.Push(L, arg0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCloseController(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		// Slot 2 is read with GetBoolean and forwarded as the open or close flag.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OpenCloseController(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetVarObject with an as cast leaves obj null when slot 1 is not this class, instead of
		// failing the way GetUnityObjectSelf lookups do.
		dradevan.lua.framework.LuaFramework_BLL obj = LuaScriptMgr.GetVarObject(L, 1) as dradevan.lua.framework.LuaFramework_BLL;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null obj the result is true only when the second value is also null; otherwise
		// the instance's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToString(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Returns the C# ToString of the instance as one Lua string.
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		string o = obj.ToString();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Pushes the instance's hash code as a single number.
		dradevan.lua.framework.LuaFramework_BLL obj = (dradevan.lua.framework.LuaFramework_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.lua.framework.LuaFramework_BLL");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands go through an as cast to UnityEngine.Object, so a value of another type
		// becomes null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This == is UnityEngine.Object's overloaded operator, and two operands that both cast to
		// null compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
