/*
 * Exposes the C# enum Enum_ActivationSequenceType to Lua scripts through the LuaInterface bridge.
 * A static table pairs a name with a native-callable getter for each of the sixty-one ASType
 * members and for None, plus an IntToEnum converter. Register hands that table, the lib name and
 * the enum type to LuaScriptMgr.RegisterLib. When Lua calls a getter, it pushes one enum value
 * onto the stack of the state it receives and reports one result. IntToEnum goes the other way,
 * reading a Lua number and pushing it back as the enum. No instance state is kept: the table and
 * every callback are static, so all Lua states that register this binding share them.
 */
using LuaInterface;
using System;

public class Enum_ActivationSequenceTypeWrap
{
	/// <summary>
	/// Holds no state; Register and every callback are static, so the binding works without an
	/// instance ever being constructed.
	/// </summary>
	public Enum_ActivationSequenceTypeWrap()
	{
		
	}

	/// <summary>
	/// Name-to-callback table given to RegisterLib, 63 entries in all. Each string must match the
	/// member its getter pushes. Adding a member to Enum_ActivationSequenceType therefore needs
	/// both a new getter below and a new entry here, or scripts cannot reach it by name. Because
	/// this is a static field initializer, the table is fully built before Register first reads it.
	/// The last entry is a conversion function rather than a constant getter, so the table carries
	/// both kinds side by side.
	/// </summary>
	static LuaMethod[] enums = new LuaMethod[]{				
				
				new LuaMethod("ASType_1", GetASType_1),				
				new LuaMethod("ASType_2", GetASType_2),				
				new LuaMethod("ASType_3", GetASType_3),				
				new LuaMethod("ASType_4", GetASType_4),				
				new LuaMethod("ASType_5", GetASType_5),				
				new LuaMethod("ASType_6", GetASType_6),				
				new LuaMethod("ASType_7", GetASType_7),				
				new LuaMethod("ASType_8", GetASType_8),				
				new LuaMethod("ASType_9", GetASType_9),				
				new LuaMethod("ASType_10", GetASType_10),				
				new LuaMethod("ASType_11", GetASType_11),				
				new LuaMethod("ASType_12", GetASType_12),				
				new LuaMethod("ASType_13", GetASType_13),				
				new LuaMethod("ASType_14", GetASType_14),				
				new LuaMethod("ASType_15", GetASType_15),				
				new LuaMethod("ASType_16", GetASType_16),				
				new LuaMethod("ASType_17", GetASType_17),				
				new LuaMethod("ASType_18", GetASType_18),				
				new LuaMethod("ASType_19", GetASType_19),				
				new LuaMethod("ASType_20", GetASType_20),				
				new LuaMethod("ASType_21", GetASType_21),				
				new LuaMethod("ASType_22", GetASType_22),				
				new LuaMethod("ASType_23", GetASType_23),				
				new LuaMethod("ASType_24", GetASType_24),				
				new LuaMethod("ASType_25", GetASType_25),				
				new LuaMethod("ASType_26", GetASType_26),				
				new LuaMethod("ASType_27", GetASType_27),				
				new LuaMethod("ASType_28", GetASType_28),				
				new LuaMethod("ASType_29", GetASType_29),				
				new LuaMethod("ASType_30", GetASType_30),				
				new LuaMethod("ASType_31", GetASType_31),				
				new LuaMethod("ASType_32", GetASType_32),				
				new LuaMethod("ASType_33", GetASType_33),				
				new LuaMethod("ASType_34", GetASType_34),				
				new LuaMethod("ASType_35", GetASType_35),				
				new LuaMethod("ASType_36", GetASType_36),				
				new LuaMethod("ASType_37", GetASType_37),				
				new LuaMethod("ASType_38", GetASType_38),				
				new LuaMethod("ASType_39", GetASType_39),				
				new LuaMethod("ASType_40", GetASType_40),				
				new LuaMethod("ASType_41", GetASType_41),				
				new LuaMethod("ASType_42", GetASType_42),				
				new LuaMethod("ASType_43", GetASType_43),				
				new LuaMethod("ASType_44", GetASType_44),				
				new LuaMethod("ASType_45", GetASType_45),				
				new LuaMethod("ASType_46", GetASType_46),				
				new LuaMethod("ASType_47", GetASType_47),				
				new LuaMethod("ASType_48", GetASType_48),				
				new LuaMethod("ASType_49", GetASType_49),				
				new LuaMethod("ASType_50", GetASType_50),				
				new LuaMethod("ASType_51", GetASType_51),				
				new LuaMethod("ASType_52", GetASType_52),				
				new LuaMethod("ASType_53", GetASType_53),				
				new LuaMethod("ASType_54", GetASType_54),				
				new LuaMethod("ASType_55", GetASType_55),				
				new LuaMethod("ASType_56", GetASType_56),				
				new LuaMethod("ASType_57", GetASType_57),				
				new LuaMethod("ASType_58", GetASType_58),				
				new LuaMethod("ASType_59", GetASType_59),				
				new LuaMethod("ASType_60", GetASType_60),				
				new LuaMethod("ASType_61", GetASType_61),				
				new LuaMethod("None", GetNone),				
				new LuaMethod("IntToEnum", IntToEnum),			
				};

	/// <summary>
	/// Attaches this binding to one Lua state. L is the native pointer to that state and is passed
	/// straight through without checks, so it must be live. Scripts on that state that rely on
	/// these names need this to have run first.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The lib name string, the enum's Type and the full callback table travel together, so
		// renaming the string changes the name scripts use, while the table decides which
		// callbacks come with it.
		LuaScriptMgr.RegisterLib(L, "Enum_ActivationSequenceType", typeof(Enum_ActivationSequenceType), enums);
	}
	
	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// compiled Mono builds need for a delegate handed to the Lua C library. The method must stay
	/// static and keep the LuaCSFunction shape: state pointer in, int out. The same attribute and
	/// shape repeat for every getter that follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_1(IntPtr L)
	{
		// Pushes the constant onto the stack of the calling state L. Any arguments the script
		// passed are ignored, so a call with extra values still yields ASType_1.
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_1);
		// Follows the Lua C function convention: the returned count tells Lua how many values on
		// top of the stack are results, here the single enum just pushed. Returning 0 would drop
		// that value and the script would receive nil.
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_2(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_2);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_3(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_3);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_4(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_4);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_5(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_5);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_6(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_6);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_7(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_7);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_8(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_8);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_9(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_9);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_10(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_10);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_11(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_11);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_12(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_12);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_13(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_13);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_14(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_14);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_15(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_15);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_16(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_16);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_17(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_17);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_18(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_18);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_19(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_19);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_20(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_20);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_21(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_21);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_22(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_22);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_23(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_23);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_24(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_24);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_25(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_25);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_26(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_26);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_27(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_27);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_28(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_28);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_29(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_29);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_30(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_30);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_31(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_31);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_32(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_32);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_33(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_33);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_34(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_34);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_35(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_35);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_36(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_36);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_37(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_37);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_38(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_38);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_39(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_39);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_40(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_40);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_41(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_41);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_42(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_42);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_43(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_43);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_44(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_44);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_45(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_45);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_46(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_46);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_47(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_47);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_48(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_48);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_49(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_49);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_50(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_50);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_51(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_51);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_52(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_52);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_53(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_53);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_54(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_54);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_55(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_55);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_56(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_56);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_57(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_57);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_58(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_58);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_59(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_59);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_60(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_60);
		return 1;
	}	
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetASType_61(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.ASType_61);
		return 1;
	}	
	
	/// <summary>
	/// Same pattern as the ASType getters, pushing None. Table order has no effect on which value a
	/// name yields, because each getter names its member directly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNone(IntPtr L)
	{
		LuaScriptMgr.Push(L, Enum_ActivationSequenceType.None);
		return 1;
	}

	/// <summary>
	/// Converts a Lua number into an Enum_ActivationSequenceType so a script can turn an integer it
	/// holds back into the typed value. It reads only the first argument and returns one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IntToEnum(IntPtr L)
	{
		// lua_tonumber yields 0 when argument 1 is absent, or is neither a number nor a numeric
		// string. The cast to int then truncates toward zero, so 7.9 becomes 7 and -2.5 becomes
		// -2.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		// The cast does not check that arg0 matches a declared member. An input of 1000 still
		// produces an enum value holding 1000, and the 0 from unreadable input becomes whichever
		// member, if any, has value 0.
		Enum_ActivationSequenceType o = (Enum_ActivationSequenceType)arg0;
		// Pushes the enum rather than the raw int, so the script gets the same kind of value the
		// named getters return.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
