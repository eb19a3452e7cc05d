/*
 * Exposes a C# resource manager to Lua scripts through static callback functions registered with
 * LuaScriptMgr. Register must run against a Lua state before any of these callbacks can be reached
 * by name from Lua. Each callback reads its arguments off the Lua stack, where slot 1 holds the
 * target object for instance methods. It then calls the matching method on that object, pushes any
 * result, and returns the number of values pushed. Overloads that share one Lua name are told
 * apart by argument count or by argument types.
 */
using System;
using LuaInterface;
using UnityEngine;


public class dradevan_framework_Manager_MemoryWrap
{
	/// <summary>
	/// Type object handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(dradevan.framework.Manager_Memory);

	/// <summary>
	/// Binds every wrapper under the Lua name "dradevan.framework.Manager_Memory" with object as the
	/// base type. Each name in regs must match the method Lua scripts call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Name-to-callback table; "New" maps to the constructor wrapper, and "GetClassType" to a
		// wrapper that returns the type itself rather than calling a manager method.
		LuaMethod[] regs =
		{
			new LuaMethod("Update", Update),
			new LuaMethod("AddRes", AddRes),
			new LuaMethod("GetRes", GetRes),
			new LuaMethod("ReleaseRes", ReleaseRes),
			new LuaMethod("ReleaseRes_All_Force", ReleaseRes_All_Force),
			new LuaMethod("ContainsRes", ContainsRes),
			new LuaMethod("GetBundleMainAsset", GetBundleMainAsset),
			new LuaMethod("GetObjectFromBundle", GetObjectFromBundle),
			new LuaMethod("GetDataFromBundle", GetDataFromBundle),
			new LuaMethod("LoadAssetsImmediately", LoadAssetsImmediately),
			new LuaMethod("LoadOrGetAssetsImmediately", LoadOrGetAssetsImmediately),
			new LuaMethod("LoadAssets", LoadAssets),
			new LuaMethod("New", _Createyys_framework_Manager_Memory),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The setter is null, so Lua can read instance but this registration gives it no way to
		// assign it.
		LuaField[] fields =
		{
			new LuaField("instance", get_instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "dradevan.framework.Manager_Memory", typeof(dradevan.framework.Manager_Memory), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_framework_Manager_Memory(IntPtr L)
	{
		// A constructor call from Lua, such as Manager_Memory.New(), has no self slot, so a count
		// of 0 means no arguments were passed.
		int count = LuaDLL.lua_gettop(L);

		// Only the parameterless constructor is exposed; passing any argument raises a Lua error
		// instead.
		if (count == 0)
		{
			dradevan.framework.Manager_Memory obj = new dradevan.framework.Manager_Memory();
			// Returning 1 tells Lua that exactly one value, the new object, was left on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.framework.Manager_Memory.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type, not an instance, so Lua gets the class type value.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		// Reads the static instance at call time, so Lua sees whatever it holds at that moment,
		// including null if unset.
		LuaScriptMgr.PushObject(L, dradevan.framework.Manager_Memory.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// One slot means self only, so Lua must call it as obj:Update() with colon syntax so the
		// object lands in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddRes(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The count includes self. Example: mgr:AddRes("ui") gives 2 slots and takes the string
		// overload, while mgr:AddRes(bundle, "ui") gives 3 and takes the bundle-plus-name
		// overload.
		if (count == 2)
		{
			dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.AssetBundle o = obj.AddRes(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
			// Slot 2 is fetched with AssetBundle given as the expected type, since no CheckTypes
			// test guards this branch.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.AssetBundle));
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.AssetBundle o = obj.AddRes(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.framework.Manager_Memory.AddRes");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.AssetBundle o = obj.GetRes(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseRes(IntPtr L)
	{
		// Three slots: self, the resource name, then a boolean passed as the second argument of
		// ReleaseRes.
		LuaScriptMgr.CheckArgsCount(L, 3);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ReleaseRes(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReleaseRes_All_Force(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		obj.ReleaseRes_All_Force();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsRes(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The result reaches Lua as a boolean.
		bool o = obj.ContainsRes(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundleMainAsset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Object o = obj.GetBundleMainAsset(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetObjectFromBundle(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Both overloads take three slots, so dispatch rests on CheckTypes over slots 1 to 3, and
		// the AssetBundle form is tried first. Example: mgr:GetObjectFromBundle("ui", "btn") fails
		// this test and matches the string-string branch below.
		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(dradevan.framework.Manager_Memory), typeof(UnityEngine.AssetBundle), typeof(string)))
		{
			dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
			// CheckTypes has already matched slot 2 as an AssetBundle, so the object is fetched
			// and cast directly.
			UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetLuaObject(L, 2);
			string arg1 = LuaScriptMgr.GetString(L, 3);
			UnityEngine.Object o = obj.GetObjectFromBundle(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(dradevan.framework.Manager_Memory), typeof(string), typeof(string)))
		{
			dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			string arg1 = LuaScriptMgr.GetString(L, 3);
			UnityEngine.Object o = obj.GetObjectFromBundle(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Reached for any count other than 3, or for three arguments whose types match neither
			// overload.
			LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.framework.Manager_Memory.GetObjectFromBundle");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDataFromBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		// Unlike GetObjectFromBundle, this method has one shape, so the bundle is always read from
		// slot 2 with no type-based dispatch.
		UnityEngine.AssetBundle arg0 = (UnityEngine.AssetBundle)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.AssetBundle));
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		byte[] o = obj.GetDataFromBundle(arg0, arg1);
		// The byte array is pushed with PushArray rather than Push, and still counts as a single
		// return value.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetsImmediately(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same stack shape as GetRes: self in slot 1 and a name in slot 2, with the bundle as the
		// one result.
		UnityEngine.AssetBundle o = obj.LoadAssetsImmediately(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadOrGetAssetsImmediately(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.AssetBundle o = obj.LoadOrGetAssetsImmediately(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssets(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.framework.Manager_Memory obj = (dradevan.framework.Manager_Memory)LuaScriptMgr.GetNetObjectSelf(L, 1, "dradevan.framework.Manager_Memory");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// AssetBundleCreateRequest is a Unity asynchronous operation, so Lua receives a request
		// object to wait on rather than a loaded bundle.
		UnityEngine.AssetBundleCreateRequest o = obj.LoadAssets(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
