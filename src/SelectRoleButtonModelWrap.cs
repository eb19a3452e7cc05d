/*
 * Exposes SelectRoleButtonModel to Lua scripts. Register hands a table of method callbacks and
 * getter/setter pairs to LuaScriptMgr.RegisterLib under the name SelectRoleButtonModel. Each
 * callback receives the Lua state pointer, reads its arguments from stack slots starting at 1,
 * calls into the instance, and returns how many results it pushed back. All getters and setters
 * share one pattern: they look up the instance in slot 1 and raise a Lua error when it is missing.
 * New raises an error instead of constructing anything.
 */
using LuaInterface;

public class SelectRoleButtonModelWrap {
	public SelectRoleButtonModelWrap () {}
	/// <summary>
	/// GetClassType pushes this so Lua code can obtain the System.Type of the wrapped class.
	/// </summary>
	static System.Type classType = typeof(SelectRoleButtonModel);
	public static void Register(System.IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("ShowHideObject", new LuaInterface.LuaCSFunction(ShowHideObject)),
			new LuaMethod("Set", new LuaInterface.LuaCSFunction(Set)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateSelectRoleButtonModel)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq))};
		// Each entry pairs a Lua-visible name with a getter and a setter callback, and the names
		// match the instance members those callbacks read and write.
		LuaField[] fields = new LuaField[]{
			new LuaField("objShowHide",new LuaInterface.LuaCSFunction(get_objShowHide), new LuaInterface.LuaCSFunction(set_objShowHide)),
			new LuaField("labelPrice",new LuaInterface.LuaCSFunction(get_labelPrice), new LuaInterface.LuaCSFunction(set_labelPrice)),
			new LuaField("spriteExpendIcon",new LuaInterface.LuaCSFunction(get_spriteExpendIcon), new LuaInterface.LuaCSFunction(set_spriteExpendIcon)),
		};

		LuaScriptMgr.RegisterLib(L, "SelectRoleButtonModel", typeof(SelectRoleButtonModel), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSelectRoleButtonModel(System.IntPtr L) {
		// Because New always raises this error, Lua cannot create instances itself. The 0 return
		// means no results are pushed.
		LuaDLL.luaL_error(L, "SelectRoleButtonModel class does not have a constructor function");
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		// Pushes exactly one value, so the callback returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_objShowHide(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SelectRoleButtonModel v = (SelectRoleButtonModel)o;
		// The error text depends on what slot 1 holds. A table is reported as lacking the member
		// name, and anything else is reported as indexing a nil value.
		if(v == null){
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name objShowHide");
			else
				LuaDLL.luaL_error(L, "attempt to index objShowHide on a nil value");
		}
		LuaScriptMgr.Push(L, v.objShowHide);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_labelPrice(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SelectRoleButtonModel v = (SelectRoleButtonModel)o;
		if(v == null){
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name labelPrice");
			else
				LuaDLL.luaL_error(L, "attempt to index labelPrice on a nil value");
		}
		LuaScriptMgr.Push(L, v.labelPrice);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_spriteExpendIcon(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SelectRoleButtonModel v = (SelectRoleButtonModel)o;
		if(v == null){
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name spriteExpendIcon");
			else
				LuaDLL.luaL_error(L, "attempt to index spriteExpendIcon on a nil value");
		}
		// The sprite reference is pushed as the single result.
		LuaScriptMgr.Push(L, v.spriteExpendIcon);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_objShowHide(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SelectRoleButtonModel v = (SelectRoleButtonModel)o;
		if(v == null){
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name objShowHide");
			else
				LuaDLL.luaL_error(L, "attempt to index objShowHide on a nil value");
		}
		// Slot 1 holds the instance. The new value is read from slot 3, slot 2 is not read, and
		// the value is fetched as a GameObject.
		v.objShowHide = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_labelPrice(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SelectRoleButtonModel v = (SelectRoleButtonModel)o;
		if(v == null){
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name labelPrice");
			else
				LuaDLL.luaL_error(L, "attempt to index labelPrice on a nil value");
		}
		// The new value comes from slot 3 and is fetched as a UILabel before assignment.
		v.labelPrice = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_spriteExpendIcon(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SelectRoleButtonModel v = (SelectRoleButtonModel)o;
		if(v == null){
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name spriteExpendIcon");
			else
				LuaDLL.luaL_error(L, "attempt to index spriteExpendIcon on a nil value");
		}
		v.spriteExpendIcon = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowHideObject(System.IntPtr L) {
		// Exactly two slots are expected: the instance in slot 1 and a boolean in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SelectRoleButtonModel obj = (SelectRoleButtonModel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SelectRoleButtonModel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowHideObject(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set(System.IntPtr L) {
		// Three slots are expected: the instance, a number and a string.
		LuaScriptMgr.CheckArgsCount(L, 3);
		SelectRoleButtonModel obj = (SelectRoleButtonModel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SelectRoleButtonModel");
		// Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.7 becomes 2 and
		// -2.7 becomes -2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.Set(arg0, arg1);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both values are cast to UnityEngine.Object, so the comparison uses Unity's overloaded ==
		// rather than plain reference equality. A value that is not a UnityEngine.Object becomes
		// null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		// One boolean is pushed as the result of Lua's __eq, which matches the return of 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
