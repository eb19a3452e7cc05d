/*
 * Registers the PayChannel_SG enum as a Lua table under its dotted name. The table holds
 * parameterless getters that push enum values, plus IntToEnum, which turns a Lua number into the
 * enum. All of these return the count of values they pushed.
 */
using System;
using LuaInterface;

public class dradevan_Tools_android_Android_Tools_Enum_PayChannel_SGWrap
{
	public dradevan_Tools_android_Android_Tools_Enum_PayChannel_SGWrap()
    {
	}

	/// <summary>
	/// Each string on the left is the key a Lua script uses, and the callback next to it is what
	/// runs. Add, remove or rename an entry here to change what scripts can reach.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("Start", GetStart),
        new LuaMethod("CMCC_MM", GetCMCC_MM),
        new LuaMethod("CMCC_YXJD", GetCMCC_YXJD),
        new LuaMethod("ChannelSDK", GetChannelSDK),
        new LuaMethod("End", GetEnd),
        new LuaMethod("IntToEnum", IntToEnum),
    };

	public static void Register(IntPtr L)
    {
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG", typeof(dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG), enums);
	}

	/// <summary>
	/// The callback attribute lets native code invoke the method, and the return value of 1 is the
	/// number of results left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetStart(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG.Start);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCMCC_MM(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG.Start);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCMCC_YXJD(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG.CMCC_YXJD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChannelSDK(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG.ChannelSDK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetEnd(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG.ChannelSDK);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
    {
		// Stack index 1 is the first argument, and the cast truncates it, so -1.5 becomes -1.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast is unchecked, so an integer outside the declared members still yields an enum
		// value with that number.
		dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG o = (dradevan.Tools.android.Android_Tools.Enum_PayChannel_SG)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
