using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The tuning values of a run, set on an object of the game scene: energy drain, buff times, speed-up
/// steps and stage top speeds, anger, combo intervals, item jumps, the relay (JieLi) camera times,
/// QTE and gesture speeds, the coins enemies burst into ("min,max" per hurt level) and the scores of
/// enemy types. PlayerManager.AdjustBaseData copies them into the hero and its buffs.
/// </summary>
public class AdjustData : MonoBehaviour
{
	public float fSubEnergyDeltaTime;
	public float iSubEnergyNum;
	public float iMaxEnergy;
	public float fSpeedUpTime;
	public float fWuDiTime;
	public float fDoubleEnergyTime;
	public float fCiTieTime;
	public float fStateTimeAfterBianShen;
	public float fGradually_PowerUp;
	public float fWuDiEndTime;
	public float fTimeGame_Endless_Final;
	public float fCombatInterval_A;
	public float fCombatInterval_B;
	public float fDis_ItemJump;
	public float fHeight_ItemJump;
	public float fTime_ItemJump;
	public float fSpeedH_ItemHMove;
	public float fJieLi_PreTime;
	public float fJieLi_CreateRoleDis;
	public float fJieLi_AnimatorJieLiDis;
	public float fJieLi_TimeScale;
	public float fJieLi_CameraTime_StartJieLi;
	public float fJieLi_CameraStop_AfterStart;
	public float fJieLi_CameraTime_ForJiZhang;
	public float fJieLi_CameraTime_EndJieLi;
	public float fSpeedQTE;
	public float fTimeBeStunned;
	public float fSpeedGestureBase;
	public float fGestureTotalTime;
	public float fSpeedLow;
	public float fTimeReduceSpeed;
	public float fAddSpeedDeltaTime;
	public int iItemAddAnger;
	public int iKillEnemyAddAnger;
	public int iAngerItemAddEnergy;
	public int iCombat_Max;
	public int iEndlessReviveTime;
	public int iNSNS_MoneySocre;
	public int iNSNS_EnergyScore;
	public List<int> listAddSpeed = new List<int>();
	public List<int> listStageMaxSpeed = new List<int>();
	public List<string> listBurstMoney = new List<string>();
	public List<int> listEnemyScore = new List<int>();
}
