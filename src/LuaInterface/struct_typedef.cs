/*
 * Declares data-only value types and Lua interop signatures: structs of public fields for
 * horizontal movement, turning, buff flags, money bounds and role levels, a static holder for a
 * LuaStringBuffer, and delegate and interface shapes in the LuaInterface namespace.
 */
using System;
using UnityEngine;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using LuaInterface;
using scg = global::System.Collections.Generic;

/// <summary>
/// As a struct, a new HorizonMoveData has zeroed floats and eMoveState RightMoving, the 0 value of
/// Enum_HorizonMoveState.
/// </summary>
public struct HorizonMoveData {
    public Enum_HorizonMoveState eMoveState;
    public float fSpeedH;
    public float fMaxDis;
    public float fCurPos;
    public float fCurAim;
}
public interface ILuaWrap {
    void Register();
}
public struct MoneyMinMax {
    public int iMinMoney;
    public int iMaxMoney;
}
public struct PartRoleData {
    public int iLevel;
    public int iLevelMax;
    public int iLevelWeapon;
    public int iLevelCamail;
    public int iLevelShoes;
    public int iLevelWeaponMax;
    public int iLevelCamailMax;
    public int iLevelShoesMax;
}
/// <summary>
/// All sixteen flags are false in a default PlayerBuff, and assigning the struct copies them, so
/// changes to a copy leave the original unchanged.
/// </summary>
public struct PlayerBuff {
    public bool bHudun;
    public bool bDoubleEnergy;
    public bool bSpeedUp;
    public bool bCiTie;
    public bool bDoubleCoin;
    public bool bImmunity_tmp;
    public bool bImmunity_revive;
    public bool bPowerUp;
    public bool bGradually;
    public bool bLarger;
    public bool bLarger_delay;
    public bool bSkillBuff;
    public bool bChargeRunning;
    public bool bStunned;
    public bool bReduceSpeed;
    public bool bLowSpeedInMud;
}
public static class TestProtol {
    public static LuaStringBuffer data;
}
public struct TurnData {
    public bool bTurning;
    public Vector3 poCircleCenter;
    public Vector3 poStart;
    public Quaternion rotationStart;
    public float fRadius;
    public float turnAngle;
    public float angleAccumulated;
    public float straightRemained;
}
namespace LuaInterface {
    internal delegate object ExtractValue(IntPtr luaState, int stackPos);
    public interface ILuaGeneratedType {
        LuaTable __luaInterface_getLuaTable();
    }
    /// <summary>
    /// Cdecl fixes the calling convention used when a LuaCSFunction is handed to native code as a
    /// function pointer, matching the C convention of Lua's C API.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);
    public delegate string LuaChunkReader(IntPtr luaState, ref ReaderInfo data, ref uint size);
    internal struct LuaClassType {
        public Type klass;
        public Type[][] returnTypes;
    }
    public delegate int LuaFunctionCallback(IntPtr luaState);
}
