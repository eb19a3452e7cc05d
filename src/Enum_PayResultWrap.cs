/*
 * Binds the C# enum Enum_PayResult for Lua in the same way. Register passes RegisterLib a table of
 * getters for Success, Lose and Cancel plus IntToEnum, and each getter pushes its constant and
 * reports one result.
 */
using LuaInterface;
using System;

public class Enum_PayResultWrap
{
	public Enum_PayResultWrap()
	{
		
	}

	static LuaMethod[] enums = new LuaMethod[]{				
				
				new LuaMethod("Success", GetSuccess),				
				new LuaMethod("Lose", GetLose),				
				new LuaMethod("Cancel", GetCancel),				
				new LuaMethod("IntToEnum", IntToEnum),			
				};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "Enum_PayResult", typeof(Enum_PayResult), enums);
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSuccess(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_PayResult.Success);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLose(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_PayResult.Lose);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCancel(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_PayResult.Cancel);
		return 1;
	}	

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// Non-numeric or missing input reads as 0, and fractions truncate, so 2.7 yields the value
		// 2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		Enum_PayResult o = (Enum_PayResult)arg0;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
