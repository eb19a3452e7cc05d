/// <summary>
/// Lua binding for Role3D_Evbelio. Every entry below is a static callback that reads its arguments
/// from the Lua stack of L and returns how many results it pushed.
/// </summary>
public class Role3D_EvbelioWrap
{
	/// <summary>
	/// The wrapper holds no instance state; Register and every callback are static, so no instance
	/// of this class is needed to expose the bindings.
	/// </summary>
	public Role3D_EvbelioWrap()
	{
	}

	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua, so scripts get the same System.Type
	/// on every call.
	/// </summary>
	static System.Type classType = typeof(Role3D_Evbelio);

	/// <summary>
	/// Puts the methods and fields of Role3D_Evbelio into the Lua library of that name. Naming
	/// MonoBehaviour as the base type lets scripts reach inherited members through the same table.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Method table: each string is the key Lua scripts call, paired with the static callback
		// that runs it. "New" maps to a callback that always raises an error, so scripts cannot
		// construct the component from Lua, and "__eq" installs Lua_Eq as the equality metamethod
		// for instances.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitAwake", new LuaInterface.LuaCSFunction(InitAwake)),
			new LuaMethod("GetRoleIndex", new LuaInterface.LuaCSFunction(GetRoleIndex)),
			new LuaMethod("SetForm", new LuaInterface.LuaCSFunction(SetForm)),
			new LuaMethod("ShowAction_Force", new LuaInterface.LuaCSFunction(ShowAction_Force)),
			new LuaMethod("SetActionIdle", new LuaInterface.LuaCSFunction(SetActionIdle)),
			new LuaMethod("ChangeRoleAction", new LuaInterface.LuaCSFunction(ChangeRoleAction)),
			new LuaMethod("ChangeCharacter", new LuaInterface.LuaCSFunction(ChangeCharacter)),
			new LuaMethod("ShowNoCharacter", new LuaInterface.LuaCSFunction(ShowNoCharacter)),
			new LuaMethod("ReShowCharacter", new LuaInterface.LuaCSFunction(ReShowCharacter)),
			new LuaMethod("ShowQingjia", new LuaInterface.LuaCSFunction(ShowQingjia)),
			new LuaMethod("UnlockHero", new LuaInterface.LuaCSFunction(UnlockHero)),
			new LuaMethod("LinkNameRender", new LuaInterface.LuaCSFunction(LinkNameRender)),
			new LuaMethod("IsMyHeroStand", new LuaInterface.LuaCSFunction(IsMyHeroStand)),
			new LuaMethod("ShowCharacter", new LuaInterface.LuaCSFunction(ShowCharacter)),
			new LuaMethod("GetCharacterPos", new LuaInterface.LuaCSFunction(GetCharacterPos)),
			new LuaMethod("RotateTheRole", new LuaInterface.LuaCSFunction(RotateTheRole)),
			new LuaMethod("LoadUnlockRoleEffect", new LuaInterface.LuaCSFunction(LoadUnlockRoleEffect)),
			new LuaMethod("SetRoleIndex", new LuaInterface.LuaCSFunction(SetRoleIndex)),
			new LuaMethod("New", _CreateRole3D_Evbelio),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Field table: each entry pairs a getter and a setter callback for a public member.
		// instance is given a null setter, so scripts can read the shared instance but cannot
		// assign it through this binding.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("objParentHero", get_objParentHero, set_objParentHero),
			new LuaField("v3PosRole", get_v3PosRole, set_v3PosRole),
			new LuaField("v3ScaleRole", get_v3ScaleRole, set_v3ScaleRole),
			new LuaField("fChangeCharacterDelay", get_fChangeCharacterDelay, set_fChangeCharacterDelay),
			new LuaField("fTimeIconMove", get_fTimeIconMove, set_fTimeIconMove),
			new LuaField("fTimeWaitYingHua", get_fTimeWaitYingHua, set_fTimeWaitYingHua),
			new LuaField("fTimeHalfShow", get_fTimeHalfShow, set_fTimeHalfShow),
			new LuaField("isEnterFromPause", get_isEnterFromPause, set_isEnterFromPause),
			new LuaField("instance", get_instance, null),
		};

		// RegisterLib receives both arrays whole, so they must be complete before this call; a
		// name left out of regs or fields cannot be reached from Lua under this library.
		LuaScriptMgr.RegisterLib(L, "Role3D_Evbelio", typeof(Role3D_Evbelio), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound as Role3D_Evbelio.New; it never creates an object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateRole3D_Evbelio(System.IntPtr L)
	{
		// luaL_error raises a Lua error with this message instead of returning normally, so the
		// return below only satisfies the C# signature.
		LuaInterface.LuaDLL.luaL_error(L, "Role3D_Evbelio class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType as one result, hence the return value 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every instance field below: the object being indexed sits at index
	/// 1, and the field value is pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_objParentHero(System.IntPtr L)
	{
		// A null result passes the cast unchanged and is handled by the check below rather than
		// failing here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		// A null obj means index 1 did not yield a Role3D_Evbelio object; both branches below end
		// in a Lua error.
		if (obj == null)
		{
			// The Lua type at index 1 chooses the message: a table there is reported as an unknown
			// member name, any other value as indexing a nil value.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objParentHero");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objParentHero on a nil value");
			}
		}

		// Reached only with a non-null obj, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.objParentHero);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_v3PosRole(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v3PosRole");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v3PosRole on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.v3PosRole);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_v3ScaleRole(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v3ScaleRole");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v3ScaleRole on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.v3ScaleRole);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fChangeCharacterDelay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fChangeCharacterDelay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fChangeCharacterDelay on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fChangeCharacterDelay);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fTimeIconMove(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fTimeIconMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fTimeIconMove on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fTimeIconMove);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fTimeWaitYingHua(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fTimeWaitYingHua");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fTimeWaitYingHua on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fTimeWaitYingHua);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fTimeHalfShow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fTimeHalfShow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fTimeHalfShow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.fTimeHalfShow);
		return 1;
	}

	/// <summary>
	/// The setter reads this member with GetBoolean, so the pushed value reaches Lua as a boolean.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEnterFromPause(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isEnterFromPause");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isEnterFromPause on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isEnterFromPause);
		return 1;
	}

	/// <summary>
	/// Reads no arguments: the static Role3D_Evbelio.instance is pushed regardless of what is on
	/// the stack, so the same value comes back whether the field is read on the library table or on
	/// an instance.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_instance(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, Role3D_Evbelio.instance);
		return 1;
	}

	/// <summary>
	/// Setter pattern shared by every set_ callback: the object is at index 1, the key at 2 and the
	/// new value at 3, following the __newindex argument order; nothing is pushed back, so each
	/// returns 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_objParentHero(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objParentHero");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objParentHero on a nil value");
			}
		}

		// The value at index 3 is fetched with GetUnityObject, which is told the expected type,
		// and then cast to GameObject for the field.
		obj.objParentHero = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_v3PosRole(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v3PosRole");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v3PosRole on a nil value");
			}
		}

		// GetVector3 converts the Lua value at index 3 into a Vector3 that replaces the stored
		// position.
		obj.v3PosRole = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_v3ScaleRole(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v3ScaleRole");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v3ScaleRole on a nil value");
			}
		}

		obj.v3ScaleRole = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fChangeCharacterDelay(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fChangeCharacterDelay");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fChangeCharacterDelay on a nil value");
			}
		}

		// Lua numbers arrive as double and are narrowed to float here, so a value such as 0.1 is
		// stored as the nearest float, about 0.100000001.
		obj.fChangeCharacterDelay = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fTimeIconMove(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fTimeIconMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fTimeIconMove on a nil value");
			}
		}

		obj.fTimeIconMove = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fTimeWaitYingHua(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fTimeWaitYingHua");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fTimeWaitYingHua on a nil value");
			}
		}

		obj.fTimeWaitYingHua = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fTimeHalfShow(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fTimeHalfShow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fTimeHalfShow on a nil value");
			}
		}

		obj.fTimeHalfShow = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isEnterFromPause(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isEnterFromPause");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isEnterFromPause on a nil value");
			}
		}

		// GetBoolean reads index 3 as a C# bool for the flag.
		obj.isEnterFromPause = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Method wrappers below take the instance from index 1 through GetUnityObjectSelf, which
	/// matches Lua's colon call obj:InitAwake(); the count given to CheckArgsCount includes that
	/// self argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int InitAwake(System.IntPtr L)
	{
		// The expected count of 1 is self alone, since InitAwake takes no parameters.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.InitAwake();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetRoleIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		// The int result is pushed back as the single Lua return value, hence return 1.
		int o = obj.GetRoleIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetForm(System.IntPtr L)
	{
		// Two slots: self plus the form value at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		// GetNetObject returns the value at index 2 as an object; it is unboxed as int and then
		// converted to NSNS_FormType, so the boxed value must be an int or an enum whose
		// underlying type is int.
		RoleData.NSNS_FormType arg0 = (RoleData.NSNS_FormType)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(RoleData.NSNS_FormType));
		obj.SetForm(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowAction_Force(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.ShowAction_Force();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetActionIdle(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		// The Lua number is truncated toward zero when cast to int, so 2.9 becomes 2 and -1.5
		// becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetActionIdle(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeRoleAction(System.IntPtr L)
	{
		// The overload is chosen only by stack size, not by argument type: 1 means only self was
		// passed, 2 means self plus a RoleType.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
			obj.ChangeRoleAction();
			return 0;
		}
		else if (count == 2)
		{
			Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
			// Same unboxing as in SetForm, here converting to RoleData.RoleType.
			RoleData.RoleType arg0 = (RoleData.RoleType)(int)LuaScriptMgr.GetNetObject(L, 2, typeof(RoleData.RoleType));
			obj.ChangeRoleAction(arg0);
			return 0;
		}

		// Any other count, such as three values, ends here with a Lua error; the return 0 follows
		// only because the signature requires a value.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Role3D_Evbelio.ChangeRoleAction");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeCharacter(System.IntPtr L)
	{
		// Three slots: self and two integers, each truncated from a Lua number as in
		// SetActionIdle.
		LuaScriptMgr.CheckArgsCount(L, 3);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ChangeCharacter(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowNoCharacter(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.ShowNoCharacter();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReShowCharacter(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.ReShowCharacter();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowQingjia(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.ShowQingjia();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnlockHero(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.UnlockHero();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LinkNameRender(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		// Each delegate argument is built in one of two ways: a Lua function is wrapped in a C#
		// lambda, and any other value is fetched with GetNetObject and cast to the expected
		// delegate type.
		PlayerMaterial.delegate_UseHiddingRate arg0 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (PlayerMaterial.delegate_UseHiddingRate)LuaScriptMgr.GetNetObject(L, 2, typeof(PlayerMaterial.delegate_UseHiddingRate));
		}
		else
		{
			// The lambda captures func and the state pointer L of this call, and uses both
			// whenever the component later invokes the delegate.
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (float param0) =>
			{
				// BeginPCall returns a stack position that PCall and EndPCall both receive; the
				// float is pushed as the one argument, hence the 1 given to PCall, and the lambda
				// hands no value back to C#.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			}
			;
		}

		Role3D_Evbelio.delegate_ResetName arg1 = null;
		LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

		// Same two-way handling for the third argument, whose wrapper pushes an int instead of a
		// float.
		if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Role3D_Evbelio.delegate_ResetName)LuaScriptMgr.GetNetObject(L, 3, typeof(Role3D_Evbelio.delegate_ResetName));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (int param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			}
			;
		}

		// Both delegates built above are passed together in a single call.
		obj.LinkNameRender(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int IsMyHeroStand(System.IntPtr L)
	{
		// Two slots: self and the Transform at index 2; the bool answer is pushed as the single
		// result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		bool o = obj.IsMyHeroStand(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ShowCharacter(System.IntPtr L)
	{
		// As in ChangeRoleAction, only the stack size picks the overload: obj:ShowCharacter()
		// gives 1 and calls the parameterless form, obj:ShowCharacter(3) gives 2 and calls the int
		// overload with 3.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
			obj.ShowCharacter();
			return 0;
		}
		else if (count == 2)
		{
			Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.ShowCharacter(arg0);
			return 0;
		}

		// Any count other than 1 or 2 ends in a Lua error naming this method.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: Role3D_Evbelio.ShowCharacter");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetCharacterPos(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		// The returned Vector3 is pushed as the one result.
		UnityEngine.Vector3 o = obj.GetCharacterPos();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int RotateTheRole(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		// The number at index 2 is narrowed from double to float before the call.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.RotateTheRole(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadUnlockRoleEffect(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		obj.LoadUnlockRoleEffect();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetRoleIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		Role3D_Evbelio obj = (Role3D_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "Role3D_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Index 3 is read as a string with GetLuaString and passed on with the int truncated from
		// index 2.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetRoleIndex(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Equality metamethod registered as "__eq"; Lua calls it with the two operands, and both are
	/// compared as UnityEngine.Object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any operand that is not a UnityEngine.Object into null, so two such
		// operands compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's overloaded == operator, which compares the underlying
		// objects and treats a destroyed object as equal to null, instead of comparing the
		// Lua-side values.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
