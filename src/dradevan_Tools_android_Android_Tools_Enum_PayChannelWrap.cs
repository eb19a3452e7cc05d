/*
 * Exposes the PayChannel enum to Lua: Register passes a table name, the enum's type and the enums
 * table to LuaScriptMgr.RegisterLib. Lua scripts then call these callbacks, which push enum values
 * onto the Lua stack.
 */
using System;
using LuaInterface;

public class dradevan_Tools_android_Android_Tools_Enum_PayChannelWrap
{
	public dradevan_Tools_android_Android_Tools_Enum_PayChannelWrap()
    {
	}

	/// <summary>
	/// Lua scripts use the string names, not the C# method names, so changing a string changes what
	/// scripts must call.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("None", GetNone),
        new LuaMethod("CMCC_MM", GetCMCC_MM),
        new LuaMethod("CMCC_YouXiJiDi", GetCMCC_YouXiJiDi),
        new LuaMethod("CUCC_WoStore", GetCUCC_WoStore),
        new LuaMethod("CTCC_LoveGame", GetCTCC_LoveGame),
        new LuaMethod("ChannelSDK", GetChannelSDK),
        new LuaMethod("IntToEnum", IntToEnum),
    };

	public static void Register(IntPtr L)
    {
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.android.Android_Tools.Enum_PayChannel", typeof(dradevan.Tools.android.Android_Tools.Enum_PayChannel), enums);
	}

	/// <summary>
	/// This attribute lets native Lua code call the static method back; returning 1 tells Lua that
	/// one value was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNone(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCMCC_MM(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel.CMCC_MM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCMCC_YouXiJiDi(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel.CMCC_YouXiJiDi);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCUCC_WoStore(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel.CUCC_WoStore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCTCC_LoveGame(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel.CTCC_LoveGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetChannelSDK(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_PayChannel.ChannelSDK);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
    {
		// The first Lua argument is read as a double, and the cast truncates it toward zero, so
		// 2.9 becomes 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// An enum cast does no range check, so a number with no matching member still produces an
		// enum value that holds that number.
		dradevan.Tools.android.Android_Tools.Enum_PayChannel o = (dradevan.Tools.android.Android_Tools.Enum_PayChannel)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
