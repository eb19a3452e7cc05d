/*
 * Exposes the GodBLL component to Lua scripts. Register builds one table of method bindings and
 * one table of field accessors, then hands both to LuaScriptMgr.RegisterLib under the name GodBLL.
 * Every callback takes the Lua state pointer, reads its arguments from the Lua stack, forwards
 * them to GodBLL, pushes any result and returns the number of values it pushed. Static members are
 * read or written directly on the class; instance members first fetch the GodBLL object from stack
 * slot 1 and raise a Lua error if none is there. Setters read the new value from slot 3, and
 * overloaded methods choose a target from the argument count and Lua types.
 */
using System;
using LuaInterface;
using dradevan.Item;

public class GodBLLWrap
{
	/// <summary>
	/// Holds the GodBLL type so that GetClassType can push it to Lua on request.
	/// </summary>
	private static Type classType = typeof(GodBLL);

	/// <summary>
	/// Must run against a Lua state before any script can use GodBLL. The string in each entry
	/// below is the key that Lua code indexes, so renaming an entry breaks every script that still
	/// uses the old name, even though the C# callback stays the same.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback. New is bound to a callback that
		// always raises an error, and __eq supplies the equality test Lua uses when comparing two
		// wrapped GodBLL values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitAwake", InitAwake),
			new LuaMethod("InitStart", InitStart),
			new LuaMethod("StartGame", StartGame),
			new LuaMethod("ClearUI", ClearUI),
			new LuaMethod("ClearUI_NoAll", ClearUI_NoAll),
			new LuaMethod("QuitToMenu", QuitToMenu),
			new LuaMethod("GetTypeName", GetTypeName),
			new LuaMethod("GetModelIndex", GetModelIndex),
			new LuaMethod("AddItemGroupData", AddItemGroupData),
			new LuaMethod("GetItemGroupData", GetItemGroupData),
			new LuaMethod("ContainsItemGroupData", ContainsItemGroupData),
			new LuaMethod("ResetItemGroupDataState", ResetItemGroupDataState),
			new LuaMethod("SetRenderSetting", SetRenderSetting),
			new LuaMethod("InitData_DaoJuLevel", InitData_DaoJuLevel),
			new LuaMethod("UnlockTheRole", UnlockTheRole),
			new LuaMethod("GetLoginDaysTotal", GetLoginDaysTotal),
			new LuaMethod("GetEndlessHighScore", GetEndlessHighScore),
			new LuaMethod("SaveHighScore", SaveHighScore),
			new LuaMethod("ShowTeach_SpanPanel", ShowTeach_SpanPanel),
			new LuaMethod("IsHaveChongKe", IsHaveChongKe),
			new LuaMethod("GetChongkeLevel", GetChongkeLevel),
			new LuaMethod("ResetNum_InStage", ResetNum_InStage),
			new LuaMethod("DaojuNum_InStage", DaojuNum_InStage),
			new LuaMethod("CancelQuit_SDK", CancelQuit_SDK),
			new LuaMethod("CallSDK_Quit2_YXJD", CallSDK_Quit2_YXJD),
			new LuaMethod("New", _CreateGodBLL),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field gets a getter and an optional setter. Six entries pass null as the setter
		// (extValue, isShowPrice, giveRoleType, testRoleType, instance, totalPayRMB), which leaves
		// them readable but not assignable from Lua. Every other field can be both read and
		// assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("extValue", get_extValue, null),
			new LuaField("isShowPrice", get_isShowPrice, null),
			new LuaField("giveRoleType", get_giveRoleType, null),
			new LuaField("testRoleType", get_testRoleType, null),
			new LuaField("objGameMainRoot", get_objGameMainRoot, set_objGameMainRoot),
			new LuaField("V2_obj_anchorRT", get_V2_obj_anchorRT, set_V2_obj_anchorRT),
			new LuaField("isNotClick", get_isNotClick, set_isNotClick),
			new LuaField("isGameStartView", get_isGameStartView, set_isGameStartView),
			new LuaField("LoginDaysTotal", get_LoginDaysTotal, set_LoginDaysTotal),
			new LuaField("_HighMeter", get__HighMeter, set__HighMeter),
			new LuaField("isHighMeter", get_isHighMeter, set_isHighMeter),
			new LuaField("iMingCi", get_iMingCi, set_iMingCi),
			new LuaField("_f_EndlessGameTimeTotal", get__f_EndlessGameTimeTotal, set__f_EndlessGameTimeTotal),
			new LuaField("isLogoAction", get_isLogoAction, set_isLogoAction),
			new LuaField("isSerData_ShangCheng", get_isSerData_ShangCheng, set_isSerData_ShangCheng),
			new LuaField("isPauseGlobal", get_isPauseGlobal, set_isPauseGlobal),
			new LuaField("objUi", get_objUi, set_objUi),
			new LuaField("obiUI_2", get_obiUI_2, set_obiUI_2),
			new LuaField("obiUI_3", get_obiUI_3, set_obiUI_3),
			new LuaField("roleData", get_roleData, set_roleData),
			new LuaField("NSNS_formData", get_NSNS_formData, set_NSNS_formData),
			new LuaField("roleType", get_roleType, set_roleType),
			new LuaField("roleTypeInGame", get_roleTypeInGame, set_roleTypeInGame),
			new LuaField("roleType_NSNS", get_roleType_NSNS, set_roleType_NSNS),
			new LuaField("formType_NSNS", get_formType_NSNS, set_formType_NSNS),
			new LuaField("publicData", get_publicData, set_publicData),
			new LuaField("curEndlessData", get_curEndlessData, set_curEndlessData),
			new LuaField("isDeleAllData", get_isDeleAllData, set_isDeleAllData),
			new LuaField("isSkipTeach", get_isSkipTeach, set_isSkipTeach),
			new LuaField("iPaiHangBangTimes", get_iPaiHangBangTimes, set_iPaiHangBangTimes),
			new LuaField("transMessageBox", get_transMessageBox, set_transMessageBox),
			new LuaField("enum_MissionType_Load", get_enum_MissionType_Load, set_enum_MissionType_Load),
			new LuaField("isShowLogoView", get_isShowLogoView, set_isShowLogoView),
			new LuaField("readData", get_readData, set_readData),
			new LuaField("viewButtom", get_viewButtom, set_viewButtom),
			new LuaField("viewButtom_old", get_viewButtom_old, set_viewButtom_old),
			new LuaField("iTypeEnterView", get_iTypeEnterView, set_iTypeEnterView),
			new LuaField("objRes", get_objRes, set_objRes),
			new LuaField("font", get_font, set_font),
			new LuaField("isUseLocalLogic", get_isUseLocalLogic, set_isUseLocalLogic),
			new LuaField("isShowLiBaoInStage", get_isShowLiBaoInStage, set_isShowLiBaoInStage),
			new LuaField("isShowRoleShiYong", get_isShowRoleShiYong, set_isShowRoleShiYong),
			new LuaField("timeDataLow_ins", get_timeDataLow_ins, set_timeDataLow_ins),
			new LuaField("isNSNS", get_isNSNS, set_isNSNS),
			new LuaField("missionData", get_missionData, set_missionData),
			new LuaField("iJinBi_InStage", get_iJinBi_InStage, set_iJinBi_InStage),
			new LuaField("iNengLiang_InStage", get_iNengLiang_InStage, set_iNengLiang_InStage),
			new LuaField("iRevive_InStage", get_iRevive_InStage, set_iRevive_InStage),
			new LuaField("iJLY_InStage", get_iJLY_InStage, set_iJLY_InStage),
			new LuaField("lstDaojuNum", get_lstDaojuNum, set_lstDaojuNum),
			new LuaField("chongke_InStage", get_chongke_InStage, set_chongke_InStage),
			new LuaField("chongkeLevel_InStage", get_chongkeLevel_InStage, set_chongkeLevel_InStage),
			new LuaField("iSkillCount_InStage", get_iSkillCount_InStage, set_iSkillCount_InStage),
			new LuaField("noEvent_YXJD", get_noEvent_YXJD, set_noEvent_YXJD),
			new LuaField("yesEvent_YXJD", get_yesEvent_YXJD, set_yesEvent_YXJD),
			new LuaField("HighMeter", get_HighMeter, set_HighMeter),
			new LuaField("f_EndlessGameTimeTotal", get_f_EndlessGameTimeTotal, set_f_EndlessGameTimeTotal),
			new LuaField("instance", get_instance, null),
			new LuaField("quality", get_quality, set_quality),
			new LuaField("isPause", get_isPause, set_isPause),
			new LuaField("isForcePause", get_isForcePause, set_isForcePause),
			new LuaField("gameState", get_gameState, set_gameState),
			new LuaField("showQuitMessage", get_showQuitMessage, set_showQuitMessage),
			new LuaField("totalPayRMB", get_totalPayRMB, null),
		};

		// Registers both tables under the Lua name GodBLL for the GodBLL type, passing
		// MonoBehaviour as the base type of this library.
		LuaScriptMgr.RegisterLib(L, "GodBLL", typeof(GodBLL), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateGodBLL(IntPtr L)
	{
		// GodBLL cannot be created from Lua, so GodBLL.New always raises a Lua error. In the
		// standard Lua API luaL_error does not return, so the return that follows is only a formal
		// exit from the method.
		LuaDLL.luaL_error(L, "GodBLL class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type of GodBLL so that Lua code can pass it wherever a type argument
		// is expected. The return value 1 tells Lua that one value was pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	// Get extValue
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_extValue(IntPtr L)
	{
		// Static field, read straight from the class, so no object has to be on the stack. Getters
		// return 1 because they push exactly one value.
		LuaScriptMgr.Push(L, GodBLL.extValue);
		return 1;
	}

	// Get isShowPrice
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isShowPrice(IntPtr L)
	{
		LuaScriptMgr.Push(L, GodBLL.isShowPrice);
		return 1;
	}

	// Get giveRoleType
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_giveRoleType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GodBLL.giveRoleType);
		return 1;
	}

	// Get testRoleType
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_testRoleType(IntPtr L)
	{
		LuaScriptMgr.Push(L, GodBLL.testRoleType);
		return 1;
	}

	// Get objGameMainRoot
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_objGameMainRoot(IntPtr L)
	{
		// Instance field: slot 1 holds the object being indexed. If slot 1 holds no GodBLL object,
		// the lookup gives null and the error branch below runs.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			// The message depends on what was indexed. A plain Lua table gets the unknown-member
			// message, and anything else, such as nil, gets the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objGameMainRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objGameMainRoot on a nil value");
			}
		}

		// Reached only with a non-null object, because luaL_error raises a Lua error instead of
		// returning.
		LuaScriptMgr.Push(L, _GodBLL.objGameMainRoot);
		return 1;
	}

	// Get V2_obj_anchorRT
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_V2_obj_anchorRT(IntPtr L)
	{
		// Follows the same slot-1 check as objGameMainRoot. The value is a GameObject reference
		// held by this instance; its setter reads a GameObject.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name V2_obj_anchorRT");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index V2_obj_anchorRT on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.V2_obj_anchorRT);
		return 1;
	}

	// Get isNotClick
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isNotClick(IntPtr L)
	{
		// isNotClick is static, so unlike the instance fields no receiver is looked up or checked.
		LuaScriptMgr.Push(L, GodBLL.isNotClick);
		return 1;
	}

	// Get isGameStartView
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isGameStartView(IntPtr L)
	{
		// Static flag pushed as a Lua boolean.
		LuaScriptMgr.Push(L, GodBLL.isGameStartView);
		return 1;
	}

	// Get LoginDaysTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LoginDaysTotal(IntPtr L)
	{
		// Static value pushed as a Lua number. Its setter truncates to int, so a fractional value
		// assigned from Lua never comes back out of this getter.
		LuaScriptMgr.Push(L, GodBLL.LoginDaysTotal);
		return 1;
	}

	// Get _HighMeter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__HighMeter(IntPtr L)
	{
		// Static float, pushed as a Lua number. It is a separate member from HighMeter, whose
		// setter stores an int.
		LuaScriptMgr.Push(L, GodBLL._HighMeter);
		return 1;
	}

	// Get isHighMeter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isHighMeter(IntPtr L)
	{
		// Static boolean flag, read with no object check.
		LuaScriptMgr.Push(L, GodBLL.isHighMeter);
		return 1;
	}

	// Get iMingCi
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iMingCi(IntPtr L)
	{
		// Static int, assigned from Lua through a truncating setter.
		LuaScriptMgr.Push(L, GodBLL.iMingCi);
		return 1;
	}

	// Get _f_EndlessGameTimeTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get__f_EndlessGameTimeTotal(IntPtr L)
	{
		// Static float, separate from f_EndlessGameTimeTotal; each has its own getter and setter.
		LuaScriptMgr.Push(L, GodBLL._f_EndlessGameTimeTotal);
		return 1;
	}

	// Get isLogoAction
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isLogoAction(IntPtr L)
	{
		// Static boolean flag pushed as-is.
		LuaScriptMgr.Push(L, GodBLL.isLogoAction);
		return 1;
	}

	// Get isSerData_ShangCheng
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isSerData_ShangCheng(IntPtr L)
	{
		// Static boolean flag pushed as-is.
		LuaScriptMgr.Push(L, GodBLL.isSerData_ShangCheng);
		return 1;
	}

	// Get isPauseGlobal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isPauseGlobal(IntPtr L)
	{
		// Static pause flag, separate from the isPause and isForcePause members further down.
		LuaScriptMgr.Push(L, GodBLL.isPauseGlobal);
		return 1;
	}

	// Get objUi
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_objUi(IntPtr L)
	{
		// Instance GameObject field; the null check above its push matches the other instance
		// getters.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objUi");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objUi on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.objUi);
		return 1;
	}

	// Get obiUI_2
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_obiUI_2(IntPtr L)
	{
		// Instance GameObject field, checked the same way as objUi.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obiUI_2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obiUI_2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.obiUI_2);
		return 1;
	}

	// Get obiUI_3
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_obiUI_3(IntPtr L)
	{
		// Instance GameObject field, checked the same way as objUi.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obiUI_3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obiUI_3 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.obiUI_3);
		return 1;
	}

	// Get roleData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roleData(IntPtr L)
	{
		// Pushed with PushArray because roleData is an array; its setter reads an array of
		// RoleData.
		LuaScriptMgr.PushArray(L, GodBLL.roleData);
		return 1;
	}

	// Get NSNS_formData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NSNS_formData(IntPtr L)
	{
		// Also a RoleData array, pushed the same way as roleData.
		LuaScriptMgr.PushArray(L, GodBLL.NSNS_formData);
		return 1;
	}

	// Get roleType
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roleType(IntPtr L)
	{
		// Static RoleData.RoleType enum; its setter expects a value of that enum type in slot 3.
		LuaScriptMgr.Push(L, GodBLL.roleType);
		return 1;
	}

	// Get roleTypeInGame
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roleTypeInGame(IntPtr L)
	{
		// Static RoleData.RoleType, separate from roleType; each is read and assigned on its own.
		LuaScriptMgr.Push(L, GodBLL.roleTypeInGame);
		return 1;
	}

	// Get roleType_NSNS
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_roleType_NSNS(IntPtr L)
	{
		// Static RoleData.NSNS_RoleType value.
		LuaScriptMgr.Push(L, GodBLL.roleType_NSNS);
		return 1;
	}

	// Get formType_NSNS
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_formType_NSNS(IntPtr L)
	{
		// Static RoleData.NSNS_FormType value, the same enum type that chongke_InStage and
		// UnlockTheRole use.
		LuaScriptMgr.Push(L, GodBLL.formType_NSNS);
		return 1;
	}

	// Get publicData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_publicData(IntPtr L)
	{
		// Uses PushObject for a reference data object. The setter reads the same slot back as a
		// PublicData through GetNetObject.
		LuaScriptMgr.PushObject(L, GodBLL.publicData);
		return 1;
	}

	// Get curEndlessData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_curEndlessData(IntPtr L)
	{
		// Static EndlessData object, pushed with PushObject like publicData.
		LuaScriptMgr.PushObject(L, GodBLL.curEndlessData);
		return 1;
	}

	// Get isDeleAllData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isDeleAllData(IntPtr L)
	{
		// Instance boolean, so slot 1 must hold the GodBLL object.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDeleAllData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDeleAllData on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isDeleAllData);
		return 1;
	}

	// Get isSkipTeach
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isSkipTeach(IntPtr L)
	{
		// Instance boolean, checked the same way as isDeleAllData.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isSkipTeach");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isSkipTeach on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isSkipTeach);
		return 1;
	}

	// Get iPaiHangBangTimes
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iPaiHangBangTimes(IntPtr L)
	{
		// Instance int; its setter truncates Lua numbers toward zero.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iPaiHangBangTimes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iPaiHangBangTimes on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.iPaiHangBangTimes);
		return 1;
	}

	// Get transMessageBox
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_transMessageBox(IntPtr L)
	{
		// Static Transform reference, pushed without an object check.
		LuaScriptMgr.Push(L, GodBLL.transMessageBox);
		return 1;
	}

	// Get enum_MissionType_Load
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enum_MissionType_Load(IntPtr L)
	{
		// Instance field typed with the nested GodBLL.Enum_MissionType_Load enum.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enum_MissionType_Load");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enum_MissionType_Load on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.enum_MissionType_Load);
		return 1;
	}

	// Get isShowLogoView
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isShowLogoView(IntPtr L)
	{
		// Instance boolean flag, checked the same way as isDeleAllData.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowLogoView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowLogoView on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isShowLogoView);
		return 1;
	}

	// Get readData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_readData(IntPtr L)
	{
		// Instance field of type Read_Data_33, pushed with PushObject rather than Push.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name readData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index readData on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, _GodBLL.readData);
		return 1;
	}

	// Get viewButtom
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_viewButtom(IntPtr L)
	{
		// Static Enum_viewButtom value; viewButtom_old is a second static value of the same enum
		// type.
		LuaScriptMgr.Push(L, GodBLL.viewButtom);
		return 1;
	}

	// Get viewButtom_old
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_viewButtom_old(IntPtr L)
	{
		// Same enum type as viewButtom, with its own getter and setter.
		LuaScriptMgr.Push(L, GodBLL.viewButtom_old);
		return 1;
	}

	// Get iTypeEnterView
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iTypeEnterView(IntPtr L)
	{
		// Instance int, truncated by its setter.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iTypeEnterView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iTypeEnterView on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.iTypeEnterView);
		return 1;
	}

	// Get objRes
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_objRes(IntPtr L)
	{
		// Instance GameObject reference.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objRes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objRes on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.objRes);
		return 1;
	}

	// Get font
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_font(IntPtr L)
	{
		// Instance UIFont reference; its setter reads it through GetUnityObject.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.font);
		return 1;
	}

	// Get isUseLocalLogic
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isUseLocalLogic(IntPtr L)
	{
		// Instance boolean flag.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isUseLocalLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isUseLocalLogic on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isUseLocalLogic);
		return 1;
	}

	// Get isShowLiBaoInStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isShowLiBaoInStage(IntPtr L)
	{
		// Instance boolean flag.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowLiBaoInStage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowLiBaoInStage on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isShowLiBaoInStage);
		return 1;
	}

	// Get isShowRoleShiYong
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isShowRoleShiYong(IntPtr L)
	{
		// Instance boolean flag.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowRoleShiYong");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowRoleShiYong on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isShowRoleShiYong);
		return 1;
	}

	// Get timeDataLow_ins
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_timeDataLow_ins(IntPtr L)
	{
		// Instance TimeData_Low_CS component reference.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeDataLow_ins");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeDataLow_ins on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.timeDataLow_ins);
		return 1;
	}

	// Get isNSNS
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isNSNS(IntPtr L)
	{
		// Instance boolean flag.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNSNS");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNSNS on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.isNSNS);
		return 1;
	}

	// Get missionData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_missionData(IntPtr L)
	{
		// Static MissionData object, pushed with PushObject.
		LuaScriptMgr.PushObject(L, GodBLL.missionData);
		return 1;
	}

	// Get iJinBi_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iJinBi_InStage(IntPtr L)
	{
		// The static in-stage counters from here to iSkillCount_InStage are plain ints, pushed
		// with Push and set through truncating setters.
		LuaScriptMgr.Push(L, GodBLL.iJinBi_InStage);
		return 1;
	}

	// Get iNengLiang_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iNengLiang_InStage(IntPtr L)
	{
		// Static int counter.
		LuaScriptMgr.Push(L, GodBLL.iNengLiang_InStage);
		return 1;
	}

	// Get iRevive_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iRevive_InStage(IntPtr L)
	{
		// Static int counter.
		LuaScriptMgr.Push(L, GodBLL.iRevive_InStage);
		return 1;
	}

	// Get iJLY_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iJLY_InStage(IntPtr L)
	{
		// Static int counter.
		LuaScriptMgr.Push(L, GodBLL.iJLY_InStage);
		return 1;
	}

	// Get lstDaojuNum
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lstDaojuNum(IntPtr L)
	{
		// SortedList keyed by Enum_ItemID with int counts, pushed as a single object rather than
		// converted to a Lua table.
		LuaScriptMgr.PushObject(L, GodBLL.lstDaojuNum);
		return 1;
	}

	// Get chongke_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_chongke_InStage(IntPtr L)
	{
		// Static value typed RoleData.NSNS_FormType, not int, despite sitting among the int
		// counters.
		LuaScriptMgr.Push(L, GodBLL.chongke_InStage);
		return 1;
	}

	// Get chongkeLevel_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_chongkeLevel_InStage(IntPtr L)
	{
		// Static int level value.
		LuaScriptMgr.Push(L, GodBLL.chongkeLevel_InStage);
		return 1;
	}

	// Get iSkillCount_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_iSkillCount_InStage(IntPtr L)
	{
		// Static int counter.
		LuaScriptMgr.Push(L, GodBLL.iSkillCount_InStage);
		return 1;
	}

	// Get noEvent_YXJD
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_noEvent_YXJD(IntPtr L)
	{
		// Instance delegate field; the pushed value is whatever delegate set_noEvent_YXJD last
		// stored.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noEvent_YXJD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noEvent_YXJD on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.noEvent_YXJD);
		return 1;
	}

	// Get yesEvent_YXJD
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_yesEvent_YXJD(IntPtr L)
	{
		// Instance delegate field, paired with noEvent_YXJD.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name yesEvent_YXJD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index yesEvent_YXJD on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _GodBLL.yesEvent_YXJD);
		return 1;
	}

	// Get HighMeter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HighMeter(IntPtr L)
	{
		// Static member distinct from _HighMeter; its setter stores an int.
		LuaScriptMgr.Push(L, GodBLL.HighMeter);
		return 1;
	}

	// Get f_EndlessGameTimeTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_f_EndlessGameTimeTotal(IntPtr L)
	{
		// Static float, distinct from _f_EndlessGameTimeTotal.
		LuaScriptMgr.Push(L, GodBLL.f_EndlessGameTimeTotal);
		return 1;
	}

	// Get instance
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		// Read-only from Lua: the field table registers no setter for instance.
		LuaScriptMgr.Push(L, GodBLL.instance);
		return 1;
	}

	// Get quality
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_quality(IntPtr L)
	{
		// Static Enum_Quality value.
		LuaScriptMgr.Push(L, GodBLL.quality);
		return 1;
	}

	// Get isPause
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isPause(IntPtr L)
	{
		// Static pause flag; isForcePause and isPauseGlobal are separate members.
		LuaScriptMgr.Push(L, GodBLL.isPause);
		return 1;
	}

	// Get isForcePause
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_isForcePause(IntPtr L)
	{
		// Static flag, read and written on its own, apart from isPause.
		LuaScriptMgr.Push(L, GodBLL.isForcePause);
		return 1;
	}

	// Get gameState
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_gameState(IntPtr L)
	{
		// Static Enum_GameState value.
		LuaScriptMgr.Push(L, GodBLL.gameState);
		return 1;
	}

	// Get showQuitMessage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showQuitMessage(IntPtr L)
	{
		// Static boolean flag.
		LuaScriptMgr.Push(L, GodBLL.showQuitMessage);
		return 1;
	}

	// Get totalPayRMB
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_totalPayRMB(IntPtr L)
	{
		// Read-only from Lua: the field table registers no setter for totalPayRMB.
		LuaScriptMgr.Push(L, GodBLL.totalPayRMB);
		return 1;
	}

	// Set objGameMainRoot
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_objGameMainRoot(IntPtr L)
	{
		// Setters repeat the getters' slot-1 check, because an assignment on an instance field
		// also needs the receiving object.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objGameMainRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objGameMainRoot on a nil value");
			}
		}

		// The new value comes from slot 3; slot 2, the key, is not read. Setters return 0 because
		// they push nothing back to Lua.
		_GodBLL.objGameMainRoot = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	// Set V2_obj_anchorRT
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_V2_obj_anchorRT(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name V2_obj_anchorRT");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index V2_obj_anchorRT on a nil value");
			}
		}

		// Reads a GameObject from slot 3 and stores it on the checked instance.
		_GodBLL.V2_obj_anchorRT = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	// Set isNotClick
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isNotClick(IntPtr L)
	{
		// Static setter: no object check is made, and only slot 3 is read.
		GodBLL.isNotClick = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isGameStartView
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isGameStartView(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isGameStartView = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set LoginDaysTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LoginDaysTotal(IntPtr L)
	{
		// The int cast truncates the Lua number toward zero, so 4.9 becomes 4 and -1.5 becomes -1.
		GodBLL.LoginDaysTotal = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set _HighMeter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__HighMeter(IntPtr L)
	{
		// Narrowed from double to float, so values needing more than float precision lose their
		// low digits.
		GodBLL._HighMeter = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set isHighMeter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isHighMeter(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isHighMeter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set iMingCi
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iMingCi(IntPtr L)
	{
		// Truncating int cast, the same as LoginDaysTotal.
		GodBLL.iMingCi = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set _f_EndlessGameTimeTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set__f_EndlessGameTimeTotal(IntPtr L)
	{
		// Narrowed to float, the same as _HighMeter.
		GodBLL._f_EndlessGameTimeTotal = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set isLogoAction
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isLogoAction(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isLogoAction = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isSerData_ShangCheng
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isSerData_ShangCheng(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isSerData_ShangCheng = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isPauseGlobal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isPauseGlobal(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isPauseGlobal = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set objUi
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_objUi(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objUi");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objUi on a nil value");
			}
		}

		// Reads a GameObject from slot 3 and stores it on the checked instance.
		_GodBLL.objUi = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	// Set obiUI_2
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_obiUI_2(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obiUI_2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obiUI_2 on a nil value");
			}
		}

		// Reads a GameObject from slot 3 and stores it on the checked instance.
		_GodBLL.obiUI_2 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	// Set obiUI_3
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_obiUI_3(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name obiUI_3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index obiUI_3 on a nil value");
			}
		}

		// Reads a GameObject from slot 3 and stores it on the checked instance.
		_GodBLL.obiUI_3 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	// Set roleData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roleData(IntPtr L)
	{
		// Replaces the whole static array with the RoleData array read from slot 3. Individual
		// elements are not updated one by one.
		GodBLL.roleData = LuaScriptMgr.GetArrayObject<RoleData>(L, 3);
		return 0;
	}

	// Set NSNS_formData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_NSNS_formData(IntPtr L)
	{
		// Replaces the whole static array, the same as roleData.
		GodBLL.NSNS_formData = LuaScriptMgr.GetArrayObject<RoleData>(L, 3);
		return 0;
	}

	// Set roleType
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roleType(IntPtr L)
	{
		// Enum values arrive as .NET objects through GetNetObject, so slot 3 is expected to carry
		// a RoleData.RoleType.
		GodBLL.roleType = (RoleData.RoleType)LuaScriptMgr.GetNetObject(L, 3, typeof(RoleData.RoleType));
		return 0;
	}

	// Set roleTypeInGame
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roleTypeInGame(IntPtr L)
	{
		// Reads a RoleData.RoleType from slot 3.
		GodBLL.roleTypeInGame = (RoleData.RoleType)LuaScriptMgr.GetNetObject(L, 3, typeof(RoleData.RoleType));
		return 0;
	}

	// Set roleType_NSNS
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_roleType_NSNS(IntPtr L)
	{
		// Reads a RoleData.NSNS_RoleType from slot 3.
		GodBLL.roleType_NSNS = (RoleData.NSNS_RoleType)LuaScriptMgr.GetNetObject(L, 3, typeof(RoleData.NSNS_RoleType));
		return 0;
	}

	// Set formType_NSNS
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_formType_NSNS(IntPtr L)
	{
		// Reads a RoleData.NSNS_FormType from slot 3.
		GodBLL.formType_NSNS = (RoleData.NSNS_FormType)LuaScriptMgr.GetNetObject(L, 3, typeof(RoleData.NSNS_FormType));
		return 0;
	}

	// Set publicData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_publicData(IntPtr L)
	{
		// Reads a PublicData object from slot 3 and stores it as the static reference.
		GodBLL.publicData = (PublicData)LuaScriptMgr.GetNetObject(L, 3, typeof(PublicData));
		return 0;
	}

	// Set curEndlessData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_curEndlessData(IntPtr L)
	{
		// Reads an EndlessData object from slot 3 and stores it as the static reference.
		GodBLL.curEndlessData = (EndlessData)LuaScriptMgr.GetNetObject(L, 3, typeof(EndlessData));
		return 0;
	}

	// Set isDeleAllData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isDeleAllData(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isDeleAllData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isDeleAllData on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isDeleAllData = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isSkipTeach
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isSkipTeach(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isSkipTeach");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isSkipTeach on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isSkipTeach = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set iPaiHangBangTimes
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iPaiHangBangTimes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iPaiHangBangTimes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iPaiHangBangTimes on a nil value");
			}
		}

		// Truncating int cast applied to the checked instance's field.
		_GodBLL.iPaiHangBangTimes = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set transMessageBox
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_transMessageBox(IntPtr L)
	{
		// Static Transform, read from slot 3 through GetUnityObject.
		GodBLL.transMessageBox = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	// Set enum_MissionType_Load
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enum_MissionType_Load(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enum_MissionType_Load");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enum_MissionType_Load on a nil value");
			}
		}

		// Reads a value of the nested GodBLL.Enum_MissionType_Load enum from slot 3.
		_GodBLL.enum_MissionType_Load = (GodBLL.Enum_MissionType_Load)LuaScriptMgr.GetNetObject(L, 3, typeof(GodBLL.Enum_MissionType_Load));
		return 0;
	}

	// Set isShowLogoView
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isShowLogoView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowLogoView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowLogoView on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isShowLogoView = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set readData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_readData(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name readData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index readData on a nil value");
			}
		}

		// Reads a Read_Data_33 object from slot 3 through GetNetObject, not GetUnityObject.
		_GodBLL.readData = (Read_Data_33)LuaScriptMgr.GetNetObject(L, 3, typeof(Read_Data_33));
		return 0;
	}

	// Set viewButtom
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_viewButtom(IntPtr L)
	{
		// Reads an Enum_viewButtom from slot 3; viewButtom_old is set separately.
		GodBLL.viewButtom = (Enum_viewButtom)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_viewButtom));
		return 0;
	}

	// Set viewButtom_old
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_viewButtom_old(IntPtr L)
	{
		// Reads an Enum_viewButtom from slot 3.
		GodBLL.viewButtom_old = (Enum_viewButtom)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_viewButtom));
		return 0;
	}

	// Set iTypeEnterView
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iTypeEnterView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iTypeEnterView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iTypeEnterView on a nil value");
			}
		}

		// Truncating int cast applied to the checked instance's field.
		_GodBLL.iTypeEnterView = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set objRes
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_objRes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name objRes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index objRes on a nil value");
			}
		}

		// Reads a GameObject from slot 3 and stores it on the checked instance.
		_GodBLL.objRes = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	// Set font
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_font(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name font");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index font on a nil value");
			}
		}

		// Reads a UIFont from slot 3 through GetUnityObject.
		_GodBLL.font = (UIFont)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIFont));
		return 0;
	}

	// Set isUseLocalLogic
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isUseLocalLogic(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isUseLocalLogic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isUseLocalLogic on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isUseLocalLogic = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isShowLiBaoInStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isShowLiBaoInStage(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowLiBaoInStage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowLiBaoInStage on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isShowLiBaoInStage = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isShowRoleShiYong
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isShowRoleShiYong(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowRoleShiYong");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowRoleShiYong on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isShowRoleShiYong = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set timeDataLow_ins
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_timeDataLow_ins(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeDataLow_ins");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeDataLow_ins on a nil value");
			}
		}

		// Reads a TimeData_Low_CS component from slot 3 through GetUnityObject.
		_GodBLL.timeDataLow_ins = (TimeData_Low_CS)LuaScriptMgr.GetUnityObject(L, 3, typeof(TimeData_Low_CS));
		return 0;
	}

	// Set isNSNS
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isNSNS(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isNSNS");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isNSNS on a nil value");
			}
		}

		// Reads the boolean in slot 3 only after the instance check has passed.
		_GodBLL.isNSNS = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set missionData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_missionData(IntPtr L)
	{
		// Reads a MissionData object from slot 3 and stores it as the static reference.
		GodBLL.missionData = (MissionData)LuaScriptMgr.GetNetObject(L, 3, typeof(MissionData));
		return 0;
	}

	// Set iJinBi_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iJinBi_InStage(IntPtr L)
	{
		// Truncating int cast, the same as the other in-stage counters.
		GodBLL.iJinBi_InStage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set iNengLiang_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iNengLiang_InStage(IntPtr L)
	{
		// Truncating int cast.
		GodBLL.iNengLiang_InStage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set iRevive_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iRevive_InStage(IntPtr L)
	{
		// Truncating int cast.
		GodBLL.iRevive_InStage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set iJLY_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iJLY_InStage(IntPtr L)
	{
		// Truncating int cast.
		GodBLL.iJLY_InStage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set lstDaojuNum
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lstDaojuNum(IntPtr L)
	{
		// Replaces the static SortedList with the one read from slot 3 as a .NET object. A plain
		// Lua table is not converted into a list here.
		GodBLL.lstDaojuNum = (System.Collections.Generic.SortedList<Enum_ItemID, int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.SortedList<Enum_ItemID, int>));
		return 0;
	}

	// Set chongke_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_chongke_InStage(IntPtr L)
	{
		// Reads a RoleData.NSNS_FormType from slot 3, not a number.
		GodBLL.chongke_InStage = (RoleData.NSNS_FormType)LuaScriptMgr.GetNetObject(L, 3, typeof(RoleData.NSNS_FormType));
		return 0;
	}

	// Set chongkeLevel_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_chongkeLevel_InStage(IntPtr L)
	{
		// Truncating int cast.
		GodBLL.chongkeLevel_InStage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set iSkillCount_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iSkillCount_InStage(IntPtr L)
	{
		// Truncating int cast.
		GodBLL.iSkillCount_InStage = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set noEvent_YXJD
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_noEvent_YXJD(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name noEvent_YXJD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index noEvent_YXJD on a nil value");
			}
		}

		// The new value may be either a Lua function or an existing .NET delegate. The Lua type of
		// slot 3 decides which branch runs.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// A value that is not a Lua function is read as a ready-made MessageBox.ButtonNoEvent1
			// delegate.
			_GodBLL.noEvent_YXJD = (MessageBox.ButtonNoEvent1)LuaScriptMgr.GetNetObject(L, 3, typeof(MessageBox.ButtonNoEvent1));
		}
		else
		{
			// A Lua function is captured as a LuaFunction and wrapped in a parameterless delegate.
			// Each time the delegate runs, it calls the Lua function with no arguments and ignores
			// its result.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			_GodBLL.noEvent_YXJD = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	// Set yesEvent_YXJD
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_yesEvent_YXJD(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GodBLL _GodBLL = (GodBLL)obj;

		if (_GodBLL == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name yesEvent_YXJD");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index yesEvent_YXJD on a nil value");
			}
		}

		// Same two-way choice as set_noEvent_YXJD, decided by the Lua type of slot 3.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			// A value that is not a Lua function is read as a MessageBox.ButtonYesEvent1 delegate.
			_GodBLL.yesEvent_YXJD = (MessageBox.ButtonYesEvent1)LuaScriptMgr.GetNetObject(L, 3, typeof(MessageBox.ButtonYesEvent1));
		}
		else
		{
			// Wraps the Lua function so that each invocation of the delegate calls it with no
			// arguments and ignores its result.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			_GodBLL.yesEvent_YXJD = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	// Set HighMeter
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_HighMeter(IntPtr L)
	{
		// Stores an int, truncated toward zero; _HighMeter is the float counterpart with its own
		// setter.
		GodBLL.HighMeter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set f_EndlessGameTimeTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_f_EndlessGameTimeTotal(IntPtr L)
	{
		// Stores a float, separate from _f_EndlessGameTimeTotal.
		GodBLL.f_EndlessGameTimeTotal = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	// Set quality
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_quality(IntPtr L)
	{
		// Reads an Enum_Quality from slot 3.
		GodBLL.quality = (Enum_Quality)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_Quality));
		return 0;
	}

	// Set isPause
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isPause(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isPause = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set isForcePause
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_isForcePause(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.isForcePause = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// Set gameState
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_gameState(IntPtr L)
	{
		// Reads an Enum_GameState from slot 3.
		GodBLL.gameState = (Enum_GameState)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_GameState));
		return 0;
	}

	// Set showQuitMessage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showQuitMessage(IntPtr L)
	{
		// Stores the boolean read from slot 3.
		GodBLL.showQuitMessage = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	// InitAwake
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitAwake(IntPtr L)
	{
		// Instance methods count the receiver as an argument, so a count of 1 means no parameters,
		// as in a Lua call godBLL:InitAwake().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Fetches the receiving GodBLL component from slot 1 before the call is forwarded.
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.InitAwake();
		return 0;
	}

	// InitStart
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitStart(IntPtr L)
	{
		// Receiver only, forwarded to InitStart.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.InitStart();
		return 0;
	}

	// StartGame
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int StartGame(IntPtr L)
	{
		// Receiver only, forwarded to StartGame.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.StartGame();
		return 0;
	}

	// ClearUI
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearUI(IntPtr L)
	{
		// Receiver only, forwarded to ClearUI.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.ClearUI();
		return 0;
	}

	// ClearUI_NoAll
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearUI_NoAll(IntPtr L)
	{
		// Two slots: the GodBLL receiver in slot 1 and a string name in slot 2, which is forwarded
		// to ClearUI_NoAll.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		string strName = LuaScriptMgr.GetLuaString(L, 2);
		_GodBLL.ClearUI_NoAll(strName);
		return 0;
	}

	// QuitToMenu
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int QuitToMenu(IntPtr L)
	{
		// Receiver only, forwarded to QuitToMenu.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.QuitToMenu();
		return 0;
	}

	// GetTypeName
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetTypeName(IntPtr L)
	{
		// Static overload dispatch by argument type. A single number goes to GetTypeName(int) and
		// returns a RoleData.RoleType; a single RoleType goes to the other overload and returns an
		// int. The number test runs first, so a number never reaches the enum branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			// lua_tonumber gives a double, and the cast drops any fraction, so 2.9 is passed on as
			// 2.
			int num = (int)LuaDLL.lua_tonumber(L, 1);
			RoleData.RoleType o = GodBLL.GetTypeName(num);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(RoleData.RoleType)))
		{
			// Slot 1 already holds a boxed RoleType, so it is unboxed directly.
			RoleData.RoleType roleType = (RoleData.RoleType)LuaScriptMgr.GetLuaObject(L, 1);
			int o = GodBLL.GetTypeName(roleType);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Reached when there is not exactly one argument or the argument matches neither type; the
		// Lua error ends the call.
		LuaDLL.luaL_error(L, "invalid arguments to method: GodBLL.GetTypeName");
		return 0;
	}

	// GetModelIndex
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetModelIndex(IntPtr L)
	{
		// Static method, so slot 1 is the RoleType itself rather than a receiver.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RoleData.RoleType roleType = (RoleData.RoleType)LuaScriptMgr.GetNetObject(L, 1, typeof(RoleData.RoleType));
		int o = GodBLL.GetModelIndex(roleType);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	// AddItemGroupData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddItemGroupData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Static method with no receiver: slot 1 holds the path string and slot 2 the
		// ItemGroupData stored under it.
		string path = LuaScriptMgr.GetLuaString(L, 1);
		ItemGroupData group = (ItemGroupData)LuaScriptMgr.GetNetObject(L, 2, typeof(ItemGroupData));
		GodBLL.AddItemGroupData(path, group);
		return 0;
	}

	// GetItemGroupData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItemGroupData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// Looks up the group by the same path string used with AddItemGroupData.
		ItemGroupData o = GodBLL.GetItemGroupData(path);
		// The result goes out through PushObject, as for the other reference data objects.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	// ContainsItemGroupData
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ContainsItemGroupData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string path = LuaScriptMgr.GetLuaString(L, 1);
		// Returns a Lua boolean that tells whether a group exists for the path.
		bool o = GodBLL.ContainsItemGroupData(path);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	// ResetItemGroupDataState
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetItemGroupDataState(IntPtr L)
	{
		// Static with no arguments, so the count check expects an empty stack.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GodBLL.ResetItemGroupDataState();
		return 0;
	}

	// SetRenderSetting
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetRenderSetting(IntPtr L)
	{
		// Same dispatch pattern as GetTypeName: a number selects SetRenderSetting(int) and an
		// Enum_RenderSetting selects the enum overload. Neither overload pushes a result.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(int)))
		{
			// The cast truncates the Lua number before it is passed on.
			int setting = (int)LuaDLL.lua_tonumber(L, 1);
			GodBLL.SetRenderSetting(setting);
			return 0;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(Enum_RenderSetting)))
		{
			Enum_RenderSetting setting = (Enum_RenderSetting)LuaScriptMgr.GetLuaObject(L, 1);
			GodBLL.SetRenderSetting(setting);
			return 0;
		}

		// Raised when the single argument is neither a number nor an Enum_RenderSetting, or the
		// count is not 1.
		LuaDLL.luaL_error(L, "invalid arguments to method: GodBLL.SetRenderSetting");
		return 0;
	}

	// InitData_DaoJuLevel
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitData_DaoJuLevel(IntPtr L)
	{
		// Receiver only, forwarded to InitData_DaoJuLevel.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.InitData_DaoJuLevel();
		return 0;
	}

	// UnlockTheRole
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int UnlockTheRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		// Slot 2 carries the NSNS_FormType that is forwarded to UnlockTheRole.
		RoleData.NSNS_FormType formType = (RoleData.NSNS_FormType)LuaScriptMgr.GetNetObject(L, 2, typeof(RoleData.NSNS_FormType));
		_GodBLL.UnlockTheRole(formType);
		return 0;
	}

	// GetLoginDaysTotal
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetLoginDaysTotal(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		// Called only for its effect: the wrapper pushes nothing and returns 0, so Lua receives no
		// value from this call.
		_GodBLL.GetLoginDaysTotal();
		return 0;
	}

	// GetEndlessHighScore
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEndlessHighScore(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		// Like GetLoginDaysTotal, this wrapper returns no value to Lua.
		_GodBLL.GetEndlessHighScore();
		return 0;
	}

	// SaveHighScore
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SaveHighScore(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		// The count is truncated toward zero before SaveHighScore sees it, so 1234.8 is saved as
		// 1234.
		int iCount = (int)LuaScriptMgr.GetNumber(L, 2);
		_GodBLL.SaveHighScore(iCount);
		return 0;
	}

	// ShowTeach_SpanPanel
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ShowTeach_SpanPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		// Slot 2 must carry an Enum_TeachGroup value.
		Enum_TeachGroup groupId = (Enum_TeachGroup)LuaScriptMgr.GetNetObject(L, 2, typeof(Enum_TeachGroup));
		_GodBLL.ShowTeach_SpanPanel(groupId);
		return 0;
	}

	// IsHaveChongKe
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsHaveChongKe(IntPtr L)
	{
		// Static overload dispatch: a Lua boolean selects IsHaveChongKe(bool) and an NSNS_FormType
		// selects the enum overload. Both push one boolean result.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(bool)))
		{
			// lua_toboolean reads the flag directly, since CheckTypes has already confirmed slot 1
			// is a boolean.
			bool bCheckWorld = LuaDLL.lua_toboolean(L, 1);
			bool o = GodBLL.IsHaveChongKe(bCheckWorld);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(RoleData.NSNS_FormType)))
		{
			RoleData.NSNS_FormType formType = (RoleData.NSNS_FormType)LuaScriptMgr.GetLuaObject(L, 1);
			bool o = GodBLL.IsHaveChongKe(formType);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Raised when neither overload matches the single argument or the count is not 1.
		LuaDLL.luaL_error(L, "invalid arguments to method: GodBLL.IsHaveChongKe");
		return 0;
	}

	// GetChongkeLevel
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChongkeLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Static, takes no arguments and pushes the int level.
		int o = GodBLL.GetChongkeLevel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	// ResetNum_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetNum_InStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Static with no arguments; it pushes nothing.
		GodBLL.ResetNum_InStage();
		return 0;
	}

	// DaojuNum_InStage
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DaojuNum_InStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Static: the single argument is a CollectData object passed to DaojuNum_InStage.
		CollectData list = (CollectData)LuaScriptMgr.GetNetObject(L, 1, typeof(CollectData));
		GodBLL.DaojuNum_InStage(list);
		return 0;
	}

	// CancelQuit_SDK
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CancelQuit_SDK(IntPtr L)
	{
		// Receiver only, forwarded to CancelQuit_SDK.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GodBLL _GodBLL = (GodBLL)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GodBLL");
		_GodBLL.CancelQuit_SDK();
		return 0;
	}

	// CallSDK_Quit2_YXJD
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CallSDK_Quit2_YXJD(IntPtr L)
	{
		// Static with no arguments, unlike CancelQuit_SDK, which needs a receiver.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GodBLL.CallSDK_Quit2_YXJD();
		return 0;
	}

	// Lua_Eq
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Serves as the __eq metamethod, so Lua places both compared operands in slots 1 and 2.
		LuaScriptMgr.CheckArgsCount(L, 2);

		// The as cast turns any value that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object u1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object u2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, which treats a destroyed object as equal to
		// null. If both operands are null after the casts, they compare equal.
		bool o = u1 == u2;

		// Pushes the boolean comparison result, the one value Lua's == receives.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
