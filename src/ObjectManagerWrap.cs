/*
 * Exposes ObjectManager to Lua: Register pairs each Lua-visible name with a callback and passes
 * them, with the type, to LuaScriptMgr.RegisterLib under the name "ObjectManager". Each callback
 * reads its arguments from the Lua stack by 1-based slot, calls the matching ObjectManager member,
 * pushes any result and returns how many values it pushed. Instance members expect the
 * ObjectManager itself in slot 1, so Lua calls them with colon syntax. Static members read their
 * first argument from slot 1. The only shared state is the cached Type.
 */
using System;
using LuaInterface;

public class ObjectManagerWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(ObjectManager);

    public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CreatePool", CreatePool),
			new LuaMethod("GetUIObject", GetUIObject),
			new LuaMethod("GetItem", GetItem),
			new LuaMethod("Destroy", Destroy),
			new LuaMethod("CheckContains", CheckContains),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("LoadPrefab", LoadPrefab),
			new LuaMethod("New", _CreateObjectManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed; only the methods in regs are reachable from Lua.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "ObjectManager", typeof(ObjectManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateObjectManager(System.IntPtr L)
    {
        // New accepts no arguments: ObjectManager.New() leaves one pushed object and returns 1,
        // while any argument raises a Lua error instead.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            ObjectManager obj = new ObjectManager();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: ObjectManager.New");
        }

        // Reached only after luaL_error, which raises a Lua error rather than returning normally;
        // the return keeps the compiler satisfied.
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreatePool(IntPtr L)
	{
		// The count of 4 includes the instance in slot 1, so Lua passes three real arguments.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ObjectManager obj = (ObjectManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ObjectManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		obj.CreatePool(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUIObject(IntPtr L)
	{
		// As with CreatePool, slot 1 holds the instance and slots 2 to 4 the name, prefab type and
		// Transform.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ObjectManager obj = (ObjectManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ObjectManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Enum_PrefabType arg1 = (Enum_PrefabType)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_PrefabType));
		UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		UnityEngine.Transform o = obj.GetUIObject(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItem(IntPtr L)
	{
		// GetItem is static, so all four slots are real arguments and there is no instance slot.
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		Enum_PrefabType arg2 = (Enum_PrefabType)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_PrefabType));
		UnityEngine.Transform arg3 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.Transform));
		UnityEngine.Transform o = ObjectManager.GetItem(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		// Overloads are matched by argument count and then by Lua types, tested in this order.
		// With three arguments the bool form is tried before the Transform form, so Destroy(name,
		// t, true) takes the first branch and Destroy(name, t, t2) the second. The first match
		// wins.
		int count = LuaDLL.lua_gettop(L);

		if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Transform), typeof(bool)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			bool arg2 = LuaDLL.lua_toboolean(L, 3);
			ObjectManager.Destroy(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 3 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Transform), typeof(UnityEngine.Transform)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 3);
			ObjectManager.Destroy(arg0, arg1, arg2);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Transform), typeof(float), typeof(bool)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			// lua_tonumber yields a double, which is narrowed to float for the overload.
			float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
			bool arg3 = LuaDLL.lua_toboolean(L, 4);
			ObjectManager.Destroy(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 4 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(UnityEngine.Transform), typeof(UnityEngine.Transform), typeof(float)))
		{
			string arg0 = LuaScriptMgr.GetString(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetLuaObject(L, 3);
			float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
			ObjectManager.Destroy(arg0, arg1, arg2, arg3);
			return 0;
		}

		// No branch matched the count and types, so the call fails with a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: ObjectManager.Destroy");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckContains(IntPtr L)
	{
		// Static method: slot 1 is the name and slot 2 the Transform; the bool result is pushed
		// back as one value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Transform arg1 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		bool o = ObjectManager.CheckContains(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Needs the instance in slot 1 and no other arguments.
		ObjectManager obj = (ObjectManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ObjectManager");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPrefab(IntPtr L)
	{
		// LoadPrefab picks its overload by argument count alone: two strings call the two-argument
		// form, and a third slot is read as a Transform.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Transform o = ObjectManager.LoadPrefab(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			string arg1 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Transform arg2 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
			UnityEngine.Transform o = ObjectManager.LoadPrefab(arg0, arg1, arg2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: ObjectManager.LoadPrefab");
		return 0;
	}
}
