/*
 * Exposes one Unity component type to Lua under the global name GameMainBLL_Evbelio. Register
 * builds a table of method callbacks and a table of field getter and setter pairs, then hands both
 * to LuaScriptMgr.RegisterLib. Field callbacks find the target object in stack slot 1, and setters
 * also read the new value from slot 3; a missing object raises a Lua error. Method callbacks check
 * the argument count (self included), take self from slot 1, convert the other slots to C# values,
 * call the component and push any result back. Lua functions given where a delegate is expected
 * are wrapped in C# lambdas that call back into the same Lua state L later.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// Binds GameMainBLL_Evbelio into Lua as a set of static callbacks. Each callback reads its
/// arguments from the Lua stack of L and returns the number of values it pushed.
/// </summary>
public class GameMainBLL_EvbelioWrap
{
	/// <summary>
	/// Empty public constructor; every callback below is static, so nothing in this class needs an
	/// instance.
	/// </summary>
	public GameMainBLL_EvbelioWrap() {}

	/// <summary>
	/// Cached Type of the wrapped component, pushed to Lua by GetClassType so that scripts can get
	/// the runtime type without another typeof lookup.
	/// </summary>
	static Type classType = typeof(GameMainBLL_Evbelio);

	/// <summary>
	/// Must run before any script uses GameMainBLL_Evbelio, because the name only exists in Lua
	/// after RegisterLib.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the key a Lua script uses with the static callback that answers it. The
		// keys mostly match the C# method names, but "New" maps to _CreateGameMainBLL_Evbelio and
		// "__eq" maps to Lua_Eq, so Lua equality on wrapped values is routed through this class.
		// Adding a method to the Lua API means adding both a callback and an entry here.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("StartCounter_ShowLiBaoItems", StartCounter_ShowLiBaoItems),
			new LuaMethod("SetMissionCallback", SetMissionCallback),
			new LuaMethod("SkipCameraPath", SkipCameraPath),
			new LuaMethod("GameFinish", GameFinish),
			new LuaMethod("DestroySelf", DestroySelf),
			new LuaMethod("SetPlayerDelegate", SetPlayerDelegate),
			new LuaMethod("SetGameDelegate", SetGameDelegate),
			new LuaMethod("SetGameObject", SetGameObject),
			new LuaMethod("Init_RoleData", Init_RoleData),
			new LuaMethod("Role_RefreshHP", Role_RefreshHP),
			new LuaMethod("SetEnergyFly", SetEnergyFly),
			new LuaMethod("UseItem_Skill", UseItem_Skill),
			new LuaMethod("UseItem_Buff", UseItem_Buff),
			new LuaMethod("UseItem_HuDun", UseItem_HuDun),
			new LuaMethod("Role_RefreshEffect", Role_RefreshEffect),
			new LuaMethod("Role_GetRunDistance", Role_GetRunDistance),
			new LuaMethod("RoleActon_DoLarge", RoleActon_DoLarge),
			new LuaMethod("RoleAction_DoSmall", RoleAction_DoSmall),
			new LuaMethod("Pause_Time", Pause_Time),
			new LuaMethod("Resume_Time", Resume_Time),
			new LuaMethod("PauseAndShowView", PauseAndShowView),
			new LuaMethod("Pause", Pause),
			new LuaMethod("Resume", Resume),
			new LuaMethod("Pause_LiBao", Pause_LiBao),
			new LuaMethod("Resume_LiBao", Resume_LiBao),
			new LuaMethod("ShowHideMainCamera", ShowHideMainCamera),
			new LuaMethod("FuHuoOk", FuHuoOk),
			new LuaMethod("IsFinishTeachStage", IsFinishTeachStage),
			new LuaMethod("ShowUIEffect", ShowUIEffect),
			new LuaMethod("GetPlayerBuff", GetPlayerBuff),
			new LuaMethod("GetPlayerCount", GetPlayerCount),
			new LuaMethod("SetMissionItemName", SetMissionItemName),
			new LuaMethod("IsMissionItem", IsMissionItem),
			new LuaMethod("Delegate_OnCameraPathOver", Delegate_OnCameraPathOver),
			new LuaMethod("StartRun", StartRun),
			new LuaMethod("OnBuffStageChange_CiTie", OnBuffStageChange_CiTie),
			new LuaMethod("SetPlayerRigidbodyConstraints", SetPlayerRigidbodyConstraints),
			new LuaMethod("StartCameraPath", StartCameraPath),
			new LuaMethod("New", _CreateGameMainBLL_Evbelio),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field entry gives a Lua-visible name, a getter and a setter. The instance and
		// attrStageTime entries pass null for the setter, so only a getter is registered for those
		// two names. The getter and setter for a name must agree on the C# member they touch.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("transScreeneEnemyParent", get_transScreeneEnemyParent, set_transScreeneEnemyParent),
			new LuaField("playerManager", get_playerManager, set_playerManager),
			new LuaField("gameMainBLL", get_gameMainBLL, set_gameMainBLL),
			new LuaField("trans_FlyTarget_Mission", get_trans_FlyTarget_Mission, set_trans_FlyTarget_Mission),
			new LuaField("trans_FlyTarget_Money", get_trans_FlyTarget_Money, set_trans_FlyTarget_Money),
			new LuaField("trans_FlyTarget_Fruit", get_trans_FlyTarget_Fruit, set_trans_FlyTarget_Fruit),
			new LuaField("isShowView_Pause", get_isShowView_Pause, set_isShowView_Pause),
			new LuaField("isShowScreenEnemy", get_isShowScreenEnemy, set_isShowScreenEnemy),
			new LuaField("action_ReviveSuccess", get_action_ReviveSuccess, set_action_ReviveSuccess),
			new LuaField("action_AddMoney", get_action_AddMoney, set_action_AddMoney),
			new LuaField("action_EarnLiBao", get_action_EarnLiBao, set_action_EarnLiBao),
			new LuaField("Delegate_OnAddScore", get_Delegate_OnAddScore, set_Delegate_OnAddScore),
			new LuaField("action_OnTimeChange", get_action_OnTimeChange, set_action_OnTimeChange),
			new LuaField("action_OnShowStageTarget", get_action_OnShowStageTarget, set_action_OnShowStageTarget),
			new LuaField("action_OnTriggerShowWin", get_action_OnTriggerShowWin, set_action_OnTriggerShowWin),
			new LuaField("action_OnStartRun", get_action_OnStartRun, set_action_OnStartRun),
			new LuaField("action_OnDoSmaller", get_action_OnDoSmaller, set_action_OnDoSmaller),
			new LuaField("action_OnBuffStageChange_CiTie", get_action_OnBuffStageChange_CiTie, set_action_OnBuffStageChange_CiTie),
			new LuaField("action_OnLiBaoAward_TimeOut", get_action_OnLiBaoAward_TimeOut, set_action_OnLiBaoAward_TimeOut),
			new LuaField("action_OnAddScoreByDistance", get_action_OnAddScoreByDistance, set_action_OnAddScoreByDistance),
			new LuaField("instance", get_instance, null),
			new LuaField("attrStageTime", get_attrStageTime, null),
			new LuaField("attrHaveCameraPath", get_attrHaveCameraPath, set_attrHaveCameraPath),
		};

		// Registers the two tables under the Lua name GameMainBLL_Evbelio, with the wrapped type
		// as the class and MonoBehaviour named as its parent type.
		LuaScriptMgr.RegisterLib(L, "GameMainBLL_Evbelio", typeof(GameMainBLL_Evbelio), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Bound to the Lua name "New". It raises a Lua error every time, so scripts cannot create the
	/// component through this binding and must obtain an existing one, for example through the
	/// instance getter. luaL_error does not return normally, so the return statement after it is
	/// never reached.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGameMainBLL_Evbelio(IntPtr L)
	{
		LuaDLL.luaL_error(L, "GameMainBLL_Evbelio class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType; returns 1 because exactly one value is left on the stack for
	/// the Lua caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Field getter for transScreeneEnemyParent. In an index callback, slot 1 holds the indexed
	/// value and slot 2 the key. GetLuaObject turns slot 1 into the C# object behind it. A null
	/// result means slot 1 held no component. If slot 1 is a table, such as the class table itself
	/// read with a dot, the error says the member is unknown. Otherwise the error reports an index
	/// on nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transScreeneEnemyParent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		// luaL_error unwinds the Lua call and never returns, so the dereference of obj below is
		// only reached when obj is not null.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transScreeneEnemyParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transScreeneEnemyParent on a nil value");
			}
		}

		// Pushes the Transform the field currently holds. One value goes back to Lua, hence the
		// return of 1.
		LuaScriptMgr.Push(L, obj.transScreeneEnemyParent);
		return 1;
	}

	/// <summary>
	/// Getter for playerManager. It has the same null check as the other getters and pushes the
	/// PlayerManager reference stored on the component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playerManager(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerManager");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerManager on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.playerManager);
		return 1;
	}

	/// <summary>
	/// Getter for gameMainBLL. It pushes the GameMainBLL reference held by this component, so
	/// scripts can reach it through this object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameMainBLL(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gameMainBLL");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gameMainBLL on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.gameMainBLL);
		return 1;
	}

	/// <summary>
	/// Getter for trans_FlyTarget_Mission, a Transform field. The nil and table error branches
	/// match those of the other getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trans_FlyTarget_Mission(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trans_FlyTarget_Mission");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trans_FlyTarget_Mission on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.trans_FlyTarget_Mission);
		return 1;
	}

	/// <summary>
	/// Getter for trans_FlyTarget_Money. It reads slot 1, checks for null and pushes the Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trans_FlyTarget_Money(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trans_FlyTarget_Money");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trans_FlyTarget_Money on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.trans_FlyTarget_Money);
		return 1;
	}

	/// <summary>
	/// Getter for trans_FlyTarget_Fruit, the third Transform in the trans_FlyTarget group. The same
	/// two error messages apply.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_trans_FlyTarget_Fruit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trans_FlyTarget_Fruit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trans_FlyTarget_Fruit on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.trans_FlyTarget_Fruit);
		return 1;
	}

	/// <summary>
	/// Getter for the boolean isShowView_Pause. The value is pushed as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShowView_Pause(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowView_Pause");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowView_Pause on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isShowView_Pause);
		return 1;
	}

	/// <summary>
	/// Getter for the boolean isShowScreenEnemy. It has the same guard and pushes a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShowScreenEnemy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowScreenEnemy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowScreenEnemy on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isShowScreenEnemy);
		return 1;
	}

	/// <summary>
	/// Getter for the action_ReviveSuccess delegate. If a script set it from a Lua function, the
	/// field holds the C# lambda built by the setter, so this returns that wrapper and not the
	/// original Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_ReviveSuccess(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_ReviveSuccess");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_ReviveSuccess on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_ReviveSuccess);
		return 1;
	}

	/// <summary>
	/// Getter for action_AddMoney, an Action taking an int and a bool. It pushes whatever delegate
	/// the field holds, including a wrapper installed from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_AddMoney(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_AddMoney");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_AddMoney on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_AddMoney);
		return 1;
	}

	/// <summary>
	/// Getter for the parameterless action_EarnLiBao delegate. It follows the same rules as the
	/// other delegate getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_EarnLiBao(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_EarnLiBao");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_EarnLiBao on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_EarnLiBao);
		return 1;
	}

	/// <summary>
	/// Getter for Delegate_OnAddScore, which has the component's own Delegate_AddScore type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Delegate_OnAddScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Delegate_OnAddScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Delegate_OnAddScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Delegate_OnAddScore);
		return 1;
	}

	/// <summary>
	/// Getter for action_OnTimeChange, an Action taking a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnTimeChange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnTimeChange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnTimeChange on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnTimeChange);
		return 1;
	}

	/// <summary>
	/// Getter for the parameterless action_OnShowStageTarget delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnShowStageTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnShowStageTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnShowStageTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnShowStageTarget);
		return 1;
	}

	/// <summary>
	/// Getter for the parameterless action_OnTriggerShowWin delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnTriggerShowWin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnTriggerShowWin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnTriggerShowWin on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnTriggerShowWin);
		return 1;
	}

	/// <summary>
	/// Getter for the parameterless action_OnStartRun delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnStartRun(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnStartRun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnStartRun on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnStartRun);
		return 1;
	}

	/// <summary>
	/// Getter for the parameterless action_OnDoSmaller delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnDoSmaller(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnDoSmaller");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnDoSmaller on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnDoSmaller);
		return 1;
	}

	/// <summary>
	/// Getter for action_OnBuffStageChange_CiTie, an Action taking a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnBuffStageChange_CiTie(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnBuffStageChange_CiTie");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnBuffStageChange_CiTie on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnBuffStageChange_CiTie);
		return 1;
	}

	/// <summary>
	/// Getter for the parameterless action_OnLiBaoAward_TimeOut delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnLiBaoAward_TimeOut(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnLiBaoAward_TimeOut");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnLiBaoAward_TimeOut on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnLiBaoAward_TimeOut);
		return 1;
	}

	/// <summary>
	/// Getter for action_OnAddScoreByDistance, an Action taking an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_action_OnAddScoreByDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnAddScoreByDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnAddScoreByDistance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.action_OnAddScoreByDistance);
		return 1;
	}

	/// <summary>
	/// Getter for the static instance member. Unlike the other getters it ignores slot 1 and has no
	/// null check, so it works on the class table itself. If the static holds no object, that empty
	/// value is what Lua receives.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, GameMainBLL_Evbelio.instance);
		return 1;
	}

	/// <summary>
	/// Getter for attrStageTime. It is one of the two field entries registered without a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrStageTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrStageTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrStageTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrStageTime);
		return 1;
	}

	/// <summary>
	/// Getter for attrHaveCameraPath, a boolean. Its setter appears further down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_attrHaveCameraPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrHaveCameraPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrHaveCameraPath on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.attrHaveCameraPath);
		return 1;
	}

	/// <summary>
	/// Setter for transScreeneEnemyParent. In an assignment callback, slot 1 is the target, slot 2
	/// the key and slot 3 the new value. The target goes through the same null check as in the
	/// getters before slot 3 is read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_transScreeneEnemyParent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name transScreeneEnemyParent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index transScreeneEnemyParent on a nil value");
			}
		}

		// GetUnityObject reads slot 3 as a Transform before the assignment. Setters push nothing
		// and return 0.
		obj.transScreeneEnemyParent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for playerManager. The value in slot 3 is read as a PlayerManager and stored on the
	/// component.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playerManager(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerManager");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerManager on a nil value");
			}
		}

		obj.playerManager = (PlayerManager)LuaScriptMgr.GetUnityObject(L, 3, typeof(PlayerManager));
		return 0;
	}

	/// <summary>
	/// Setter for gameMainBLL. Slot 3 is read as a GameMainBLL.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_gameMainBLL(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name gameMainBLL");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index gameMainBLL on a nil value");
			}
		}

		obj.gameMainBLL = (GameMainBLL)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameMainBLL));
		return 0;
	}

	/// <summary>
	/// Setter for trans_FlyTarget_Mission. Slot 3 is read as a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trans_FlyTarget_Mission(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trans_FlyTarget_Mission");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trans_FlyTarget_Mission on a nil value");
			}
		}

		obj.trans_FlyTarget_Mission = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for trans_FlyTarget_Money. Slot 3 is read as a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trans_FlyTarget_Money(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trans_FlyTarget_Money");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trans_FlyTarget_Money on a nil value");
			}
		}

		obj.trans_FlyTarget_Money = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for trans_FlyTarget_Fruit. Slot 3 is read as a Transform.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_trans_FlyTarget_Fruit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name trans_FlyTarget_Fruit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index trans_FlyTarget_Fruit on a nil value");
			}
		}

		obj.trans_FlyTarget_Fruit = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// Setter for isShowView_Pause. Slot 3 is read with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isShowView_Pause(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowView_Pause");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowView_Pause on a nil value");
			}
		}

		obj.isShowView_Pause = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for isShowScreenEnemy. Slot 3 is read with GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isShowScreenEnemy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowScreenEnemy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowScreenEnemy on a nil value");
			}
		}

		obj.isShowScreenEnemy = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for action_ReviveSuccess. The value can be a Lua function or a .NET delegate object.
	/// Plain assignment replaces whatever handlers the field held before, so assigning from Lua
	/// does not add to an existing chain.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_ReviveSuccess(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_ReviveSuccess");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_ReviveSuccess on a nil value");
			}
		}

		// The type of slot 3 decides which branch runs: anything other than a Lua function is
		// fetched as a .NET object of the field's delegate type.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_ReviveSuccess = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// A Lua function is turned into a LuaFunction handle and captured by a parameterless
			// lambda. The lambda runs func.Call when the C# side fires action_ReviveSuccess.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_ReviveSuccess = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_AddMoney, an Action taking an int and a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_AddMoney(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_AddMoney");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_AddMoney on a nil value");
			}
		}

		// Same branch rule as the other delegate setters: a value in slot 3 that is not a Lua
		// function is fetched as a .NET delegate.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_AddMoney = (System.Action<int, System.Boolean>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<int, System.Boolean>));
		}
		else
		{
			// The wrapper captures func and L. When fired, it records the stack top with
			// BeginPCall, pushes the int and then the bool, and calls with an argument count of 2.
			// EndPCall then restores the stack using the recorded top. For example, firing it with
			// (50, true) gives the Lua function the arguments 50 and true in that order.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_AddMoney = (int param0, System.Boolean param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_EarnLiBao. It takes a parameterless delegate, which is wrapped with
	/// func.Call when a Lua function is given.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_EarnLiBao(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_EarnLiBao");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_EarnLiBao on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_EarnLiBao = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// Parameterless wrapper: no arguments are pushed, so Call is used instead of the
			// BeginPCall and PCall sequence.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_EarnLiBao = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for Delegate_OnAddScore, which has the component's Delegate_AddScore type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Delegate_OnAddScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Delegate_OnAddScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Delegate_OnAddScore on a nil value");
			}
		}

		// The delegate branch casts the .NET object to GameMainBLL_Evbelio.Delegate_AddScore.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			obj.Delegate_OnAddScore = (GameMainBLL_Evbelio.Delegate_AddScore)LuaScriptMgr.GetNetObject(L, 3, typeof(GameMainBLL_Evbelio.Delegate_AddScore));
		}
		else
		{
			// The lambda's parameter types come from Delegate_AddScore. Both values are pushed in
			// order and PCall is told 2 arguments.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.Delegate_OnAddScore = (param0, param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnTimeChange, an Action taking a float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnTimeChange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnTimeChange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnTimeChange on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnTimeChange = (System.Action<System.Single>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Single>));
		}
		else
		{
			// A single float is pushed, so PCall gets an argument count of 1. EndPCall restores
			// the stack to the top recorded before the push.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnTimeChange = (float param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnShowStageTarget, a parameterless Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnShowStageTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnShowStageTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnShowStageTarget on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnShowStageTarget = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// The wrapper forwards a parameterless fire to func.Call.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnShowStageTarget = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnTriggerShowWin, a parameterless Action. It follows the same two-branch
	/// rule.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnTriggerShowWin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnTriggerShowWin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnTriggerShowWin on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnTriggerShowWin = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// Wraps the Lua function so that firing the C# delegate calls it with no arguments.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnTriggerShowWin = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnStartRun, a parameterless Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnStartRun(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnStartRun");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnStartRun on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnStartRun = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// A parameterless wrapper around func.Call.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnStartRun = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnDoSmaller, a parameterless Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnDoSmaller(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnDoSmaller");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnDoSmaller on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnDoSmaller = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// A parameterless wrapper around func.Call.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnDoSmaller = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnBuffStageChange_CiTie, an Action taking a bool.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnBuffStageChange_CiTie(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnBuffStageChange_CiTie");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnBuffStageChange_CiTie on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnBuffStageChange_CiTie = (System.Action<System.Boolean>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Boolean>));
		}
		else
		{
			// The bool argument is pushed as a Lua boolean, and PCall is given 1 argument.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnBuffStageChange_CiTie = (bool param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnLiBaoAward_TimeOut, a parameterless Action.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnLiBaoAward_TimeOut(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnLiBaoAward_TimeOut");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnLiBaoAward_TimeOut on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnLiBaoAward_TimeOut = (System.Action)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action));
		}
		else
		{
			// A parameterless wrapper around func.Call.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnLiBaoAward_TimeOut = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for action_OnAddScoreByDistance, an Action taking an int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_action_OnAddScoreByDistance(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name action_OnAddScoreByDistance");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index action_OnAddScoreByDistance on a nil value");
			}
		}

		// Slot 3 is checked for a Lua function before it is read.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 obj.action_OnAddScoreByDistance = (System.Action<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Action<System.Int32>));
		}
		else
		{
			// One int is pushed per fire. For example, firing with 120 calls the Lua function with
			// the number 120.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.action_OnAddScoreByDistance = (int param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	/// <summary>
	/// Setter for attrHaveCameraPath. Slot 3 is read with GetBoolean and stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_attrHaveCameraPath(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name attrHaveCameraPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index attrHaveCameraPath on a nil value");
			}
		}

		obj.attrHaveCameraPath = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Called from Lua with colon syntax, so CheckArgsCount(2) counts self plus one number.
	/// GetUnityObjectSelf reads self from slot 1 using the type name given. The Lua number arrives
	/// as a double and is narrowed to float, so very precise values lose digits.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCounter_ShowLiBaoItems(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.StartCounter_ShowLiBaoItems(arg0);
		return 0;
	}

	/// <summary>
	/// Takes self and one callback. Slot 2 may be a Lua function, which is wrapped in a lambda
	/// taking an int, or a .NET delegate of type Action&lt;int&gt;.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMissionCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		System.Action<System.Int32> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Action<System.Int32>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<System.Int32>));
		}
		else
		{
			// Uses GetLuaFunction here, while the field setters use ToLuaFunction. The resulting
			// handle is captured by the lambda and called each time the component invokes the
			// callback.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		// The component receives a plain C# delegate and does not know whether it came from Lua.
		obj.SetMissionCallback(arg0);
		return 0;
	}

	/// <summary>
	/// No arguments besides self, so the count is 1. The call returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkipCameraPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.SkipCameraPath();
		return 0;
	}

	/// <summary>
	/// Self plus one boolean, read from slot 2 with GetBoolean and passed straight to GameFinish.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.GameFinish(arg0);
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to DestroySelf and returns nothing to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroySelf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.DestroySelf();
		return 0;
	}

	/// <summary>
	/// Takes self plus seven callbacks, 8 slots in total, and converts them in slot order 2 to 8
	/// into arg0 to arg6. Each slot is handled on its own: a Lua function becomes a wrapper lambda,
	/// and anything else is fetched as a .NET delegate of the expected type. Changing the C#
	/// signature means changing both the count and this order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerDelegate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		PlayerManager.GameOver arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (PlayerManager.GameOver)LuaScriptMgr.GetNetObject(L, 2, typeof(PlayerManager.GameOver));
		}
		else
		{
			// The GameOver wrapper pushes its one argument and calls with a count of 1.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		PlayerCount.AddTime arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (PlayerCount.AddTime)LuaScriptMgr.GetNetObject(L, 3, typeof(PlayerCount.AddTime));
		}
		else
		{
			// The AddTime wrapper pushes its second argument with PushVarObject, so Lua receives
			// whatever runtime value it holds, and calls with 2 arguments.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0, param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.PushVarObject(L, param1);
				func.PCall(oldTop, 2);
				func.EndPCall(oldTop);
			};
		}

		PlayerManager.NumberChange arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (PlayerManager.NumberChange)LuaScriptMgr.GetNetObject(L, 4, typeof(PlayerManager.NumberChange));
		}
		else
		{
			// The NumberChange wrapper pushes all three parameters in order, giving an argument
			// count of 3.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0, param1, param2) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				LuaScriptMgr.Push(L, param2);
				func.PCall(oldTop, 3);
				func.EndPCall(oldTop);
			};
		}

		PlayerManager.FloatChange arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (PlayerManager.FloatChange)LuaScriptMgr.GetNetObject(L, 5, typeof(PlayerManager.FloatChange));
		}
		else
		{
			// The FloatChange wrapper also forwards three parameters in order.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = (param0, param1, param2) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				LuaScriptMgr.Push(L, param2);
				func.PCall(oldTop, 3);
				func.EndPCall(oldTop);
			};
		}

		System.Action arg4 = null;
		LuaTypes funcType5 = LuaDLL.lua_type(L, 6);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			arg4 = (System.Action)LuaScriptMgr.GetNetObject(L, 6, typeof(System.Action));
		}
		else
		{
			// Slot 6 is a parameterless Action. Its wrapper uses Call because there is nothing to
			// push.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = () =>
			{
				func.Call();
			};
		}

		PlayerCount.AddTime_KillEnemy arg5 = null;
		LuaTypes funcType6 = LuaDLL.lua_type(L, 7);

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			arg5 = (PlayerCount.AddTime_KillEnemy)LuaScriptMgr.GetNetObject(L, 7, typeof(PlayerCount.AddTime_KillEnemy));
		}
		else
		{
			// The AddTime_KillEnemy wrapper pushes the middle parameter with PushVarObject and the
			// outer two with Push, for 3 arguments in total.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
			arg5 = (param0, param1, param2) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.PushVarObject(L, param1);
				LuaScriptMgr.Push(L, param2);
				func.PCall(oldTop, 3);
				func.EndPCall(oldTop);
			};
		}

		System.Action arg6 = null;
		LuaTypes funcType7 = LuaDLL.lua_type(L, 8);

		if (funcType7 != LuaTypes.LUA_TFUNCTION)
		{
			arg6 = (System.Action)LuaScriptMgr.GetNetObject(L, 8, typeof(System.Action));
		}
		else
		{
			// Slot 8, the last callback, is another parameterless Action.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			arg6 = () =>
			{
				func.Call();
			};
		}

		// All seven delegates are passed in the order they were read. Wrappers built from Lua
		// functions stay valid as long as the component keeps them.
		obj.SetPlayerDelegate(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// Takes self plus ten callbacks, 11 slots in total, read from slots 2 to 11 into arg0 to arg9.
	/// The signatures in order are: Action&lt;int, bool&gt;; Delegate_AddScore;
	/// Action&lt;float&gt;; four parameterless Actions; Action&lt;bool&gt;; Action&lt;int&gt;. Each
	/// slot follows the same rule: a Lua function gets a wrapper, and anything else is fetched as a
	/// .NET delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameDelegate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 11);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		System.Action<System.Int32, System.Boolean> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			arg0 = (System.Action<System.Int32, System.Boolean>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Action<System.Int32, System.Boolean>));
		}
		else
		{
			// The first callback forwards an int and a bool, so PCall gets 2 arguments.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg0 = (param0, param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				func.EndPCall(oldTop);
			};
		}

		GameMainBLL_Evbelio.Delegate_AddScore arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (GameMainBLL_Evbelio.Delegate_AddScore)LuaScriptMgr.GetNetObject(L, 3, typeof(GameMainBLL_Evbelio.Delegate_AddScore));
		}
		else
		{
			// The Delegate_AddScore wrapper pushes both of its parameters in declaration order.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0, param1) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(oldTop, 2);
				func.EndPCall(oldTop);
			};
		}

		System.Action<System.Single> arg2 = null;
		LuaTypes funcType3 = LuaDLL.lua_type(L, 4);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (System.Action<System.Single>)LuaScriptMgr.GetNetObject(L, 4, typeof(System.Action<System.Single>));
		}
		else
		{
			// The single float argument is forwarded with a count of 1.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		System.Action arg3 = null;
		LuaTypes funcType4 = LuaDLL.lua_type(L, 5);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (System.Action)LuaScriptMgr.GetNetObject(L, 5, typeof(System.Action));
		}
		else
		{
			// Slots 5 to 9 are parameterless Actions. Each wrapper simply calls the captured
			// LuaFunction.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = () =>
			{
				func.Call();
			};
		}

		System.Action arg4 = null;
		LuaTypes funcType5 = LuaDLL.lua_type(L, 6);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			arg4 = (System.Action)LuaScriptMgr.GetNetObject(L, 6, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = () =>
			{
				func.Call();
			};
		}

		System.Action arg5 = null;
		LuaTypes funcType6 = LuaDLL.lua_type(L, 7);

		if (funcType6 != LuaTypes.LUA_TFUNCTION)
		{
			arg5 = (System.Action)LuaScriptMgr.GetNetObject(L, 7, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
			arg5 = () =>
			{
				func.Call();
			};
		}

		System.Action arg6 = null;
		LuaTypes funcType7 = LuaDLL.lua_type(L, 8);

		if (funcType7 != LuaTypes.LUA_TFUNCTION)
		{
			arg6 = (System.Action)LuaScriptMgr.GetNetObject(L, 8, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 8);
			arg6 = () =>
			{
				func.Call();
			};
		}

		System.Action arg7 = null;
		LuaTypes funcType8 = LuaDLL.lua_type(L, 9);

		if (funcType8 != LuaTypes.LUA_TFUNCTION)
		{
			arg7 = (System.Action)LuaScriptMgr.GetNetObject(L, 9, typeof(System.Action));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 9);
			arg7 = () =>
			{
				func.Call();
			};
		}

		System.Action<System.Boolean> arg8 = null;
		LuaTypes funcType9 = LuaDLL.lua_type(L, 10);

		if (funcType9 != LuaTypes.LUA_TFUNCTION)
		{
			arg8 = (System.Action<System.Boolean>)LuaScriptMgr.GetNetObject(L, 10, typeof(System.Action<System.Boolean>));
		}
		else
		{
			// The bool callback in slot 10 pushes one boolean per fire.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 10);
			arg8 = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		System.Action<System.Int32> arg9 = null;
		LuaTypes funcType10 = LuaDLL.lua_type(L, 11);

		if (funcType10 != LuaTypes.LUA_TFUNCTION)
		{
			arg9 = (System.Action<System.Int32>)LuaScriptMgr.GetNetObject(L, 11, typeof(System.Action<System.Int32>));
		}
		else
		{
			// The int callback in slot 11 pushes one number per fire.
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 11);
			arg9 = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		// All ten delegates are forwarded in slot order, so a script must pass them in exactly
		// that order.
		obj.SetGameDelegate(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9);
		return 0;
	}

	/// <summary>
	/// Self plus nine Unity references, 10 slots in total, read by position: slot 2 is a Transform,
	/// slots 3 and 4 are GameObjects, slot 5 is a UILabel, slots 6 and 7 are GameObjects, and slots
	/// 8 to 10 are Transforms. GetUnityObject converts each slot to the type named, and the values
	/// are forwarded in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGameObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 10);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 4, typeof(UnityEngine.GameObject));
		UILabel arg3 = (UILabel)LuaScriptMgr.GetUnityObject(L, 5, typeof(UILabel));
		UnityEngine.GameObject arg4 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 6, typeof(UnityEngine.GameObject));
		UnityEngine.GameObject arg5 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 7, typeof(UnityEngine.GameObject));
		UnityEngine.Transform arg6 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 8, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg7 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 9, typeof(UnityEngine.Transform));
		UnityEngine.Transform arg8 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 10, typeof(UnityEngine.Transform));
		obj.SetGameObject(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	/// <summary>
	/// Self plus four numbers. The first three are cast to int, which truncates toward zero, so 3.9
	/// becomes 3 and -2.5 becomes -2. The fourth is narrowed to float.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init_RoleData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		float arg3 = (float)LuaScriptMgr.GetNumber(L, 5);
		obj.Init_RoleData(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Self plus one number, truncated to int before the call. For example, 99.7 from Lua arrives
	/// as 99.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Role_RefreshHP(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Role_RefreshHP(arg0);
		return 0;
	}

	/// <summary>
	/// Self, a Transform, a Camera and a float, read in that slot order and passed on in the same
	/// order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetEnergyFly(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		UnityEngine.Camera arg1 = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.SetEnergyFly(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to UseItem_Skill.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseItem_Skill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.UseItem_Skill();
		return 0;
	}

	/// <summary>
	/// Self plus a string from slot 2, read with GetLuaString.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseItem_Buff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UseItem_Buff(arg0);
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to UseItem_HuDun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseItem_HuDun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.UseItem_HuDun();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Role_RefreshEffect.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Role_RefreshEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Role_RefreshEffect();
		return 0;
	}

	/// <summary>
	/// Self only. The int result is pushed as a Lua number, and the callback returns 1 for that one
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Role_GetRunDistance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		int o = obj.Role_GetRunDistance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self only. The Lua key RoleActon_DoLarge is spelled exactly like the C# method it calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RoleActon_DoLarge(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.RoleActon_DoLarge();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to RoleAction_DoSmall.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RoleAction_DoSmall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.RoleAction_DoSmall();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Pause_Time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause_Time(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Pause_Time();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Resume_Time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resume_Time(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Resume_Time();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to PauseAndShowView.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PauseAndShowView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.PauseAndShowView();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Pause.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Pause();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Resume.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Resume();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Pause_LiBao.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pause_LiBao(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Pause_LiBao();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to Resume_LiBao.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Resume_LiBao(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Resume_LiBao();
		return 0;
	}

	/// <summary>
	/// Self plus a boolean from slot 2, passed to ShowHideMainCamera.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowHideMainCamera(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowHideMainCamera(arg0);
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to FuHuoOk.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FuHuoOk(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.FuHuoOk();
		return 0;
	}

	/// <summary>
	/// Self only. The boolean result is pushed back, and the callback returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFinishTeachStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		bool o = obj.IsFinishTeachStage();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self, a string and two Vector3 values read with GetVector3 from slots 3 and 4. The Transform
	/// that ShowUIEffect returns is pushed as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowUIEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
		UnityEngine.Transform o = obj.ShowUIEffect(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self only. The PlayerBuff result is pushed with PushValue rather than Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerBuff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		PlayerBuff o = obj.GetPlayerBuff();
		LuaScriptMgr.PushValue(L, o);
		return 1;
	}

	/// <summary>
	/// Self only. The PlayerCount result is pushed with Push as one return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		PlayerCount o = obj.GetPlayerCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self plus a Lua table. The table in slot 2 is handed over as a LuaTable handle, not
	/// converted into a C# collection.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMissionItemName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 2);
		obj.SetMissionItemName(arg0);
		return 0;
	}

	/// <summary>
	/// Self plus a string. The boolean that IsMissionItem returns is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMissionItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.IsMissionItem(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Self only. It calls the component's Delegate_OnCameraPathOver method directly from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Delegate_OnCameraPathOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.Delegate_OnCameraPathOver();
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to StartRun.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartRun(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.StartRun();
		return 0;
	}

	/// <summary>
	/// Self plus a boolean. It calls the OnBuffStageChange_CiTie method, which is separate from the
	/// action_OnBuffStageChange_CiTie field.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnBuffStageChange_CiTie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.OnBuffStageChange_CiTie(arg0);
		return 0;
	}

	/// <summary>
	/// Self plus a number, truncated to int before it is passed to SetPlayerRigidbodyConstraints.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPlayerRigidbodyConstraints(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetPlayerRigidbodyConstraints(arg0);
		return 0;
	}

	/// <summary>
	/// Self only. The call forwards to StartCameraPath.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartCameraPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameMainBLL_Evbelio obj = (GameMainBLL_Evbelio)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GameMainBLL_Evbelio");
		obj.StartCameraPath();
		return 0;
	}

	/// <summary>
	/// Registered as the __eq metamethod, so a Lua == between wrapped values ends up here. Both
	/// slots are converted with as UnityEngine.Object, so any value of another type becomes null.
	/// The comparison uses UnityEngine.Object's equality operator, and the boolean result is pushed
	/// back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
