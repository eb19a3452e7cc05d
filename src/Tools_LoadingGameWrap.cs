/*
 * Exposes Tools_LoadingGame to Lua as the global library "Tools_LoadingGame", with a constructor,
 * a static instance field and instance methods for the loading steps. Register builds the method
 * and field tables and hands them to LuaScriptMgr.RegisterLib, which maps each Lua name to one of
 * the callbacks below. Each instance callback checks the Lua argument count, reads the object from
 * stack slot 1, converts any extra arguments and calls the matching C# method. The return value is
 * the number of results left on the Lua stack. The order in which the loading steps run is left to
 * the Lua caller.
 */
using System;
using LuaInterface;

public class Tools_LoadingGameWrap
{
	public Tools_LoadingGameWrap()
	{
	}
	
	/// <summary>
	/// Cached so GetClassType can push the type without calling typeof on every call.
	/// </summary>
	static System.Type classType = typeof(Tools_LoadingGame);
	
	public static void Register(System.IntPtr L)
	{
		// Each Lua name is bound to the callback of the same meaning; "New" and "GetClassType" are
		// the only names not forwarded to an instance method.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("Update", Update),
			new LuaMethod("Step_Temp", Step_Temp),
			new LuaMethod("Step0", Step0),
			new LuaMethod("Step1_LoadGameMain", Step1_LoadGameMain),
			new LuaMethod("Step2_LoadPool", Step2_LoadPool),
			new LuaMethod("Step3_LoadGameUI", Step3_LoadGameUI),
			new LuaMethod("Step4_LoadStage", Step4_LoadStage),
			new LuaMethod("Step5_LoadHero", Step5_LoadHero),
			new LuaMethod("Step6_LoadWhat", Step6_LoadWhat),
			new LuaMethod("Step7_CallGC", Step7_CallGC),
			new LuaMethod("Step8_LoadCameraPath", Step8_LoadCameraPath),
			new LuaMethod("Step9_SetTimeScale", Step9_SetTimeScale),
			new LuaMethod("Step10", Step10),
			new LuaMethod("OnEnterGame", OnEnterGame),
			new LuaMethod("New", _CreateTools_LoadingGame),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[] {
			new LuaField("instance", get_instance, set_instance),
		};

        

        // The last argument names object as the base type.
        LuaScriptMgr.RegisterLib(L, "Tools_LoadingGame", typeof(Tools_LoadingGame), regs, fields, typeof(object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateTools_LoadingGame(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an object; New(x) or any other count reaches the
		// error below instead.
		if (count == 0)
		{
			Tools_LoadingGame obj = new Tools_LoadingGame();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: Tools_LoadingGame.New");
		return 0;
	}
	
	/// <summary>
	/// Push the type onto the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		// Pushes whatever the static field holds, including null if nothing has been assigned yet.
		LuaScriptMgr.PushObject(L, Tools_LoadingGame.instance);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		// The new value is read from stack slot 3, so slots 1 and 2 are not used here.
		Tools_LoadingGame.instance = (Tools_LoadingGame)LuaScriptMgr.GetNetObject(L, 3, typeof(Tools_LoadingGame));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		// The count includes the object itself, so 2 means self plus one progress value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		// The Lua number is cast to int, dropping any fraction: 2.7 becomes 2 and -2.7 becomes -2.
		int progress = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Update(progress);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step_Temp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step_Temp();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step0(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step0();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step1_LoadGameMain(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step1_LoadGameMain();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step2_LoadPool(IntPtr L)
	{
		// Like Update, this takes self plus one number; the index is truncated to int the same
		// way.
		LuaScriptMgr.CheckArgsCount(L, 2);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		int index = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.Step2_LoadPool(index);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step3_LoadGameUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step3_LoadGameUI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step4_LoadStage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step4_LoadStage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step5_LoadHero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step5_LoadHero();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step6_LoadWhat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step6_LoadWhat();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step7_CallGC(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step7_CallGC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step8_LoadCameraPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step8_LoadCameraPath();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step9_SetTimeScale(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step9_SetTimeScale();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Step10(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.Step10();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnterGame(IntPtr L)
	{
		// Like the other step callbacks, this takes only self and pushes no result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		Tools_LoadingGame obj = (Tools_LoadingGame)LuaScriptMgr.GetNetObjectSelf(L, 1, "Tools_LoadingGame");
		obj.OnEnterGame();
		return 0;
	}
}
