/*
 * Exposes the Unity SoundManager component to Lua through LuaInterface. Register builds a table of
 * method callbacks and a table of field getter/setter pairs and hands both to
 * LuaScriptMgr.RegisterLib under the name "SoundManager", with MonoBehaviour as the base type.
 * Each callback reads its arguments from the Lua stack, converts them to the C# types the matching
 * SoundManager member needs, and makes the call. It then pushes any result and returns how many
 * values it pushed. Instance members read the target object from stack slot 1, while static
 * members ignore it.
 */
using System;
using LuaInterface;

public class SoundManagerWrap
{
	/// <summary>
	/// Cached once per type load and handed back unchanged by GetClassType, so Lua sees the same
	/// Type object on every call.
	/// </summary>
	private static Type classType = typeof(SoundManager);

	/// <summary>
	/// Must run against a live Lua state before any script touches SoundManager, since the Lua-side
	/// names exist only after RegisterLib has stored these tables.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" is mapped to a callback that only raises an error, and "__eq" supplies the Lua
		// equality metamethod, so only the first twelve entries forward to SoundManager.
		LuaMethod[] regs = new LuaMethod[15]
		{
			new LuaMethod("PlaySoundBack", PlaySoundBack),
			new LuaMethod("ClearBackClip", ClearBackClip),
			new LuaMethod("PlayerSoundEffect", PlayerSoundEffect),
			new LuaMethod("SubSoundBackVolume", SubSoundBackVolume),
			new LuaMethod("AddSoundBackVolume", AddSoundBackVolume),
			new LuaMethod("PauseSoundBack", PauseSoundBack),
			new LuaMethod("ResumeSoundBack", ResumeSoundBack),
			new LuaMethod("PauseSoundEffect", PauseSoundEffect),
			new LuaMethod("ResumeSoundEffect", ResumeSoundEffect),
			new LuaMethod("ResetSoundPitch", ResetSoundPitch),
			new LuaMethod("PlaySoundBack_Evbelio", PlaySoundBack_Evbelio),
			new LuaMethod("PlaySoundEffect_Evbelio", PlaySoundEffect_Evbelio),
			new LuaMethod("New", _CreateSoundManager),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		// The instance entry has a null setter, which leaves it readable but not assignable from
		// Lua; the other six accept writes.
		LuaField[] fields = new LuaField[7]
		{
			new LuaField("fEnergySoundLastTime", get_fEnergySoundLastTime, set_fEnergySoundLastTime),
			new LuaField("fEnergyPitchDelta", get_fEnergyPitchDelta, set_fEnergyPitchDelta),
			new LuaField("fCoinSoundLastTime", get_fCoinSoundLastTime, set_fCoinSoundLastTime),
			new LuaField("fCoinPitchDelta", get_fCoinPitchDelta, set_fCoinPitchDelta),
			new LuaField("instance", get_instance, null),
			new LuaField("soundOn", get_soundOn, set_soundOn),
			new LuaField("soundEffect", get_soundEffect, set_soundEffect)
		};
		LuaScriptMgr.RegisterLib(L, "SoundManager", typeof(SoundManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSoundManager(IntPtr L)
	{
		// luaL_error raises a Lua error instead of returning normally, so Lua code gets an error
		// message rather than a new object; the following return is only there to satisfy the C#
		// signature.
		LuaDLL.luaL_error(L, "SoundManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fEnergySoundLastTime(IntPtr L)
	{
		// Slot 1 holds the object being indexed; the error branch below runs only when it does not
		// resolve to a SoundManager instance.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			// The error message depends on what was indexed: a plain Lua table reports an unknown
			// member, and any other value is reported as indexing nil.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fEnergySoundLastTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fEnergySoundLastTime on a nil value");
			}
		}
		// Reached only with a non-null instance, because luaL_error in the branch above does not
		// return.
		LuaScriptMgr.Push(L, soundManager.fEnergySoundLastTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fEnergyPitchDelta(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fEnergyPitchDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fEnergyPitchDelta on a nil value");
			}
		}
		LuaScriptMgr.Push(L, soundManager.fEnergyPitchDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fCoinSoundLastTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fCoinSoundLastTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fCoinSoundLastTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, soundManager.fCoinSoundLastTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_fCoinPitchDelta(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fCoinPitchDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fCoinPitchDelta on a nil value");
			}
		}
		LuaScriptMgr.Push(L, soundManager.fCoinPitchDelta);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_instance(IntPtr L)
	{
		// Static member: no self argument is read, so this works whether it is reached through the
		// class table or an instance.
		LuaScriptMgr.Push(L, SoundManager.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_soundOn(IntPtr L)
	{
		LuaScriptMgr.Push(L, SoundManager.soundOn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_soundEffect(IntPtr L)
	{
		// Pushes the current static flag; its counterpart set_soundEffect writes the same static
		// field.
		LuaScriptMgr.Push(L, SoundManager.soundEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fEnergySoundLastTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fEnergySoundLastTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fEnergySoundLastTime on a nil value");
			}
		}
		// The new value is taken from slot 3, after the object in slot 1; GetNumber yields a
		// double, which is narrowed to float here.
		soundManager.fEnergySoundLastTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fEnergyPitchDelta(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fEnergyPitchDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fEnergyPitchDelta on a nil value");
			}
		}
		soundManager.fEnergyPitchDelta = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fCoinSoundLastTime(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fCoinSoundLastTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fCoinSoundLastTime on a nil value");
			}
		}
		soundManager.fCoinSoundLastTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_fCoinPitchDelta(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		SoundManager soundManager = (SoundManager)luaObject;
		if (soundManager == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name fCoinPitchDelta");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index fCoinPitchDelta on a nil value");
			}
		}
		soundManager.fCoinPitchDelta = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_soundOn(IntPtr L)
	{
		// Static flag, so slot 1 is never inspected; only the boolean in slot 3 matters.
		SoundManager.soundOn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_soundEffect(IntPtr L)
	{
		SoundManager.soundEffect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlaySoundBack(IntPtr L)
	{
		// The overload is picked by argument count alone. For example, PlaySoundBack(e, true)
		// gives a count of 2 and calls the two-argument overload, and four arguments fall through
		// to the error.
		int num = LuaDLL.lua_gettop(L);
		if (num == 1)
		{
			// The stack value is fetched as an Enum_SoundBack object and cast through int to unbox
			// it into the enum.
			Enum_SoundBack enum_SoundBack = (Enum_SoundBack)(int)LuaScriptMgr.GetNetObject(L, 1, typeof(Enum_SoundBack));
			SoundManager.PlaySoundBack(enum_SoundBack);
			return 0;
		}
		if (num == 2)
		{
			Enum_SoundBack enum_SoundBack2 = (Enum_SoundBack)(int)LuaScriptMgr.GetNetObject(L, 1, typeof(Enum_SoundBack));
			bool flag = LuaScriptMgr.GetBoolean(L, 2);
			SoundManager.PlaySoundBack(enum_SoundBack2, flag);
			return 0;
		}
		if (num == 3)
		{
			Enum_SoundBack enum_SoundBack3 = (Enum_SoundBack)(int)LuaScriptMgr.GetNetObject(L, 1, typeof(Enum_SoundBack));
			bool flag2 = LuaScriptMgr.GetBoolean(L, 2);
			bool flag3 = LuaScriptMgr.GetBoolean(L, 3);
			SoundManager.PlaySoundBack(enum_SoundBack3, flag2, flag3);
			return 0;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: SoundManager.PlaySoundBack");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ClearBackClip(IntPtr L)
	{
		// Instance method: the single argument must be the SoundManager itself, as passed by Lua
		// colon-call syntax; any other count is rejected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager soundManager = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		soundManager.ClearBackClip();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlayerSoundEffect(IntPtr L)
	{
		// One argument selects the enum-only overload. For two arguments the CheckTypes tests run
		// in order (enum plus callback, then string plus enum, then enum plus number), and the
		// first that accepts the stack wins, so reordering them can change which overload a call
		// reaches.
		int num = LuaDLL.lua_gettop(L);
		if (num == 1)
		{
			Enum_SoundEffect enum_SoundEffect = (Enum_SoundEffect)(int)LuaScriptMgr.GetNetObject(L, 1, typeof(Enum_SoundEffect));
			UnityEngine.AudioSource o = SoundManager.PlayerSoundEffect(enum_SoundEffect);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Enum_SoundEffect), typeof(SoundManager.SoundEffectOver)))
		{
			Enum_SoundEffect enum_SoundEffect2 = (Enum_SoundEffect)(int)LuaScriptMgr.GetLuaObject(L, 1);
			SoundManager.SoundEffectOver soundEffectOver = null;
			// A raw Lua function is wrapped in a delegate that calls it with no arguments when the
			// effect finishes; any other value is treated as an existing SoundEffectOver delegate.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
			if (luaTypes != LuaTypes.LUA_TFUNCTION)
			{
				soundEffectOver = (SoundManager.SoundEffectOver)LuaScriptMgr.GetLuaObject(L, 2);
			}
			else
			{
				// The LuaFunction reference is captured by the closure, so it stays reachable for
				// as long as SoundManager keeps the delegate.
				LuaFunction luaFunction = LuaScriptMgr.GetLuaFunction(L, 2);
				soundEffectOver = delegate
				{
					luaFunction.Call();
				};
			}
			UnityEngine.AudioSource o2 = SoundManager.PlayerSoundEffect(enum_SoundEffect2, soundEffectOver);
			LuaScriptMgr.Push(L, o2);
			return 1;
		}
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(string), typeof(Enum_SoundEffect)))
		{
			string path = LuaScriptMgr.GetString(L, 1);
			// In this overload the order is reversed: the path string is in slot 1 and the enum in
			// slot 2.
			Enum_SoundEffect enum_SoundEffect3 = (Enum_SoundEffect)(int)LuaScriptMgr.GetLuaObject(L, 2);
			UnityEngine.AudioSource o3 = SoundManager.PlayerSoundEffect(path, enum_SoundEffect3);
			LuaScriptMgr.Push(L, o3);
			return 1;
		}
		if (num == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(Enum_SoundEffect), typeof(float)))
		{
			Enum_SoundEffect enum_SoundEffect4 = (Enum_SoundEffect)(int)LuaScriptMgr.GetLuaObject(L, 1);
			// Read directly with lua_tonumber, since CheckTypes has already confirmed slot 2; the
			// double is narrowed to float.
			float num2 = (float)LuaDLL.lua_tonumber(L, 2);
			UnityEngine.AudioSource o4 = SoundManager.PlayerSoundEffect(enum_SoundEffect4, num2);
			LuaScriptMgr.Push(L, o4);
			return 1;
		}
		// Reached when the count is not 1 or 2, or when no two-argument type pattern matched.
		LuaDLL.luaL_error(L, "invalid arguments to method: SoundManager.PlayerSoundEffect");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SubSoundBackVolume(IntPtr L)
	{
		// Static call with no parameters: CheckArgsCount requires an empty stack, so a colon-style
		// call that passes an object is rejected.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SoundManager.SubSoundBackVolume();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddSoundBackVolume(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SoundManager.AddSoundBackVolume();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseSoundBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SoundManager.PauseSoundBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResumeSoundBack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SoundManager.ResumeSoundBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PauseSoundEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SoundManager.PauseSoundEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResumeSoundEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SoundManager.ResumeSoundEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ResetSoundPitch(IntPtr L)
	{
		// Like ClearBackClip, this needs exactly the instance in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		SoundManager soundManager = (SoundManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SoundManager");
		soundManager.ResetSoundPitch();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlaySoundBack_Evbelio(IntPtr L)
	{
		// Exactly four positional arguments are required: a string, two booleans and a number, in
		// that order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		bool boolean = LuaScriptMgr.GetBoolean(L, 2);
		bool boolean2 = LuaScriptMgr.GetBoolean(L, 3);
		float @float = (float)LuaScriptMgr.GetNumber(L, 4);
		SoundManager.PlaySoundBack_Evbelio(luaString, boolean, boolean2, @float);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int PlaySoundEffect_Evbelio(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string luaString = LuaScriptMgr.GetLuaString(L, 1);
		SoundManager.SoundEffectOver over = null;
		// Uses the same callback wrapping as PlayerSoundEffect, but a non-function value is
		// fetched with GetNetObject and the explicit delegate type.
		LuaTypes luaTypes = LuaDLL.lua_type(L, 2);
		if (luaTypes != LuaTypes.LUA_TFUNCTION)
		{
			over = (SoundManager.SoundEffectOver)LuaScriptMgr.GetNetObject(L, 2, typeof(SoundManager.SoundEffectOver));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			over = delegate
			{
				func.Call();
			};
		}
		string luaString2 = LuaScriptMgr.GetLuaString(L, 3);
		float @float = (float)LuaScriptMgr.GetNumber(L, 4);
		// The AudioSource that SoundManager returns is pushed as the single Lua result.
		UnityEngine.AudioSource o = SoundManager.PlaySoundEffect_Evbelio(luaString, over, luaString2, @float);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		// Serves as the __eq metamethod with exactly two operands. Each operand is converted with
		// "as", so a value that is not a UnityEngine.Object becomes null. The comparison then uses
		// Unity's overloaded == operator, so two non-Unity values compare equal, as null == null.
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object x = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool b = obj == x;
		LuaScriptMgr.Push(L, b);
		return 1;
	}
}
