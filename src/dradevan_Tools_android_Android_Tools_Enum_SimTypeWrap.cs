/*
 * Gives Lua scripts the SimType enum. Register stores the enums table under the type's dotted
 * name, and each entry either pushes one fixed member or converts a number to the enum.
 */
using System;
using LuaInterface;

public class dradevan_Tools_android_Android_Tools_Enum_SimTypeWrap
{
	public dradevan_Tools_android_Android_Tools_Enum_SimTypeWrap()
    {
	}

	/// <summary>
	/// These names become the Lua-visible keys, and IntToEnum sits beside the member getters in the
	/// same table.
	/// </summary>
	private static LuaMethod[] enums = new LuaMethod[]
    {
        new LuaMethod("None", GetNone),
        new LuaMethod("CMCC", GetCMCC),
        new LuaMethod("CUCC", GetCUCC),
        new LuaMethod("CTCC", GetCTCC),
        new LuaMethod("IntToEnum", IntToEnum),
    };

	public static void Register(IntPtr L)
    {
		LuaScriptMgr.RegisterLib(L, "dradevan.Tools.android.Android_Tools.Enum_SimType", typeof(dradevan.Tools.android.Android_Tools.Enum_SimType), enums);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetNone(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_SimType.None);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCMCC(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_SimType.CMCC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCUCC(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_SimType.CUCC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetCTCC(IntPtr L)
    {
        LuaScriptMgr.Push(L, dradevan.Tools.android.Android_Tools.Enum_SimType.CTCC);
		return 1;
	}

    /// <summary>
    /// Returns 1 because exactly one value, the converted enum, is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
    {
		// The argument is truncated toward zero, so 3.7 gives 3, and no range check follows, so 9
		// yields an enum value of 9 even without a matching member.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		dradevan.Tools.android.Android_Tools.Enum_SimType o = (dradevan.Tools.android.Android_Tools.Enum_SimType)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
