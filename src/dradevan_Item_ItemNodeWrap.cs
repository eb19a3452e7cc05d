/// <summary>
/// Lua binding for dradevan.Item.ItemNode. Each callback receives the Lua state pointer, reads its
/// arguments from the Lua stack, and returns the number of values it pushed back.
/// </summary>
public class dradevan_Item_ItemNodeWrap
{
	/// <summary>
	/// The constructor does nothing. Every member of the wrapper is static, so Lua reaches the
	/// class only through Register and the static callbacks, never through an instance.
	/// </summary>
	public dradevan_Item_ItemNodeWrap()
	{
	}

	/// <summary>
	/// This cached Type of the wrapped class is shared by Register, which files the library under
	/// it, and by GetClassType, which hands it to Lua. It has to stay the same class that every
	/// callback casts its slot-1 object to.
	/// </summary>
	private static System.Type classType = typeof(dradevan.Item.ItemNode);

	/// <summary>
	/// This needs to run against the Lua state before any script uses dradevan.Item.ItemNode. The
	/// callbacks below are private and are referenced only from the tables built here, so nothing
	/// else makes them reachable from Lua.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// The type is filed under its full dotted name with method entries (a Lua name mapped to a
		// callback), field entries (a Lua name mapped to a getter and setter pair) and
		// MonoBehaviour as the last argument. "New" maps to a callback that only raises an error,
		// and "__eq" supplies Lua's == between wrapped values. Each LuaField names both accessors,
		// so every listed member is readable and writable from Lua. Adding a member means writing
		// both a get_ and a set_ callback and an entry here.
		LuaScriptMgr.RegisterLib(L, "dradevan.Item.ItemNode", classType, new LuaMethod[]
		{
			new LuaMethod("EventRun_ShowAfterQTEWin", EventRun_ShowAfterQTEWin),
			new LuaMethod("InitEnemyJumpTrigger", InitEnemyJumpTrigger),
			new LuaMethod("InitItemRoad", InitItemRoad),
			new LuaMethod("HideTriggers", HideTriggers),
			new LuaMethod("InitStartPosition", InitStartPosition),
			new LuaMethod("ShowHideModel", ShowHideModel),
			new LuaMethod("StartMove", StartMove),
			new LuaMethod("CounterDistance", CounterDistance),
			new LuaMethod("StartBomb", StartBomb),
			new LuaMethod("BurstMoneyBySkill", BurstMoneyBySkill),
			new LuaMethod("BurstDaoju_FromZhangAi", BurstDaoju_FromZhangAi),
			new LuaMethod("EnergyFly", EnergyFly),
			new LuaMethod("StartFall_Money", StartFall_Money),
			new LuaMethod("Reset", Reset),
			new LuaMethod("ItemFly_Run", ItemFly_Run),
			new LuaMethod("ItemFly_Enemy", ItemFly_Enemy),
			new LuaMethod("AddToBuffer", AddToBuffer),
			new LuaMethod("SetCollider", SetCollider),
			new LuaMethod("GetRoad", GetRoad),
			new LuaMethod("Equals", Equals),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("ShowHideMissionTarget", ShowHideMissionTarget),
			new LuaMethod("SetRotation", SetRotation),
			new LuaMethod("SetTrigger_Move", SetTrigger_Move),
			new LuaMethod("New", _Createyys_Item_ItemNode),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		}, new LuaField[]
		{
			new LuaField("iCounter", get_iCounter, set_iCounter),
			new LuaField("iIndex", get_iIndex, set_iIndex),
			new LuaField("iGroup", get_iGroup, set_iGroup),
			new LuaField("type", get_type, set_type),
			new LuaField("itemID", get_itemID, set_itemID),
			new LuaField("enemyType", get_enemyType, set_enemyType),
			new LuaField("direction", get_direction, set_direction),
			new LuaField("iHurtNum", get_iHurtNum, set_iHurtNum),
			new LuaField("iItemValue", get_iItemValue, set_iItemValue),
			new LuaField("iItemValueZ", get_iItemValueZ, set_iItemValueZ),
			new LuaField("iEndlessScore", get_iEndlessScore, set_iEndlessScore),
			new LuaField("transBottomPoint", get_transBottomPoint, set_transBottomPoint),
			new LuaField("objTriggerParent", get_objTriggerParent, set_objTriggerParent),
			new LuaField("strPrefabName", get_strPrefabName, set_strPrefabName),
			new LuaField("isNeedScaleTrigger", get_isNeedScaleTrigger, set_isNeedScaleTrigger),
			new LuaField("triggerNeedScaleAfterSpeedUp", get_triggerNeedScaleAfterSpeedUp, set_triggerNeedScaleAfterSpeedUp),
			new LuaField("fScaleTriggerBaseSize", get_fScaleTriggerBaseSize, set_fScaleTriggerBaseSize),
			new LuaField("isStartMove", get_isStartMove, set_isStartMove),
			new LuaField("fMoveSpeed", get_fMoveSpeed, set_fMoveSpeed),
			new LuaField("objShadow", get_objShadow, set_objShadow),
			new LuaField("objColliderTirgger", get_objColliderTirgger, set_objColliderTirgger),
			new LuaField("listTriggerHide", get_listTriggerHide, set_listTriggerHide),
			new LuaField("scriptBurstItem", get_scriptBurstItem, set_scriptBurstItem),
			new LuaField("objEnemyJumpTrigger", get_objEnemyJumpTrigger, set_objEnemyJumpTrigger),
			new LuaField("enemyShowCondition", get_enemyShowCondition, set_enemyShowCondition),
			new LuaField("iEnemyJumpOutDistance", get_iEnemyJumpOutDistance, set_iEnemyJumpOutDistance),
			new LuaField("isShowInEditor", get_isShowInEditor, set_isShowInEditor),
			new LuaField("listMaterialObj", get_listMaterialObj, set_listMaterialObj),
			new LuaField("triggerEffectType", get_triggerEffectType, set_triggerEffectType),
			new LuaField("iTriggerEffectIndex", get_iTriggerEffectIndex, set_iTriggerEffectIndex),
			new LuaField("enumColliderExpandParam", get_enumColliderExpandParam, set_enumColliderExpandParam),
			new LuaField("listEventParam", get_listEventParam, set_listEventParam),
			new LuaField("tableCache", get_tableCache, set_tableCache),
			new LuaField("OnDeleItemInViewBuffer", get_OnDeleItemInViewBuffer, set_OnDeleItemInViewBuffer),
			new LuaField("OnDeleItemHuXing", get_OnDeleItemHuXing, set_OnDeleItemHuXing),
			new LuaField("onDeleRemoveQTEArrow", get_onDeleRemoveQTEArrow, set_onDeleRemoveQTEArrow),
			new LuaField("scriptEnemyAction", get_scriptEnemyAction, set_scriptEnemyAction),
			new LuaField("isBossDead", get_isBossDead, set_isBossDead),
			new LuaField("isHaveGroup", get_isHaveGroup, set_isHaveGroup),
			new LuaField("scriptItemMove", get_scriptItemMove, set_scriptItemMove),
			new LuaField("v3StartLocalPosition", get_v3StartLocalPosition, set_v3StartLocalPosition),
			new LuaField("iParentGroupIndex", get_iParentGroupIndex, set_iParentGroupIndex),
			new LuaField("isFallItem", get_isFallItem, set_isFallItem),
			new LuaField("enumDeleteState", get_enumDeleteState, set_enumDeleteState),
			new LuaField("OnDestroySelf", get_OnDestroySelf, set_OnDestroySelf),
			new LuaField("fDistance2Player", get_fDistance2Player, set_fDistance2Player),
			new LuaField("isNeedHideTriggers", get_isNeedHideTriggers, set_isNeedHideTriggers),
			new LuaField("iDelayMoveKey", get_iDelayMoveKey, set_iDelayMoveKey),
			new LuaField("itemArraw", get_itemArraw, set_itemArraw),
			new LuaField("gestureManager", get_gestureManager, set_gestureManager),
			new LuaField("isLockHurt", get_isLockHurt, set_isLockHurt),
			new LuaField("isStairs", get_isStairs, set_isStairs),
			new LuaField("isHaveCount", get_isHaveCount, set_isHaveCount),
			new LuaField("animator", get_animator, set_animator),
			new LuaField("strAnimationState", get_strAnimationState, set_strAnimationState),
			new LuaField("strAnimationBaseState", get_strAnimationBaseState, set_strAnimationBaseState),
			new LuaField("transParent_MissionTarget", get_transParent_MissionTarget, set_transParent_MissionTarget),
			new LuaField("dataNew", get_dataNew, set_dataNew),
		}, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native code calls through a function pointer,
	/// as AOT runtimes require for such callbacks. Every callback in this class carries it with the
	/// LuaCSFunction delegate type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _Createyys_Item_ItemNode(System.IntPtr L)
	{
		// luaL_error raises a Lua error, which in the Lua C API does not return to its caller. The
		// trailing return only satisfies the C# compiler, and this binding offers Lua no way to
		// construct an ItemNode through New.
		LuaInterface.LuaDLL.luaL_error(L, "dradevan.Item.ItemNode class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// No stack slot is read. The callback pushes the cached classType and reports one result, so
	/// Lua can obtain the System.Type without holding a node.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// iCounter is static, so the getter reads no stack slot and pushes the class-wide value. Every
	/// ItemNode and every Lua caller sees the same number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iCounter(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, dradevan.Item.ItemNode.iCounter);
		return 1;
	}

	/// <summary>
	/// This is the instance getter pattern shared by every get_ callback below. Slot 1 holds the
	/// indexed value; it is resolved to its C# object, cast, checked for null, and the member is
	/// pushed as the one result. Slot 2, the key, is never read, because each member has its own
	/// callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iIndex(System.IntPtr L)
	{
		// GetLuaObject resolves slot 1 to its C# object. The direct cast on the next line lets
		// null through but throws InvalidCastException for an object of another class, so a
		// mismatched type never reaches the null branch.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			// The raw Lua type of slot 1 is examined only when the cast produced null, to pick the
			// message. A Lua table gets the unknown-member text; nil, a number or a string gets
			// the nil-value text.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				// luaL_error raises a Lua error carrying this text, and under Lua's error
				// semantics it unwinds instead of returning. The read of v.iIndex below is
				// therefore reached with a non-null v.
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iIndex on a nil value");
			}
		}

		// The returned 1 tells Lua how many values the callback left on the stack, here the single
		// pushed iIndex.
		LuaScriptMgr.Push(L, v.iIndex);
		return 1;
	}

	/// <summary>
	/// The guard is the same as in get_iIndex; only the member name inside both error strings
	/// changes. Those strings have to match the LuaField name, or the messages would name the wrong
	/// member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iGroup(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iGroup");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iGroup on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iGroup);
		return 1;
	}

	/// <summary>
	/// The enum value pushed here is of the type set_type assigns, dradevan.Item.Enum_ItemType. The
	/// matching setter expects that enum back in slot 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_type(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.type);
		return 1;
	}

	/// <summary>
	/// This value round-trips with set_itemID, which unboxes slot 3 as int and converts it to
	/// dradevan.Item.Enum_ItemID.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_itemID(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.itemID);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_enemyType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enemyType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enemyType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.enemyType);
		return 1;
	}

	/// <summary>
	/// The setter's cast names Enum_Direction by its simple name. It is the only enum member here
	/// whose type is not written with the dradevan.Item prefix.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_direction(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name direction");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.direction);
		return 1;
	}

	/// <summary>
	/// This reports the int stored by set_iHurtNum, which truncates, so a Lua 2.9 assigned there
	/// reads back here as 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iHurtNum(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iHurtNum");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iHurtNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iHurtNum);
		return 1;
	}

	/// <summary>
	/// This is an int member. On the way in, set_iItemValue truncates toward zero, so -1.5 becomes
	/// -1 and reads back as -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iItemValue(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iItemValue");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iItemValue on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iItemValue);
		return 1;
	}

	/// <summary>
	/// Called as node.iItemValueZ, the getter finds the node itself in slot 1. A Lua nil in place
	/// of the node produces "attempt to index iItemValueZ on a nil value".
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iItemValueZ(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iItemValueZ");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iItemValueZ on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iItemValueZ);
		return 1;
	}

	/// <summary>
	/// Reading this from a plain Lua table that is not bound to an ItemNode yields "unknown member
	/// name iEndlessScore" instead of a value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iEndlessScore(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iEndlessScore");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iEndlessScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iEndlessScore);
		return 1;
	}

	/// <summary>
	/// A UnityEngine.Transform reference is pushed. The setter takes it back through GetUnityObject
	/// with typeof(UnityEngine.Transform).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_transBottomPoint(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name transBottomPoint");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index transBottomPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.transBottomPoint);
		return 1;
	}

	/// <summary>
	/// This is a GameObject member. Like objShadow, objColliderTirgger and objEnemyJumpTrigger, its
	/// setter goes through GetUnityObject with typeof(UnityEngine.GameObject).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_objTriggerParent(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objTriggerParent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objTriggerParent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.objTriggerParent);
		return 1;
	}

	/// <summary>
	/// This string member is written through GetString in set_strPrefabName and is pushed back here
	/// without any change by the wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_strPrefabName(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strPrefabName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strPrefabName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.strPrefabName);
		return 1;
	}

	/// <summary>
	/// This is a bool member. Its setter reads slot 3 with GetBoolean, so the value pushed here is
	/// whatever that conversion produced.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isNeedScaleTrigger(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isNeedScaleTrigger");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isNeedScaleTrigger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isNeedScaleTrigger);
		return 1;
	}

	/// <summary>
	/// This holds a dradevan.Item.ItemTrigger reference, the same element type that listTriggerHide
	/// collects.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_triggerNeedScaleAfterSpeedUp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name triggerNeedScaleAfterSpeedUp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index triggerNeedScaleAfterSpeedUp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.triggerNeedScaleAfterSpeedUp);
		return 1;
	}

	/// <summary>
	/// This is a float member. set_fScaleTriggerBaseSize narrows the Lua double to float, so 0.1
	/// comes back as the nearest float rather than exactly 0.1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fScaleTriggerBaseSize(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fScaleTriggerBaseSize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fScaleTriggerBaseSize on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.fScaleTriggerBaseSize);
		return 1;
	}

	/// <summary>
	/// This bool flag sits beside the StartMove callbacks, but nothing in this wrapper links the
	/// flag to those calls.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isStartMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isStartMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isStartMove on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isStartMove);
		return 1;
	}

	/// <summary>
	/// This member is separate from the fMoveSpeed argument of the StartMove callback. That
	/// argument is read from slot 2 and passed straight to ItemNode.StartMove without being stored
	/// by the wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fMoveSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fMoveSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fMoveSpeed on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.fMoveSpeed);
		return 1;
	}

	/// <summary>
	/// Only the guard text and the member read differ from the other GameObject getters. The count
	/// returned is 1 even when the member holds no object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_objShadow(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objShadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objShadow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.objShadow);
		return 1;
	}

	/// <summary>
	/// The Lua-facing name keeps the C# member's spelling, so scripts must index objColliderTirgger
	/// exactly as written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_objColliderTirgger(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objColliderTirgger");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objColliderTirgger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.objColliderTirgger);
		return 1;
	}

	/// <summary>
	/// PushObject is used instead of Push for five members: this List of dradevan.Item.ItemTrigger,
	/// listMaterialObj, listEventParam, tableCache and dataNew.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_listTriggerHide(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name listTriggerHide");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index listTriggerHide on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.listTriggerHide);
		return 1;
	}

	/// <summary>
	/// A Money_EnemyBurst reference is pushed. set_scriptBurstItem reads it back through
	/// GetUnityObject, so Lua must hand back that component type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scriptBurstItem(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scriptBurstItem");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scriptBurstItem on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.scriptBurstItem);
		return 1;
	}

	/// <summary>
	/// Unlike the InitEnemyJumpTrigger callback, which checks for exactly two stack values, the
	/// member accessors perform no argument-count check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_objEnemyJumpTrigger(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objEnemyJumpTrigger");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objEnemyJumpTrigger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.objEnemyJumpTrigger);
		return 1;
	}

	/// <summary>
	/// This enum member pairs with set_enemyShowCondition, whose unboxing to int throws
	/// InvalidCastException if slot 3 converts to anything but an int-backed value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_enemyShowCondition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enemyShowCondition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enemyShowCondition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.enemyShowCondition);
		return 1;
	}

	/// <summary>
	/// This int member shares the truncating setter pattern of iHurtNum, so a fractional distance
	/// loses its fraction on the way in.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iEnemyJumpOutDistance(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iEnemyJumpOutDistance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iEnemyJumpOutDistance on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iEnemyJumpOutDistance);
		return 1;
	}

	/// <summary>
	/// No editor-only conditional surrounds this accessor, so reading the flag from Lua works in
	/// any build.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isShowInEditor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isShowInEditor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isShowInEditor on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isShowInEditor);
		return 1;
	}

	/// <summary>
	/// Lua receives the List of UnityEngine.GameObject. Replacing it needs set_listMaterialObj,
	/// whose GetNetObject call names that exact list type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_listMaterialObj(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name listMaterialObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index listMaterialObj on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.listMaterialObj);
		return 1;
	}

	/// <summary>
	/// Enum_ItemTriggerEffectType values come in through set_triggerEffectType via the same
	/// unbox-to-int-then-cast path as the other enum members.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_triggerEffectType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name triggerEffectType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index triggerEffectType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.triggerEffectType);
		return 1;
	}

	/// <summary>
	/// This int is stored independently of triggerEffectType. Neither accessor checks the other, so
	/// any pairing between the two is left to callers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iTriggerEffectIndex(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iTriggerEffectIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iTriggerEffectIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iTriggerEffectIndex);
		return 1;
	}

	/// <summary>
	/// This enum is of type dradevan.Item.Enum_ColliderExpandParam. The SetCollider callback takes
	/// size and center from its own arguments and does not read this member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_enumColliderExpandParam(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enumColliderExpandParam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enumColliderExpandParam on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.enumColliderExpandParam);
		return 1;
	}

	/// <summary>
	/// This List of int is pushed with PushObject. It can be replaced only as a whole through
	/// set_listEventParam, because the wrapper defines no per-element accessors.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_listEventParam(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name listEventParam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index listEventParam on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.listEventParam);
		return 1;
	}

	/// <summary>
	/// This is a System.Collections.Hashtable whose keys and values are untyped objects; the
	/// wrapper does no conversion of its contents.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tableCache(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name tableCache");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index tableCache on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.tableCache);
		return 1;
	}

	/// <summary>
	/// The current DeleItemInViewBuffer delegate is pushed, possibly null. If Lua assigned a
	/// function, this is the C# lambda built by the setter, not the original Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnDeleItemInViewBuffer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDeleItemInViewBuffer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDeleItemInViewBuffer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.OnDeleItemInViewBuffer);
		return 1;
	}

	/// <summary>
	/// This returns whatever set_OnDeleItemHuXing last stored: either a delegate taken from
	/// GetNetObject or the wrapper lambda around a Lua function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnDeleItemHuXing(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDeleItemHuXing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDeleItemHuXing on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.OnDeleItemHuXing);
		return 1;
	}

	/// <summary>
	/// This is a DeleRemoveQTEArrow delegate member. The getter does not invoke it; it only pushes
	/// the delegate object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_onDeleRemoveQTEArrow(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onDeleRemoveQTEArrow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onDeleRemoveQTEArrow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.onDeleRemoveQTEArrow);
		return 1;
	}

	/// <summary>
	/// This is an EnemyAction reference, which set_scriptEnemyAction assigns through GetUnityObject
	/// with typeof(EnemyAction).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scriptEnemyAction(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scriptEnemyAction");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scriptEnemyAction on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.scriptEnemyAction);
		return 1;
	}

	/// <summary>
	/// Lua can both read and overwrite this bool. The wrapper imposes no one-way rule, such as only
	/// ever setting it true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isBossDead(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isBossDead");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isBossDead on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isBossDead);
		return 1;
	}

	/// <summary>
	/// This bool sits beside iGroup and iParentGroupIndex, but each of the three has its own
	/// accessors and none of them updates another.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isHaveGroup(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isHaveGroup");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isHaveGroup on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isHaveGroup);
		return 1;
	}

	/// <summary>
	/// This is a dradevan.Item.ItemMove reference. Writing it back requires slot 3 to resolve to
	/// that component type or a subclass.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_scriptItemMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scriptItemMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scriptItemMove on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.scriptItemMove);
		return 1;
	}

	/// <summary>
	/// UnityEngine.Vector3 is a struct, so the value passed to Push is a copy of the member taken
	/// at this moment. Only set_v3StartLocalPosition changes the node's own vector.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_v3StartLocalPosition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v3StartLocalPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v3StartLocalPosition on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.v3StartLocalPosition);
		return 1;
	}

	/// <summary>
	/// This int index is truncated on write like the other int members. A value of -1 passes
	/// through unchanged because it is already whole.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iParentGroupIndex(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iParentGroupIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iParentGroupIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iParentGroupIndex);
		return 1;
	}

	/// <summary>
	/// This bool flag is readable from Lua. The StartFall_Money callback is separate and neither
	/// reads nor writes it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isFallItem(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isFallItem");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isFallItem on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isFallItem);
		return 1;
	}

	/// <summary>
	/// This enum is of type dradevan.Item.Enum_DeleteState. set_enumDeleteState must receive
	/// something that GetNetObject returns as a boxed, int-compatible value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_enumDeleteState(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enumDeleteState");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enumDeleteState on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.enumDeleteState);
		return 1;
	}

	/// <summary>
	/// This is a DestroySelf delegate, the only delegate member here without a parameter, which
	/// matches the argument-free lambda built in its setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_OnDestroySelf(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDestroySelf");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDestroySelf on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.OnDestroySelf);
		return 1;
	}

	/// <summary>
	/// This float member is written directly by Lua through set_fDistance2Player; the wrapper does
	/// not compute it from any positions.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fDistance2Player(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fDistance2Player");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fDistance2Player on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.fDistance2Player);
		return 1;
	}

	/// <summary>
	/// This flag is stored apart from the HideTriggers callback. Reading or setting it here never
	/// calls HideTriggers.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isNeedHideTriggers(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isNeedHideTriggers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isNeedHideTriggers on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isNeedHideTriggers);
		return 1;
	}

	/// <summary>
	/// This int key is kept exactly as given. The wrapper does no uniqueness check, so two nodes
	/// can hold the same key.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_iDelayMoveKey(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iDelayMoveKey");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iDelayMoveKey on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.iDelayMoveKey);
		return 1;
	}

	/// <summary>
	/// This is an ItemArraw reference, written back only through GetUnityObject with
	/// typeof(ItemArraw).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_itemArraw(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemArraw");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemArraw on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.itemArraw);
		return 1;
	}

	/// <summary>
	/// This is a dradevan.Item.ItemGestureManager reference, exposed only as data with no calls
	/// made on it here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_gestureManager(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gestureManager");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gestureManager on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.gestureManager);
		return 1;
	}

	/// <summary>
	/// This is a bool flag. iHurtNum has separate accessors, and the wrapper applies no lock when
	/// iHurtNum is written.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isLockHurt(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isLockHurt");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isLockHurt on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isLockHurt);
		return 1;
	}

	/// <summary>
	/// This bool uses the same slot-1 null guard as every other instance member, in both its getter
	/// and its setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isStairs(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isStairs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isStairs on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isStairs);
		return 1;
	}

	/// <summary>
	/// This is a bool. CounterDistance is a separate method callback and does not consult this flag
	/// inside the wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isHaveCount(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isHaveCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isHaveCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.isHaveCount);
		return 1;
	}

	/// <summary>
	/// The UnityEngine.Animator reference, together with strAnimationState and
	/// strAnimationBaseState, is exposed as plain data; no Animator methods are called in this
	/// wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_animator(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name animator");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.animator);
		return 1;
	}

	/// <summary>
	/// Lua receives the stored text; any lookup of an animator state by this string happens outside
	/// this wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_strAnimationState(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strAnimationState");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strAnimationState on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.strAnimationState);
		return 1;
	}

	/// <summary>
	/// This is a second string beside strAnimationState, with its own independent setter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_strAnimationBaseState(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strAnimationBaseState");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strAnimationBaseState on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.strAnimationBaseState);
		return 1;
	}

	/// <summary>
	/// The ShowHideMissionTarget callback takes only a bool and reads no Transform, so this
	/// accessor pair is the wrapper's only access to the member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_transParent_MissionTarget(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name transParent_MissionTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index transParent_MissionTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, v.transParent_MissionTarget);
		return 1;
	}

	/// <summary>
	/// The dradevan.Item.ItemNode.ItemNewData object is pushed with PushObject. No accessors for
	/// ItemNewData's own members are defined in this wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_dataNew(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dataNew");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dataNew on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, v.dataNew);
		return 1;
	}

	/// <summary>
	/// This static setter ignores slot 1 and writes the class-wide counter from slot 3, so an
	/// assignment through any node changes the value for all of them. The (int) cast truncates
	/// toward zero, so 7.8 is stored as 7.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iCounter(System.IntPtr L)
	{
		dradevan.Item.ItemNode.iCounter = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// This is the instance setter pattern used by every set_ callback below. It applies the same
	/// slot-1 guard as the getters, then converts and stores the value from slot 3. Slot 2, the
	/// member name, is not read, and nothing is pushed, hence the return of 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iIndex(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iIndex on a nil value");
			}
		}

		// GetNumber yields a double, and the (int) cast truncates toward zero, so 4.6 becomes 4
		// and -4.6 becomes -4. In unchecked C#, a double beyond the int range gives an unspecified
		// value.
		v.iIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writing iGroup does not change isHaveGroup or iParentGroupIndex; each is stored on its own.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iGroup(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iGroup");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iGroup on a nil value");
			}
		}

		v.iGroup = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_type(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// GetNetObject returns an object that is unboxed as int and then converted to
		// Enum_ItemType. Unboxing succeeds only for a boxed int or a boxed enum whose underlying
		// type is int. A null result throws NullReferenceException and any other boxed type throws
		// InvalidCastException. No range check runs, so an int that matches no named member is
		// stored as is.
		v.type = (dradevan.Item.Enum_ItemType)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemType));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_itemID(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemID");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemID on a nil value");
			}
		}

		// This uses the same two-step conversion as set_type. A number outside the enum's named
		// values is kept without complaint.
		v.itemID = (dradevan.Item.Enum_ItemID)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemID));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_enemyType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enemyType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enemyType on a nil value");
			}
		}

		// Unlike the int setters, this reads slot 3 with GetNetObject rather than GetNumber, so
		// the value must come back from that call as a boxed int-compatible value.
		v.enemyType = (dradevan.Item.Enum_EnemyType)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_EnemyType));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_direction(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name direction");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index direction on a nil value");
			}
		}

		// Enum_Direction is referenced by its simple name, unlike the dradevan.Item enums, but it
		// follows the same unbox-then-cast path.
		v.direction = (Enum_Direction)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(Enum_Direction));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iHurtNum(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iHurtNum");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iHurtNum on a nil value");
			}
		}

		// The wrapper does not clamp, so 3.7 is stored as 3 and zero or negative numbers are
		// stored too.
		v.iHurtNum = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iItemValue(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iItemValue");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iItemValue on a nil value");
			}
		}

		// There is no validation here: any number Lua passes becomes the value after truncation.
		v.iItemValue = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iItemValueZ(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iItemValueZ");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iItemValueZ on a nil value");
			}
		}

		// This is independent of iItemValue; setting one leaves the other as it was.
		v.iItemValueZ = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iEndlessScore(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iEndlessScore");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iEndlessScore on a nil value");
			}
		}

		// The assignment overwrites rather than adds, so assigning 10 twice leaves 10, not 20.
		v.iEndlessScore = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_transBottomPoint(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name transBottomPoint");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index transBottomPoint on a nil value");
			}
		}

		// GetUnityObject is asked for typeof(UnityEngine.Transform). The direct cast throws
		// InvalidCastException if the returned object is of another type, while a null result
		// passes and clears the member.
		v.transBottomPoint = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_objTriggerParent(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objTriggerParent");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objTriggerParent on a nil value");
			}
		}

		// The cast accepts only a UnityEngine.GameObject or null. A Transform or other component
		// in slot 3 is not turned into its GameObject by this code.
		v.objTriggerParent = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_strPrefabName(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strPrefabName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strPrefabName on a nil value");
			}
		}

		// GetString reads slot 3 as text, and the wrapper stores it without trimming it or
		// checking for an empty name.
		v.strPrefabName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isNeedScaleTrigger(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isNeedScaleTrigger");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isNeedScaleTrigger on a nil value");
			}
		}

		// The stored flag is whatever GetBoolean returns for slot 3; no default is applied in the
		// wrapper.
		v.isNeedScaleTrigger = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_triggerNeedScaleAfterSpeedUp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name triggerNeedScaleAfterSpeedUp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index triggerNeedScaleAfterSpeedUp on a nil value");
			}
		}

		// An ItemTrigger is expected in slot 3. The direct cast accepts it, a subclass or null,
		// and any other component type fails with InvalidCastException.
		v.triggerNeedScaleAfterSpeedUp = (dradevan.Item.ItemTrigger)LuaScriptMgr.GetUnityObject(L, 3, typeof(dradevan.Item.ItemTrigger));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fScaleTriggerBaseSize(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fScaleTriggerBaseSize");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fScaleTriggerBaseSize on a nil value");
			}
		}

		// The Lua double is narrowed to float, so 0.1 is stored as the nearest float, about
		// 0.100000001.
		v.fScaleTriggerBaseSize = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isStartMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isStartMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isStartMove on a nil value");
			}
		}

		// Only the flag changes; assigning true here does not call StartMove.
		v.isStartMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fMoveSpeed(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fMoveSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fMoveSpeed on a nil value");
			}
		}

		// The speed is stored as a float with no sign or zero check, so 0 and negative speeds are
		// kept.
		v.fMoveSpeed = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_objShadow(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objShadow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objShadow on a nil value");
			}
		}

		// Only the reference is replaced. The previously held GameObject is neither destroyed nor
		// deactivated by the wrapper.
		v.objShadow = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_objColliderTirgger(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objColliderTirgger");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objColliderTirgger on a nil value");
			}
		}

		// Changing this reference does not call SetCollider, whose size and center come from that
		// callback's own arguments.
		v.objColliderTirgger = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_listTriggerHide(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name listTriggerHide");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index listTriggerHide on a nil value");
			}
		}

		// The whole List of ItemTrigger is replaced by what GetNetObject returns for that generic
		// type. The cast fails unless the object is that list type, a subclass of it, or null.
		v.listTriggerHide = (System.Collections.Generic.List<dradevan.Item.ItemTrigger>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<dradevan.Item.ItemTrigger>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scriptBurstItem(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scriptBurstItem");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scriptBurstItem on a nil value");
			}
		}

		// Money_EnemyBurst is requested by type, and the cast accepts that class, its subclasses
		// or null.
		v.scriptBurstItem = (Money_EnemyBurst)LuaScriptMgr.GetUnityObject(L, 3, typeof(Money_EnemyBurst));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_objEnemyJumpTrigger(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name objEnemyJumpTrigger");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index objEnemyJumpTrigger on a nil value");
			}
		}

		// Assigning here does not rerun InitEnemyJumpTrigger, which runs only through its own
		// callback with a distance argument.
		v.objEnemyJumpTrigger = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_enemyShowCondition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enemyShowCondition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enemyShowCondition on a nil value");
			}
		}

		// This uses the same unbox-to-int path as set_type, for Enum_EnemyShowCondition.
		v.enemyShowCondition = (dradevan.Item.Enum_EnemyShowCondition)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_EnemyShowCondition));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iEnemyJumpOutDistance(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iEnemyJumpOutDistance");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iEnemyJumpOutDistance on a nil value");
			}
		}

		// The value is truncated like the other int members, so 12.99 is stored as 12.
		v.iEnemyJumpOutDistance = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isShowInEditor(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isShowInEditor");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isShowInEditor on a nil value");
			}
		}

		// The value read from slot 3 is stored in player builds as well as in the editor; no
		// conditional compilation surrounds it.
		v.isShowInEditor = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_listMaterialObj(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name listMaterialObj");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index listMaterialObj on a nil value");
			}
		}

		// The cast accepts only a List of UnityEngine.GameObject or null, so whatever Lua passes
		// must arrive from GetNetObject in that form.
		v.listMaterialObj = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_triggerEffectType(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name triggerEffectType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index triggerEffectType on a nil value");
			}
		}

		// There is no cross-check with iTriggerEffectIndex, which keeps its previous value when
		// the effect type changes.
		v.triggerEffectType = (dradevan.Item.Enum_ItemTriggerEffectType)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemTriggerEffectType));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iTriggerEffectIndex(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iTriggerEffectIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iTriggerEffectIndex on a nil value");
			}
		}

		// The index is stored after truncation and a negative index is kept; any range check is
		// left to ItemNode.
		v.iTriggerEffectIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_enumColliderExpandParam(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enumColliderExpandParam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enumColliderExpandParam on a nil value");
			}
		}

		// The member keeps its old value whenever the conversion throws, because the assignment
		// runs only after the unbox and cast succeed.
		v.enumColliderExpandParam = (dradevan.Item.Enum_ColliderExpandParam)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ColliderExpandParam));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_listEventParam(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name listEventParam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index listEventParam on a nil value");
			}
		}

		// The cast needs exactly List of int: a List of double or List of long is a different type
		// and fails.
		v.listEventParam = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tableCache(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name tableCache");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index tableCache on a nil value");
			}
		}

		// The value must be a Hashtable, a subclass of it, or null; a generic Dictionary is a
		// different type and fails the cast.
		v.tableCache = (System.Collections.Hashtable)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Hashtable));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnDeleItemInViewBuffer(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDeleItemInViewBuffer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDeleItemInViewBuffer on a nil value");
			}
		}

		// The branch is chosen by the raw Lua type of slot 3. Anything other than a function, nil
		// included, goes through GetNetObject and must come back as a DeleItemInViewBuffer
		// delegate or null; a Lua function is wrapped in a C# lambda instead.
		LuaInterface.LuaTypes funcType6 = LuaInterface.LuaDLL.lua_type(L, 3);

		if (funcType6 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			v.OnDeleItemInViewBuffer = (dradevan.Item.ItemNode.DeleItemInViewBuffer)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.ItemNode.DeleItemInViewBuffer));
		}
		else
		{
			// ToLuaFunction gives a C# handle on the Lua function. The lambda captures that handle
			// and the L passed to this setter, so later invocations run against that state and the
			// handle stays referenced while the delegate is stored.
			LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			v.OnDeleItemInViewBuffer = (param0) =>
			{
				// On each invocation from C#, BeginPCall returns the stack top to restore, the
				// single parameter is pushed, PCall runs the function, and EndPCall restores the
				// stack to oldTop. Any values the Lua function returns are dropped.
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnDeleItemHuXing(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDeleItemHuXing");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDeleItemHuXing on a nil value");
			}
		}

		// The choice between a stored delegate and a wrapped Lua function is the same as in
		// set_OnDeleItemInViewBuffer, here for the DeleItemHuXing type.
		LuaInterface.LuaTypes funcType7 = LuaInterface.LuaDLL.lua_type(L, 3);

		if (funcType7 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			v.OnDeleItemHuXing = (dradevan.Item.ItemNode.DeleItemHuXing)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.ItemNode.DeleItemHuXing));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The lambda takes one parameter and forwards it as the single value pushed before
			// PCall.
			v.OnDeleItemHuXing = (param0) =>
			{
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_onDeleRemoveQTEArrow(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name onDeleRemoveQTEArrow");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index onDeleRemoveQTEArrow on a nil value");
			}
		}

		// Only a value whose Lua type is function gets wrapped; nil or userdata in slot 3 goes
		// through GetNetObject as a DeleRemoveQTEArrow.
		LuaInterface.LuaTypes funcType8 = LuaInterface.LuaDLL.lua_type(L, 3);

		if (funcType8 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			v.onDeleRemoveQTEArrow = (dradevan.Item.ItemNode.DeleRemoveQTEArrow)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.ItemNode.DeleRemoveQTEArrow));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			v.onDeleRemoveQTEArrow = (param0) =>
			{
				// BeginPCall and EndPCall are always paired with the same oldTop, so the stack
				// height after the call matches the height before it.
				int oldTop = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(oldTop, 1);
				func.EndPCall(oldTop);
			};
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scriptEnemyAction(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scriptEnemyAction");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scriptEnemyAction on a nil value");
			}
		}

		v.scriptEnemyAction = (EnemyAction)LuaScriptMgr.GetUnityObject(L, 3, typeof(EnemyAction));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isBossDead(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isBossDead");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isBossDead on a nil value");
			}
		}

		v.isBossDead = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isHaveGroup(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isHaveGroup");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isHaveGroup on a nil value");
			}
		}

		v.isHaveGroup = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_scriptItemMove(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name scriptItemMove");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index scriptItemMove on a nil value");
			}
		}

		v.scriptItemMove = (dradevan.Item.ItemMove)LuaScriptMgr.GetUnityObject(L, 3, typeof(dradevan.Item.ItemMove));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_v3StartLocalPosition(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name v3StartLocalPosition");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index v3StartLocalPosition on a nil value");
			}
		}

		v.v3StartLocalPosition = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iParentGroupIndex(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iParentGroupIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iParentGroupIndex on a nil value");
			}
		}

		v.iParentGroupIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isFallItem(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isFallItem");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isFallItem on a nil value");
			}
		}

		v.isFallItem = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_enumDeleteState(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name enumDeleteState");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index enumDeleteState on a nil value");
			}
		}

		v.enumDeleteState = (dradevan.Item.Enum_DeleteState)(int)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_DeleteState));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_OnDestroySelf(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name OnDestroySelf");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index OnDestroySelf on a nil value");
			}
		}

		// DestroySelf has no parameters, so the Lua function is wrapped with func.Call() rather
		// than the BeginPCall, PCall and EndPCall sequence the one-parameter delegates use.
		LuaInterface.LuaTypes funcType9 = LuaInterface.LuaDLL.lua_type(L, 3);

		if (funcType9 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			v.OnDestroySelf = (dradevan.Item.ItemNode.DestroySelf)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.ItemNode.DestroySelf));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			v.OnDestroySelf = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fDistance2Player(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name fDistance2Player");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index fDistance2Player on a nil value");
			}
		}

		// The value is narrowed to float, so 16777217 from Lua is stored as 16777216, the nearest
		// float.
		v.fDistance2Player = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isNeedHideTriggers(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isNeedHideTriggers");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isNeedHideTriggers on a nil value");
			}
		}

		// Setting the flag true hides nothing by itself; HideTriggers is a separate method
		// callback.
		v.isNeedHideTriggers = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_iDelayMoveKey(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name iDelayMoveKey");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index iDelayMoveKey on a nil value");
			}
		}

		// The key is stored truncated, with no check against keys held by other nodes.
		v.iDelayMoveKey = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_itemArraw(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemArraw");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemArraw on a nil value");
			}
		}

		// typeof(ItemArraw) is requested from GetUnityObject, and a null return leaves the member
		// null.
		v.itemArraw = (ItemArraw)LuaScriptMgr.GetUnityObject(L, 3, typeof(ItemArraw));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_gestureManager(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name gestureManager");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index gestureManager on a nil value");
			}
		}

		// An ItemGestureManager or a subclass is expected; anything else fails the cast.
		v.gestureManager = (dradevan.Item.ItemGestureManager)LuaScriptMgr.GetUnityObject(L, 3, typeof(dradevan.Item.ItemGestureManager));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isLockHurt(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isLockHurt");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isLockHurt on a nil value");
			}
		}

		// Only the flag changes; the wrapper does not touch iHurtNum when it is set.
		v.isLockHurt = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isStairs(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isStairs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isStairs on a nil value");
			}
		}

		// Slot 3 is read through GetBoolean, so node.isStairs = true stores true.
		v.isStairs = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isHaveCount(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name isHaveCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index isHaveCount on a nil value");
			}
		}

		// Writing this flag does not call CounterDistance or any other ItemNode method.
		v.isHaveCount = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_animator(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name animator");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
			}
		}

		// Only the Animator reference is replaced; strAnimationState and strAnimationBaseState are
		// not reset when it changes.
		v.animator = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animator));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_strAnimationState(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strAnimationState");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strAnimationState on a nil value");
			}
		}

		// The text is stored as given, and no check is made against states the animator actually
		// has.
		v.strAnimationState = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_strAnimationBaseState(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name strAnimationBaseState");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index strAnimationBaseState on a nil value");
			}
		}

		// This is written independently of strAnimationState; setting one leaves the other
		// untouched.
		v.strAnimationBaseState = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_transParent_MissionTarget(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name transParent_MissionTarget");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index transParent_MissionTarget on a nil value");
			}
		}

		// A Transform or a subclass of it is expected from GetUnityObject; a null return clears
		// the member.
		v.transParent_MissionTarget = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	/// <summary>
	/// The whole ItemNewData object is replaced in one assignment; the wrapper defines no setters
	/// for parts of it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_dataNew(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemNode v = (dradevan.Item.ItemNode)obj;
		if (v == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name dataNew");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index dataNew on a nil value");
			}
		}

		// Assigns a dradevan.Item.ItemNode.ItemNewData object, which GetNetObject must return as that
		// type for the cast to succeed.
		v.dataNew = (dradevan.Item.ItemNode.ItemNewData)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.ItemNode.ItemNewData));
		return 0;
	}

	/// <summary>
	/// This is the method callback pattern. CheckArgsCount counts the node in slot 1, so a call
	/// with no C# arguments checks for 1. GetUnityObjectSelf resolves slot 1 using the given type
	/// name, the direct cast requires an ItemNode, and the method runs with nothing pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EventRun_ShowAfterQTEWin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode o = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		o.EventRun_ShowAfterQTEWin();
		return 0;
	}

	/// <summary>
	/// Two stack values are expected: the node and a number. The number is truncated to int, so 7.5
	/// passes 7 to ItemNode.InitEnemyJumpTrigger.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitEnemyJumpTrigger(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		int distanceBetweenEnemyFemale = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.InitEnemyJumpTrigger(distanceBetweenEnemyFemale);
		return 0;
	}

	/// <summary>
	/// Only the node is expected, so passing an extra argument makes the stack count differ from
	/// the 1 that CheckArgsCount tests.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitItemRoad(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.InitItemRoad();
		return 0;
	}

	/// <summary>
	/// HideTriggers is called regardless of isNeedHideTriggers; the wrapper does not read that flag
	/// first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int HideTriggers(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.HideTriggers();
		return 0;
	}

	/// <summary>
	/// No argument beyond the node is read, and the wrapper itself neither reads nor writes
	/// v3StartLocalPosition here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int InitStartPosition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.InitStartPosition();
		return 0;
	}

	/// <summary>
	/// The bool in slot 2 is read with GetBoolean and passed on as the isHide argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowHideModel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		bool isHide = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowHideModel(isHide);
		return 0;
	}

	/// <summary>
	/// The overload is chosen by stack size rather than CheckArgsCount, and lua_gettop counts the
	/// node too. One value calls StartMove() and pushes its bool, the only branch with a result.
	/// Two values call StartMove(speed), and four call StartMove(speed, target, distance). For
	/// example, node:StartMove(5, pos, 2) leaves 4 values and takes the third branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartMove(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
			bool o = obj.StartMove();
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2)
		{
			dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
			float fMoveSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
			obj.StartMove(fMoveSpeed);
			return 0;
		}
		else if (count == 4)
		{
			dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
			float fMoveSpeed = (float)LuaScriptMgr.GetNumber(L, 2);
			UnityEngine.Vector3 v3TargetPos = LuaScriptMgr.GetVector3(L, 3);
			float fDistance = (float)LuaScriptMgr.GetNumber(L, 4);
			obj.StartMove(fMoveSpeed, v3TargetPos, fDistance);
			return 0;
		}
		else
		{
			// No overload takes three stack values, so node:StartMove(5, pos) ends here, as do
			// counts of 0 and of 5 or more.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Item.ItemNode.StartMove");
		}

		return 0;
	}

	/// <summary>
	/// Only the node is read; the distance work is done inside ItemNode.CounterDistance, not in the
	/// wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CounterDistance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.CounterDistance();
		return 0;
	}

	/// <summary>
	/// The number in slot 2 is narrowed to float before it reaches StartBomb, so 1.5 arrives
	/// exactly but very large or very precise values are rounded.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartBomb(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		float _fMoved = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.StartBomb(_fMoved);
		return 0;
	}

	/// <summary>
	/// This callback and the ones down to ItemFly_Enemy share one shape: exactly one stack value,
	/// the node, a call with no arguments, and no results. They differ only in which ItemNode
	/// method runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BurstMoneyBySkill(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.BurstMoneyBySkill();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BurstDaoju_FromZhangAi(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.BurstDaoju_FromZhangAi();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int EnergyFly(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.EnergyFly();
		return 0;
	}

	/// <summary>
	/// This does not set isFallItem; in this wrapper only set_isFallItem writes that member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int StartFall_Money(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.StartFall_Money();
		return 0;
	}

	/// <summary>
	/// The wrapper resets no members itself; whatever gets restored is up to ItemNode.Reset.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Reset(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.Reset();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ItemFly_Run(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.ItemFly_Run();
		return 0;
	}

	/// <summary>
	/// This is separate from ItemFly_Run, and neither callback takes a target or a speed from Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ItemFly_Enemy(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		obj.ItemFly_Enemy();
		return 0;
	}

	/// <summary>
	/// The overload is chosen by stack size. One value calls AddToBuffer(), two values call
	/// AddToBuffer(bool) with slot 2 read through GetBoolean, and any other count raises the
	/// invalid-arguments error. Neither branch pushes a result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddToBuffer(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
			obj.AddToBuffer();
			return 0;
		}
		else if (count == 2)
		{
			dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
			bool _bSpecalIndex = LuaScriptMgr.GetBoolean(L, 2);
			obj.AddToBuffer(_bSpecalIndex);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: dradevan.Item.ItemNode.AddToBuffer");
		}

		return 0;
	}

	/// <summary>
	/// Three stack values are expected: the node, the size and the center, both vectors read with
	/// GetVector3 in that order. Swapping them in Lua swaps them in the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetCollider(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		UnityEngine.Vector3 v3ColliderSize = LuaScriptMgr.GetVector3(L, 2);
		UnityEngine.Vector3 v3ColliderCenter = LuaScriptMgr.GetVector3(L, 3);
		obj.SetCollider(v3ColliderSize, v3ColliderCenter);
		return 0;
	}

	/// <summary>
	/// The Enum_ItemRoad result is pushed as the single return value, hence the return of 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRoad(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		dradevan.Item.Enum_ItemRoad o = obj.GetRoad();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Unlike the other method callbacks, this takes the node from GetVarObject with an as-cast, so
	/// a non-ItemNode in slot 1 yields null rather than an error. With null, the result is true
	/// only when slot 2 also resolves to null: Equals(nil, nil) gives true and Equals(nil, node)
	/// gives false. Otherwise ItemNode.Equals decides.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Equals(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = LuaScriptMgr.GetVarObject(L, 1) as dradevan.Item.ItemNode;
		object _o = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null ? obj.Equals(_o) : _o == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The node's hash code is returned as one int result. Unlike Equals, the node is fetched with
	/// GetUnityObjectSelf, so slot 1 must resolve to an ItemNode.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHashCode(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The bool in slot 2 is passed as isShow, the opposite sense of ShowHideModel's isHide
	/// parameter.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowHideMissionTarget(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		bool isShow = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowHideMissionTarget(isShow);
		return 0;
	}

	/// <summary>
	/// The rotation number is truncated to int before the call, so 90.5 passes 90.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetRotation(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		int iRotationValue = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetRotation(iRotationValue);
		return 0;
	}

	/// <summary>
	/// The speed is narrowed to float and only passed on; the wrapper does not store it in
	/// fMoveSpeed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetTrigger_Move(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemNode obj = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemNode");
		float speed = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.SetTrigger_Move(speed);
		return 0;
	}

	/// <summary>
	/// This backs the __eq entry. Both slots are resolved and soft-cast to UnityEngine.Object, then
	/// compared with Unity's overloaded ==, under which a destroyed object equals null. Values that
	/// are not UnityEngine.Object become null, so two such values compare as equal.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
