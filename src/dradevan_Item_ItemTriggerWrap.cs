/*
 * Exposes the dradevan.Item.ItemTrigger MonoBehaviour to Lua: Register builds tables of method and
 * field callbacks and passes them to LuaScriptMgr.RegisterLib. Each callback follows the Lua
 * C-function convention: it reads its arguments from the Lua stack at L and returns how many
 * results it pushed. Field getters and setters share one shape. They resolve the target from stack
 * slot 1, raise a Lua error if it is not an ItemTrigger, then read or write one field. Method
 * wrappers check the argument count, unwrap self and the arguments, and forward the call to the
 * component.
 */
using System;
using LuaInterface;

public class dradevan_Item_ItemTriggerWrap
{
	/// <summary>
	/// Registers the ItemTrigger methods and fields under "dradevan.Item.ItemTrigger". Names not
	/// listed here fall through to the MonoBehaviour base given as the last argument.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each name in this table becomes a callable entry for the Lua class. "New" maps to a
		// callback that only raises an error, so scripts cannot build an ItemTrigger; instances
		// must come from Unity. "__eq" is registered as the equality metamethod, so Lua's == on
		// two wrapped triggers runs Lua_Eq instead of comparing identities.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("OnTriggerEnter", OnTriggerEnter),
			new LuaMethod("ItemFly", ItemFly),
			new LuaMethod("ScaleTrigger", ScaleTrigger),
			new LuaMethod("ScaleTriggerByValue", ScaleTriggerByValue),
			new LuaMethod("New", _Createyys_Item_ItemTrigger),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField pairs a getter with a setter, so every listed field can be both read and
		// assigned from Lua. A field added to ItemTrigger stays invisible to scripts until it gets
		// an entry here and a matching get_/set_ pair below.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", get_type, set_type),
			new LuaField("iEffect", get_iEffect, set_iEffect),
			new LuaField("itemNode", get_itemNode, set_itemNode),
			new LuaField("isDestroyAfterTrigger", get_isDestroyAfterTrigger, set_isDestroyAfterTrigger),
			new LuaField("isChangeRoadAfterRevive", get_isChangeRoadAfterRevive, set_isChangeRoadAfterRevive),
			new LuaField("isHideAfterTrigger", get_isHideAfterTrigger, set_isHideAfterTrigger),
			new LuaField("isDirectlyHurt", get_isDirectlyHurt, set_isDirectlyHurt),
			new LuaField("itemSingleEffect", get_itemSingleEffect, set_itemSingleEffect),
			new LuaField("itemFlyAfterTrigger", get_itemFlyAfterTrigger, set_itemFlyAfterTrigger),
			new LuaField("listEffect", get_listEffect, set_listEffect),
			new LuaField("animator", get_animator, set_animator),
			new LuaField("triggerAnimatorType", get_triggerAnimatorType, set_triggerAnimatorType),
			new LuaField("strPlayerAnimationName", get_strPlayerAnimationName, set_strPlayerAnimationName),
			new LuaField("strAnimationSoundEffect", get_strAnimationSoundEffect, set_strAnimationSoundEffect),
			new LuaField("tweenGroup", get_tweenGroup, set_tweenGroup),
			new LuaField("enumTriggerCountType", get_enumTriggerCountType, set_enumTriggerCountType),
		};

		// The Lua-side name string and the Type argument must describe the same class, because the
		// type is what LuaScriptMgr uses to recognise pushed ItemTrigger instances.
		LuaScriptMgr.RegisterLib(L, "dradevan.Item.ItemTrigger", typeof(dradevan.Item.ItemTrigger), methods, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Cached once per AppDomain so GetClassType pushes the same Type object on every call instead
	/// of evaluating typeof each time.
	/// </summary>
	static System.Type classType = typeof(dradevan.Item.ItemTrigger);

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua call this static method under
	/// ahead-of-time compilation, where a delegate passed to native code must be marked this way.
	/// Every callback in this class carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createyys_Item_ItemTrigger(IntPtr L)
	{
		// The error is raised whatever arguments are passed, so "ItemTrigger.New(...)" from Lua
		// always fails.
		LuaDLL.luaL_error(L, "dradevan.Item.ItemTrigger class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type itself and returns 1, because one value was left on the Lua
		// stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		// For a Lua __index call the stack holds the indexed object in slot 1 and the key in slot
		// 2. Only slot 1 is read, because this callback is already bound to one field name.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast, not "as": a non-null value of another type would throw
		// InvalidCastException here instead of reaching the null branch.
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		// A null result covers both a nil receiver and a Lua table that is not a wrapped object.
		// The lua_type check that follows chooses between the two error texts.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table receiver means the name was looked up on a plain Lua table, so the message
			// reports an unknown member. Any other type, nil included, gets the "index on a nil
			// value" message.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else									
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}

		// The cast to System.Enum makes C# overload resolution pick Push's Enum overload for the
		// enum-typed field.
		LuaScriptMgr.Push(L, (System.Enum)obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name iEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index iEffect on a nil value");
		}

		// iEffect is an int, so it goes through the numeric Push overload and reaches Lua as a
		// number.
		LuaScriptMgr.Push(L, obj.iEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemNode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name itemNode");
			else									
				LuaDLL.luaL_error(L, "attempt to index itemNode on a nil value");
		}

		// itemNode is a Unity object, pushed through the same Push path the setter's
		// GetUnityObject reads back.
		LuaScriptMgr.Push(L, obj.itemNode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDestroyAfterTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDestroyAfterTrigger");
			else									
				LuaDLL.luaL_error(L, "attempt to index isDestroyAfterTrigger on a nil value");
		}

		// The four bool flags below follow the same path: the value is pushed as a Lua boolean and
		// read back with GetBoolean in the setters.
		LuaScriptMgr.Push(L, obj.isDestroyAfterTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isChangeRoadAfterRevive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isChangeRoadAfterRevive");
			else									
				LuaDLL.luaL_error(L, "attempt to index isChangeRoadAfterRevive on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isChangeRoadAfterRevive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHideAfterTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isHideAfterTrigger");
			else									
				LuaDLL.luaL_error(L, "attempt to index isHideAfterTrigger on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isHideAfterTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDirectlyHurt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDirectlyHurt");
			else									
				LuaDLL.luaL_error(L, "attempt to index isDirectlyHurt on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isDirectlyHurt);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemSingleEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name itemSingleEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index itemSingleEffect on a nil value");
		}

		// Same System.Enum cast as get_type, so this enum field also reaches Lua through the Enum
		// overload.
		LuaScriptMgr.Push(L, (System.Enum)obj.itemSingleEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemFlyAfterTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name itemFlyAfterTrigger");
			else									
				LuaDLL.luaL_error(L, "attempt to index itemFlyAfterTrigger on a nil value");
		}

		LuaScriptMgr.Push(L, (System.Enum)obj.itemFlyAfterTrigger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name listEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index listEffect on a nil value");
		}

		// PushObject is used for the List field, so Lua receives a reference to the component's
		// own list. Changes made to that object from Lua act on the list the component holds.
		LuaScriptMgr.PushObject(L, obj.listEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_animator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animator");
			else									
				LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
		}

		LuaScriptMgr.Push(L, obj.animator);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_triggerAnimatorType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name triggerAnimatorType");
			else									
				LuaDLL.luaL_error(L, "attempt to index triggerAnimatorType on a nil value");
		}

		// triggerAnimatorType is boxed to System.Enum like the other enum fields, keeping the enum
		// getters consistent.
		LuaScriptMgr.Push(L, (System.Enum)obj.triggerAnimatorType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strPlayerAnimationName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name strPlayerAnimationName");
			else									
				LuaDLL.luaL_error(L, "attempt to index strPlayerAnimationName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.strPlayerAnimationName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_strAnimationSoundEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name strAnimationSoundEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index strAnimationSoundEffect on a nil value");
		}

		LuaScriptMgr.Push(L, obj.strAnimationSoundEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_tweenGroup(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name tweenGroup");
			else									
				LuaDLL.luaL_error(L, "attempt to index tweenGroup on a nil value");
		}

		// tweenGroup is a List of UITweener and, like listEffect, goes through PushObject rather
		// than a typed Push overload.
		LuaScriptMgr.PushObject(L, obj.tweenGroup);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enumTriggerCountType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enumTriggerCountType");
			else									
				LuaDLL.luaL_error(L, "attempt to index enumTriggerCountType on a nil value");
		}

		// The last enum getter. Its setter reads the value back through GetNetObject with the same
		// enum type.
		LuaScriptMgr.Push(L, (System.Enum)obj.enumTriggerCountType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		// For a Lua __newindex call the stack holds the object, the key and the new value in slots
		// 1, 2 and 3. Setters use slots 1 and 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else									
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}

		// GetNetObject is asked for the exact enum type, and its result is cast straight to that
		// enum. Every enum setter below follows the same pattern with its own type.
		obj.type = (dradevan.Item.Enum_ItemTriggerType)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemTriggerType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name iEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index iEffect on a nil value");
		}

		// The Lua number arrives as a double and the int cast truncates toward zero: 2.9 becomes 2
		// and -2.9 becomes -2.
		obj.iEffect = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemNode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name itemNode");
			else									
				LuaDLL.luaL_error(L, "attempt to index itemNode on a nil value");
		}

		// GetUnityObject is given typeof(ItemNode), so the value in slot 3 is fetched as a Unity
		// object of that type before the cast.
		obj.itemNode = (dradevan.Item.ItemNode)LuaScriptMgr.GetUnityObject(L, 3, typeof(dradevan.Item.ItemNode));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isDestroyAfterTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDestroyAfterTrigger");
			else									
				LuaDLL.luaL_error(L, "attempt to index isDestroyAfterTrigger on a nil value");
		}

		// GetBoolean reads slot 3 as a bool. The explicit (bool) cast repeats the result type; the
		// same call serves the other three flag setters.
		obj.isDestroyAfterTrigger = (bool)LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isChangeRoadAfterRevive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isChangeRoadAfterRevive");
			else									
				LuaDLL.luaL_error(L, "attempt to index isChangeRoadAfterRevive on a nil value");
		}

		obj.isChangeRoadAfterRevive = (bool)LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHideAfterTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isHideAfterTrigger");
			else									
				LuaDLL.luaL_error(L, "attempt to index isHideAfterTrigger on a nil value");
		}

		obj.isHideAfterTrigger = (bool)LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isDirectlyHurt(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isDirectlyHurt");
			else									
				LuaDLL.luaL_error(L, "attempt to index isDirectlyHurt on a nil value");
		}

		obj.isDirectlyHurt = (bool)LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemSingleEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name itemSingleEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index itemSingleEffect on a nil value");
		}

		obj.itemSingleEffect = (dradevan.Item.Enum_ItemSingleEffect)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemSingleEffect));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemFlyAfterTrigger(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name itemFlyAfterTrigger");
			else									
				LuaDLL.luaL_error(L, "attempt to index itemFlyAfterTrigger on a nil value");
		}

		obj.itemFlyAfterTrigger = (dradevan.Item.Enum_ItemFlyAfterTrigger)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemFlyAfterTrigger));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name listEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index listEffect on a nil value");
		}

		// The whole list reference is replaced, not merged. Lua must pass an object that
		// GetNetObject resolves as a List of Enum_ItemEffect, and the component then holds that
		// list.
		obj.listEffect = (System.Collections.Generic.List<dradevan.Item.Enum_ItemEffect>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<dradevan.Item.Enum_ItemEffect>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_animator(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name animator");
			else									
				LuaDLL.luaL_error(L, "attempt to index animator on a nil value");
		}

		// Animator is a Unity component, so it goes through GetUnityObject like itemNode.
		obj.animator = (UnityEngine.Animator)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Animator));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_triggerAnimatorType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name triggerAnimatorType");
			else									
				LuaDLL.luaL_error(L, "attempt to index triggerAnimatorType on a nil value");
		}

		obj.triggerAnimatorType = (dradevan.Item.Enum_TriggerAnimatorType)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_TriggerAnimatorType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_strPlayerAnimationName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name strPlayerAnimationName");
			else									
				LuaDLL.luaL_error(L, "attempt to index strPlayerAnimationName on a nil value");
		}

		// GetString reads slot 3 directly with no cast. The same holds for strAnimationSoundEffect
		// below.
		obj.strPlayerAnimationName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_strAnimationSoundEffect(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name strAnimationSoundEffect");
			else									
				LuaDLL.luaL_error(L, "attempt to index strAnimationSoundEffect on a nil value");
		}

		obj.strAnimationSoundEffect = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_tweenGroup(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name tweenGroup");
			else									
				LuaDLL.luaL_error(L, "attempt to index tweenGroup on a nil value");
		}

		// As with listEffect, the setter stores the list reference it receives, so a list read
		// through the getter and assigned here is the one the component uses.
		obj.tweenGroup = (System.Collections.Generic.List<UITweener>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<UITweener>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enumTriggerCountType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name enumTriggerCountType");
			else									
				LuaDLL.luaL_error(L, "attempt to index enumTriggerCountType on a nil value");
		}

		// Last setter. It returns 0 because assignment leaves no results on the Lua stack.
		obj.enumTriggerCountType = (dradevan.Item.Enum_ItemTriggerCountType)LuaScriptMgr.GetNetObject(L, 3, typeof(dradevan.Item.Enum_ItemTriggerCountType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnTriggerEnter(IntPtr L)
	{
		// The count includes self, so the Lua call trigger:OnTriggerEnter(collider) gives 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetUnityObjectSelf resolves slot 1 as the receiver for a colon call. The string argument
		// names the class in whatever message it reports.
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemTrigger");
		// The collider comes from slot 2 as a Unity object of type Collider and is passed
		// unchanged to the component's OnTriggerEnter.
		UnityEngine.Collider arg0 = (UnityEngine.Collider)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Collider));
		obj.OnTriggerEnter(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ItemFly(IntPtr L)
	{
		// ItemFly takes no arguments beyond self, so exactly one stack value is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemTrigger");
		obj.ItemFly();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScaleTrigger(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemTrigger");
		// The first argument is truncated from double to int, so 3.7 passed from Lua arrives as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The second argument is narrowed from double to float, so it keeps only single precision
		// before reaching ScaleTrigger.
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.ScaleTrigger(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScaleTriggerByValue(IntPtr L)
	{
		// Two values are expected: self and one number. The number is narrowed to float before
		// ScaleTriggerByValue receives it.
		LuaScriptMgr.CheckArgsCount(L, 2);
		dradevan.Item.ItemTrigger obj = (dradevan.Item.ItemTrigger)LuaScriptMgr.GetUnityObjectSelf(L, 1, "dradevan.Item.ItemTrigger");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.ScaleTriggerByValue(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Each operand is converted with "as", so a value that is not a UnityEngine.Object becomes
		// null instead of throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This == is UnityEngine.Object's overloaded operator. A destroyed object compares equal
		// to null, and any two operands that both became null compare equal, so true is pushed for
		// them.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
