/*
 * Exposes the Unity component Manager_BLL to Lua scripts through LuaScriptMgr, one static callback
 * per method or field, with the tables that Register hands to RegisterLib. Each callback reads its
 * arguments from the Lua stack by position, casts them to the C# types Manager_BLL expects, calls
 * the member, pushes any result, and returns how many values it pushed. Instance members expect
 * the Manager_BLL object at stack index 1, as a colon call supplies it. LoadViewByData,
 * LoadViewByName, GetObjectFromBundle, GetBundleMainAsset, ReleaseView and instance call static
 * members, so their arguments start at index 1. The only shared state is the cached classType, and
 * Register must run before any script uses the library name.
 */
using System;
using LuaInterface;
using UnityEngine;
using dradevan.framework;
using dradevan.lua.framework;

public class dradevan_framework_Manager_BLLWrap
{
	/// <summary>
	/// Binds Manager_BLL into Lua under "dradevan.framework.Manager_BLL", with MonoBehaviour as its
	/// base type, so lookups a script makes that miss here fall through to the base.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Method table: each string is the name a script calls, paired with the callback below.
		// "New" maps to a callback that only raises an error, so scripts cannot construct the
		// component, and "__eq" installs the equality metamethod.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("OnResourceInitOver", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.OnResourceInitOver)),
			new LuaMethod("InitResource", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.InitResource)),
			new LuaMethod("InitData_CloudPay", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.InitData_CloudPay)),
			new LuaMethod("OnStartGame", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.OnStartGame)),
			new LuaMethod("EnterGame", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.EnterGame)),
			new LuaMethod("Reposition_CameraChild", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.Reposition_CameraChild)),
			new LuaMethod("InitAwake", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.InitAwake)),
			new LuaMethod("InitData", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.InitData)),
			new LuaMethod("InitSound", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.InitSound)),
			new LuaMethod("InitStart", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.InitStart)),
			new LuaMethod("Updatable_Add", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.Updatable_Add)),
			new LuaMethod("Updatable_Remove", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.Updatable_Remove)),
			new LuaMethod("LoadViewByData", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.LoadViewByData)),
			new LuaMethod("LoadViewByName", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.LoadViewByName)),
			new LuaMethod("GetObjectFromBundle", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.GetObjectFromBundle)),
			new LuaMethod("GetBundleMainAsset", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.GetBundleMainAsset)),
			new LuaMethod("ReleaseView", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.ReleaseView)),
			new LuaMethod("New", new LuaCSFunction(dradevan_framework_Manager_BLLWrap._Createyys_framework_Manager_BLL)),
			new LuaMethod("GetClassType", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.Lua_Eq))
		};
		// Field table: each entry pairs a getter with a setter, both called with the indexed
		// object at stack index 1. "instance" has a null setter, so it is the only field here that
		// scripts cannot assign.
		LuaField[] array2 = new LuaField[]
		{
			new LuaField("cameraUI", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_cameraUI), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_cameraUI)),
			new LuaField("transLayer_Low", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_transLayer_Low), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_transLayer_Low)),
			new LuaField("transLayer_High", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_transLayer_High), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_transLayer_High)),
			new LuaField("transLayer_Loading", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_transLayer_Loading), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_transLayer_Loading)),
			new LuaField("transParent_UI_HaveCamera", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_transParent_UI_HaveCamera), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_transParent_UI_HaveCamera)),
			new LuaField("objUpdate", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_objUpdate), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_objUpdate)),
			new LuaField("model", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_model), new LuaCSFunction(dradevan_framework_Manager_BLLWrap.set_model)),
			new LuaField("instance", new LuaCSFunction(dradevan_framework_Manager_BLLWrap.get_instance), null)
		};
		// The last argument names MonoBehaviour as the base type passed to RegisterLib.
		LuaScriptMgr.RegisterLib(L, "dradevan.framework.Manager_BLL", typeof(Manager_BLL), array, array2, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _Createyys_framework_Manager_BLL(IntPtr L)
	{
		// Raises a Lua error with this message, so "New" always fails for scripts.
		LuaDLL.luaL_error(L, "dradevan.framework.Manager_BLL class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type for Manager_BLL and returns 1 because exactly one value was
		// pushed.
		LuaScriptMgr.Push(L, dradevan_framework_Manager_BLLWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_cameraUI(IntPtr L)
	{
		// Index 1 holds the value being indexed. GetLuaObject yields the C# object bound to it,
		// and null when nothing is bound.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		// A null target produces a Lua error. The message depends on the Lua type: a table without
		// a bound object reports an unknown member, and anything else reports indexing a nil
		// value.
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraUI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cameraUI on a nil value");
			}
		}
		// The getter leaves one value on the stack, so it returns 1.
		LuaScriptMgr.Push(L, manager_BLL.cameraUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_transLayer_Low(IntPtr L)
	{
		// Same self lookup and null check as get_cameraUI, for the Transform field transLayer_Low.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transLayer_Low");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transLayer_Low on a nil value");
			}
		}
		LuaScriptMgr.Push(L, manager_BLL.transLayer_Low);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_transLayer_High(IntPtr L)
	{
		// Same pattern as get_cameraUI, reading transLayer_High.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transLayer_High");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transLayer_High on a nil value");
			}
		}
		LuaScriptMgr.Push(L, manager_BLL.transLayer_High);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_transLayer_Loading(IntPtr L)
	{
		// Same pattern as get_cameraUI, reading transLayer_Loading.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transLayer_Loading");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transLayer_Loading on a nil value");
			}
		}
		LuaScriptMgr.Push(L, manager_BLL.transLayer_Loading);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_transParent_UI_HaveCamera(IntPtr L)
	{
		// Same pattern as get_cameraUI, reading transParent_UI_HaveCamera.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transParent_UI_HaveCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transParent_UI_HaveCamera on a nil value");
			}
		}
		LuaScriptMgr.Push(L, manager_BLL.transParent_UI_HaveCamera);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_objUpdate(IntPtr L)
	{
		// Same pattern as get_cameraUI, reading the GameObject field objUpdate.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objUpdate on a nil value");
			}
		}
		LuaScriptMgr.Push(L, manager_BLL.objUpdate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_model(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name model");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index model on a nil value");
			}
		}
		// Pushed with PushObject rather than Push. Its setter reads the value with GetNetObject
		// instead of GetUnityObject, so model is handled as a plain .NET object rather than a
		// Unity object.
		LuaScriptMgr.PushObject(L, manager_BLL.model);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		// instance is static, so stack index 1 is never read, and the getter works even when no
		// Manager_BLL is bound to the indexed value.
		LuaScriptMgr.Push(L, Manager_BLL.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_cameraUI(IntPtr L)
	{
		// Setters use the same self lookup and error messages as the getters.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name cameraUI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index cameraUI on a nil value");
			}
		}
		// For an assignment the Lua stack holds the object, the key and the new value, so the
		// value is read from index 3. Nothing is returned to Lua.
		manager_BLL.cameraUI = (Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(Camera));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_transLayer_Low(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transLayer_Low");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transLayer_Low on a nil value");
			}
		}
		// New Transform read from index 3, as in set_cameraUI.
		manager_BLL.transLayer_Low = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_transLayer_High(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transLayer_High");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transLayer_High on a nil value");
			}
		}
		// New Transform read from index 3, as in set_cameraUI.
		manager_BLL.transLayer_High = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_transLayer_Loading(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transLayer_Loading");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transLayer_Loading on a nil value");
			}
		}
		// New Transform read from index 3, as in set_cameraUI.
		manager_BLL.transLayer_Loading = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_transParent_UI_HaveCamera(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transParent_UI_HaveCamera");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transParent_UI_HaveCamera on a nil value");
			}
		}
		// New Transform read from index 3, as in set_cameraUI.
		manager_BLL.transParent_UI_HaveCamera = (Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_objUpdate(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objUpdate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objUpdate on a nil value");
			}
		}
		// New GameObject read from index 3, as in set_cameraUI.
		manager_BLL.objUpdate = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_model(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		Manager_BLL manager_BLL = (Manager_BLL)luaObject;
		if (manager_BLL == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name model");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index model on a nil value");
			}
		}
		// GetNetObject rather than GetUnityObject, matching get_model, which pushes model with
		// PushObject.
		manager_BLL.model = (Manager_Model)LuaScriptMgr.GetNetObject(L, 3, typeof(Manager_Model));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnResourceInitOver(IntPtr L)
	{
		// A count of 1 means only self, so a script calls this with colon syntax and no further
		// arguments: mgr:OnResourceInitOver().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetUnityObjectSelf resolves index 1 to the component, checked against the registered
		// library name.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.OnResourceInitOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitResource(IntPtr L)
	{
		// Two arguments: self, then a number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 3.9 reaches
		// InitResource as 3 and -1.5 as -1.
		int iRes = (int)LuaScriptMgr.GetNumber(L, 2);
		manager_BLL.InitResource(iRes);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitData_CloudPay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self; follows the same shape as OnResourceInitOver.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.InitData_CloudPay();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnStartGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.OnStartGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int EnterGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.EnterGame();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Reposition_CameraChild(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.Reposition_CameraChild();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAwake(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.InitAwake();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		// Truncated to int in the same way as iRes in InitResource, so 1.0 gives 1.
		int gender = (int)LuaScriptMgr.GetNumber(L, 2);
		manager_BLL.InitData(gender);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitSound(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.InitSound();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitStart(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// No arguments beyond self.
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		manager_BLL.InitStart();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Updatable_Add(IntPtr L)
	{
		// The argument count, self included, picks the C# overload, so no CheckArgsCount is used
		// here.
		int num = LuaDLL.lua_gettop(L);
		int result;
		// Three values (self, updatable, root) call the overload without an order. For example,
		// mgr:Updatable_Add(u, root) gives a stack top of 3.
		if (num == 3)
		{
			Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
			IUpdatable updatable = (IUpdatable)LuaScriptMgr.GetNetObject(L, 2, typeof(IUpdatable));
			GameObject uiRoot = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
			manager_BLL.Updatable_Add(updatable, uiRoot);
			result = 0;
		}
		else if (num == 4)
		{
			Manager_BLL manager_BLL2 = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
			IUpdatable updatable2 = (IUpdatable)LuaScriptMgr.GetNetObject(L, 2, typeof(IUpdatable));
			GameObject uiRoot2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
			int order = (int)LuaScriptMgr.GetNumber(L, 4);
			manager_BLL2.Updatable_Add(updatable2, uiRoot2, order);
			result = 0;
		}
		else
		{
			// Any other count, such as a bare mgr:Updatable_Add(u), raises a Lua error naming the
			// method.
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.framework.Manager_BLL.Updatable_Add");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Updatable_Remove(IntPtr L)
	{
		// Two values: self and the IUpdatable to remove.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Manager_BLL manager_BLL = (Manager_BLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.framework.Manager_BLL");
		IUpdatable obj = (IUpdatable)LuaScriptMgr.GetNetObject(L, 2, typeof(IUpdatable));
		manager_BLL.Updatable_Remove(obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadViewByData(IntPtr L)
	{
		// Calls a static Manager_BLL method, so there is no self. The five arguments are the data
		// table, the parent view, a flag, an array of init parameters and a callback.
		LuaScriptMgr.CheckArgsCount(L, 5);
		LuaTable data = LuaScriptMgr.GetLuaTable(L, 1);
		LuaFramework_BLL parentBLL = (LuaFramework_BLL)LuaScriptMgr.GetUnityObject(L, 2, typeof(LuaFramework_BLL));
		bool flag = LuaScriptMgr.GetBoolean(L, 3);
		object[] initParams = LuaScriptMgr.GetArrayObject<object>(L, 4);
		LuaFramework_BLL.Delegate_SendBackData delegateCallBackData = null;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 5);
		// The callback may be passed as a delegate object already known to C#, which is read
		// as-is, or as a Lua function, which is wrapped below.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			delegateCallBackData = (LuaFramework_BLL.Delegate_SendBackData)LuaScriptMgr.GetNetObject(L, 5, typeof(LuaFramework_BLL.Delegate_SendBackData));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			// The wrapper keeps the LuaFunction and the state L, so the Lua function runs whenever
			// Manager_BLL invokes the delegate, possibly long after this call has returned.
			delegateCallBackData = delegate(object[] param0)
			{
				// BeginPCall records the stack position that PCall and EndPCall then receive, the
				// array is pushed, the Lua function runs, and EndPCall is handed the recorded
				// position once the call is done.
				int num = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(num, 1);
				func.EndPCall(num);
			};
		}
		LuaFramework_BLL value = Manager_BLL.LoadViewByData(data, parentBLL, flag, initParams, delegateCallBackData);
		// The created view is pushed and returned as the one result.
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadViewByName(IntPtr L)
	{
		// Same five-argument shape as LoadViewByData, except that index 1 is a name string instead
		// of a table.
		LuaScriptMgr.CheckArgsCount(L, 5);
		string cs = LuaScriptMgr.GetLuaString(L, 1);
		LuaFramework_BLL parentBLL = (LuaFramework_BLL)LuaScriptMgr.GetUnityObject(L, 2, typeof(LuaFramework_BLL));
		bool flag = LuaScriptMgr.GetBoolean(L, 3);
		object[] initParams = LuaScriptMgr.GetArrayObject<object>(L, 4);
		LuaFramework_BLL.Delegate_SendBackData delegateCallBackData = null;
		LuaTypes luaTypes = LuaDLL.lua_type(L, 5);
		// Callback handling is identical to LoadViewByData: an existing delegate is used directly
		// and a Lua function is wrapped.
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			delegateCallBackData = (LuaFramework_BLL.Delegate_SendBackData)LuaScriptMgr.GetNetObject(L, 5, typeof(LuaFramework_BLL.Delegate_SendBackData));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			// This closure also keeps L and func, so the Lua callback remains reachable through
			// the delegate after this call returns.
			delegateCallBackData = delegate(object[] param0)
			{
				int num = func.BeginPCall();
				LuaScriptMgr.PushArray(L, param0);
				func.PCall(num, 1);
				func.EndPCall(num);
			};
		}
		// The returned view is pushed as the single result.
		LuaFramework_BLL value = Manager_BLL.LoadViewByName(cs, parentBLL, flag, initParams, delegateCallBackData);
		LuaScriptMgr.Push(L, value);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetObjectFromBundle(IntPtr L)
	{
		// Static call with no self: a bundle name and an object name, both strings.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string bundleName = LuaScriptMgr.GetLuaString(L, 1);
		string objName = LuaScriptMgr.GetLuaString(L, 2);
		// The looked-up Unity object is pushed as the single result.
		UnityEngine.Object objectFromBundle = Manager_BLL.GetObjectFromBundle(bundleName, objName);
		LuaScriptMgr.Push(L, objectFromBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetBundleMainAsset(IntPtr L)
	{
		// Static call taking only the bundle name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string bundleName = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Object bundleMainAsset = Manager_BLL.GetBundleMainAsset(bundleName);
		LuaScriptMgr.Push(L, bundleMainAsset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ReleaseView(IntPtr L)
	{
		// Static call: the single argument is the view to release, not a Manager_BLL.
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFramework_BLL luaFramework_BLL = (LuaFramework_BLL)LuaScriptMgr.GetUnityObject(L, 1, typeof(LuaFramework_BLL));
		Manager_BLL.ReleaseView(luaFramework_BLL);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns anything that is not a Unity object into null instead of throwing.
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object y = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded == for Unity objects. If neither operand is a Unity object, both
		// casts give null and the comparison yields true.
		bool flag = x == y;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// Cached Type handed back to scripts by GetClassType.
	/// </summary>
	private static Type classType = typeof(Manager_BLL);
}
