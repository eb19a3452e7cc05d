using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tuning values of a run, set on an object of the game scene: energy drain, buff times, speed-up
/// steps and stage top speeds, anger, combo intervals, item jumps, the relay (JieLi) camera times,
/// QTE and gesture speeds, the coins enemies burst into ("min,max" per hurt level) and the scores of
/// enemy types. PlayerManager.AdjustBaseData copies them into the hero and its buffs. The defaults
/// are the values PlayerManager, BuffManager and GameMainBLL start with (or their comments name),
/// so a scene whose AdjustData sets nothing plays as one without it.
/// </summary>
public class AdjustData : MonoBehaviour
{
	// Energy (taken only in NSNS mode): 1 every 0.5 s, out of 100 (the NSNS maximum PlayerManager
	// sets from the role's data; 120 is its value outside NSNS).
	public float fSubEnergyDeltaTime = 0.5f;
	public float iSubEnergyNum = 1f;
	public float iMaxEnergy = 100f;

	// Buff times in seconds (BuffManager's fields).
	public float fSpeedUpTime = 2f;
	public float fWuDiTime = 5f;
	public float fDoubleEnergyTime = 5f;
	public float fCiTieTime = 5f;
	public float fStateTimeAfterBianShen = 1f;
	public float fGradually_PowerUp = 0.6f;
	public float fWuDiEndTime = 1f;

	// The endless clock at the start, in seconds (the gesture mode's example budget is 60).
	public float fTimeGame_Endless_Final = 60f;

	// Combo: hits within 10 s of each other chain (PlayerManager's fields).
	public float fCombatInterval_A = 10f;
	public float fCombatInterval_B = 10f;

	// The mushroom jump and the sideways push (PlayerManager's fields).
	public float fDis_ItemJump = 20f;
	public float fHeight_ItemJump = 9f;
	public float fTime_ItemJump = 1.5f;
	public float fSpeedH_ItemHMove = 50f;

	// The relay: PlayerManager's and GameMainBLL's fields (the relay runner is made 16 ahead and
	// the relay plays 2 before it; time runs at 0.2 meanwhile).
	public float fJieLi_PreTime = 1f;
	public float fJieLi_CreateRoleDis = 16f;
	public float fJieLi_AnimatorJieLiDis = 2f;
	public float fJieLi_TimeScale = 0.2f;
	public float fJieLi_CameraTime_StartJieLi = 1f;
	public float fJieLi_CameraStop_AfterStart = 0.3f;
	public float fJieLi_CameraTime_ForJiZhang = 0.5f;
	public float fJieLi_CameraTime_EndJieLi = 1f;

	// QTE, stun, gesture and slow-down (BuffManager's fields); the gesture mode's clock is 60 s
	// (GameUIRootBLL's example).
	public float fSpeedQTE = 16f;
	public float fTimeBeStunned = 10f;
	public float fSpeedGestureBase = 10f;
	public float fGestureTotalTime = 60f;
	public float fSpeedLow = 16f;
	public float fTimeReduceSpeed = 10f;

	// A speed-up step every 10 s.
	public float fAddSpeedDeltaTime = 10f;

	// Anger: 1 per anger item or kill, out of PlayerManager.iMaxAnger (20).
	public int iItemAddAnger = 1;
	public int iKillEnemyAddAnger = 1;
	public int iAngerItemAddEnergy = 10;

	// A max combo at 20 hits (PlayerManager shows combos from 4 on).
	public int iCombat_Max = 20;

	// A revive tops the endless clock up to 10 s (TimeData_Low_CS's example, and the gesture mode's +10).
	public int iEndlessReviveTime = 10;

	// Score of a coin and of an energy bean.
	public int iNSNS_MoneySocre = 10;
	public int iNSNS_EnergyScore = 10;

	// Speed added at each step (none: the speed-up schedule is off).
	public List<int> listAddSpeed = new List<int>();

	// Top speed by stage index; PlayerManager takes 30 for a stage without one (and caps at 30).
	public List<int> listStageMaxSpeed = new List<int>();

	// Coins an enemy bursts into, "min,max" by its hurt level (ItemNode.iHurtNum).
	public List<string> listBurstMoney = new List<string>() { "3,5", "5,8", "8,12", "12,16" };

	// Score of each enemy type of Enum_EnemyTypeInAdjust (Human1, Human2).
	public List<int> listEnemyScore = new List<int>() { 50, 100 };
}
