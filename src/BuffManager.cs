/*
 * BuffManager keeps the player's timed buff and debuff states. Each apply path does the same four
 * things: it sets a flag on PlayerManager.ins.playerBuff, changes the player speed type, attaches
 * effect transforms under the player, and registers a TimeCounter timer. The timer's key is kept
 * in an int field, where -1 means no timer. When a timer fires, the matching Remove or Restore
 * callback clears the flag, calls RecoverPlayerSpeed where speed was changed, returns effects to
 * the pool and resets the key to -1. Item pickups enter through the Buff_DaoJuEffect overloads,
 * which switch on Enum_ItemSingleEffect and then raise PlayerManager.ins.BeginBuff. ClearBuffs,
 * PauseAllCounter and ResumeAllCounter work on the stored keys together, so a new timed state
 * needs its key handled there too.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using dradevan.Tools;
using dradevan.Item;
using System;

/// <summary>
/// Buff加身后人物状态，数值等整合管理
/// </summary>
public class BuffManager {
    public static BuffManager ins;
    /// <summary>
    /// Set to fPowerSpeed by PowerUpEndGradually at the moment the power-up starts slowing down, as
    /// the starting value of the speedDowning phase.
    /// </summary>
    public float fGraduallySpeed;
    [HideInInspector]
    public float fSpeedQTE = 16;
    /// <summary>
    /// Divisor in ChargeRunning_StartGame that turns a distance into a duration: 200 / 28 gives
    /// about 7.14 seconds of ChargeRunning.
    /// </summary>
    public float fSpeedChargerunning = 28;
    public float fSpeedAfterSkill = 28;
    public float fSpeedGestureBase = 10;
    public float fSpeedLow = 16;
    public float fSpeedLowSpeed_InMud = 5;

    public float fItemSpeedUpTime = 2;  // 加速持续时间
    public float fItemWuDiTime = 5f;  // 无敌（防御） 持续时间
    /// <summary>
    /// Length of the closing WuDi effect: SetStateWuDi switches to the end effect this many seconds
    /// before the WuDi timer expires.
    /// </summary>
    public float fItemWuDiEndTime = 1f; // 防御炸开的时间
    public float fItemDoubleEnergyTime = 5f;
    public float fItemCiTieTime = 5f;

    //3秒的超级加速时间，也是2.3张达到高速的图片时间
    //因为配置的值减少了，计算时间也要相应的减少
    public float fGradually_PowerUp = 0.6f;
    /// <summary>
    /// Starting value copied into fGraduallySpeed when the power-up ramp-down begins.
    /// </summary>
    public float fPowerSpeed = 28;
    [HideInInspector]
    public float fNormalSpeed = 16;  // 普通状态速度
    public static float fSpeedAfterSpeedUp = 28;  // 加速道具最大速度
    /// <summary>
    /// The only duration the SkillBuff timer ever receives; neither Buff_DaoJuEffect overload
    /// passes its own time for SkillBuff.
    /// </summary>
    public float fSkillBuff_Continous = -1;     //技能buff      单位：秒（s）

    #region Buff状态相关
    /// <summary>
    /// Each key below stores the TimeCounter handle returned for one buff, with -1 meaning no
    /// running timer. It is passed back into the next SetTimeWhenGreaterThanReleaseTime call and
    /// read by ClearBuffs and the pause and resume methods.
    /// </summary>
    [HideInInspector]
    public int iCiTieKey = -1;
    [HideInInspector]
    public int iSpeedUpKey = -1;
    [HideInInspector]
    public int iWuDiKey = -1;
    [HideInInspector]
    private int iWuDiFirstEffectKey = -1;
    [HideInInspector]
    public int iDoubleEnergyKey = -1;
    [HideInInspector]
    public int iPowerUpKey = -1;
    [HideInInspector]
    public int iSkillBuffKey = -1;
    [HideInInspector]
    public int iChargeRunningKey = -1;
    [HideInInspector]
    public int iDoubleCoinKey = -1;
    [HideInInspector]
    public int iImReviveKey = -1;   //无敌复活(浴火重生)

    /// <summary>
    /// Four slots searched by GetDanMuRight_Index for the first free position.
    /// </summary>
    Transform[] transDanMuRight4 = new Transform[4];
    #endregion

    #region 状态相关变量
    public int iStunnedKey = -1;
    public float fTimeBeStunned = 10;
    /// <summary>
    /// Duration in seconds for the ChargeRunning timer. It is written by ChargeRunning_StartGame
    /// just before it dispatches ChargeRunning. Any other dispatch of ChargeRunning reuses whatever
    /// value was written last; the initial value is -1.
    /// </summary>
    float fTime_ChargeRunning = -1;

    public int iReduceSpeedKey = -1;
    public float fTimeReduceSpeed = 10;

    public int iLowSpeedInMudKey = -1;
    /// <summary>
    /// A long timeout, so the mud slow normally ends through RemoveBuff when iCount_LowSpeed_InMud
    /// reaches zero rather than through this timer.
    /// </summary>
    public float fTimeLowSpeed = 999;

    Transform transEffectSpeedUp;
    /// <summary>
    /// Attach effect shared by CiTie and ChargeRunning. It is created once by AddCiTieEffect_Xifu
    /// and released only when neither state is active, or when the player is dead.
    /// </summary>
    Transform transEffectCiTie;
    Transform transEffectPowerUp;
    Transform transEffectChargeRunning;
    /// <summary>
    /// Reference count of mud effects: each LowSpeed_InMud dispatch adds one and each
    /// RemoveBuff(LowSpeed_InMud) subtracts one. With two overlapping zones the count goes 1, 2, 1,
    /// 0, and the speed is restored only at 0.
    /// </summary>
    int iCount_LowSpeed_InMud = 0;
    #endregion

    /// <summary>
    /// CiTie effect anchored on the player's heart point. It is separate from transEffectCiTie and
    /// is replaced on every CiTie pickup.
    /// </summary>
    Transform transCiTieEffect;
    Transform transDanMu_hudun;
    Transform transDanMu_jinbi;
    Transform transDanMu_nengliang;
    Transform transDanMu_xifu;
    Transform transEffectWuDi;
    Transform transStunnedEffect;
    /// <summary>
    /// Icon name picked by ChargeRunning_StartGame from the distance; it is sent with BeginBuff
    /// only for ChargeRunning.
    /// </summary>
    string strChargeRunningIcon;
    Transform transReduceSpeedEffect;
    Transform transLowSpeedInMudEffect;

    #region 道具Buff集合

    /// <summary>
    /// Applies one item effect, taking durations from AppTools.GetBuffTimeFromLua by a per-effect
    /// index. Timed effects pass their stored key back to TimeCounter and store the returned key,
    /// so a repeated pickup works through the same timer slot and keeps one removal callback.
    /// </summary>
    public void Buff_DaoJuEffect(Enum_ItemSingleEffect itemSingleEffect)
    {
        float fContinueTime_ = -1;
        string strIcon_ = null;
        System.Boolean isNeedSendBuffSignal = true; // 需要发送Buff通知


        switch (itemSingleEffect){
            // KaiJu200 turns into a 200 meter ChargeRunning. It returns at once because the nested
            // ChargeRunning dispatch already sends BeginBuff, and falling through would send a
            // second notice tagged KaiJu200.
            case Enum_ItemSingleEffect.KaiJu200:
                ChargeRunning_StartGame(200);
                return;
            case Enum_ItemSingleEffect.WuDi:
                DanMu_ListByRight(itemSingleEffect);
                fContinueTime_ = AppTools.GetBuffTimeFromLua(2);
                SetStateWuDi(fContinueTime_);     // 设置无敌状态
                break;
            case Enum_ItemSingleEffect.AddSpeed:
                // While bLarger is set, a speed pickup returns before anything changes, so no
                // BeginBuff is sent either.
                if (PlayerManager.ins.playerBuff.bLarger)
                    return;
                // Cancels any running reduce-speed timer before the speed-up type is set, so the
                // slow does not outlast the pickup.
                StopReduceSpeed();    // 停止减速
                fContinueTime_ = AppTools.GetBuffTimeFromLua(20);
                SetStateSpeedUp(fContinueTime_);  // 设置加速状态
                break;
            case Enum_ItemSingleEffect.CiTie:
                PlayerManager.ins.playerBuff.bCiTie = true;
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_CiTie);
                DanMu_ListByRight(itemSingleEffect);

                // Releases the previous heart effect first. Without this, each repeated CiTie
                // pickup would leave another instance attached.
                DestroyPoolItem(EffectManager.strPoolName, ref transCiTieEffect);
                transCiTieEffect = EffectManager.LoadEffect("Eff_Role_CiTie", PlayerManager.ins.GetGuadian_Heart(), Vector3.zero, Quaternion.identity);

                // Shared with ChargeRunning; it does nothing when the attach effect already
                // exists.
                AddCiTieEffect_Xifu();
                fContinueTime_ = AppTools.GetBuffTimeFromLua(1);
                iCiTieKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iCiTieKey, fContinueTime_, RemoveCiTieEffect);   // 设置定时回调
                GameMainBLL_Evbelio.instance.OnBuffStageChange_CiTie(true);
                break;
            case Enum_ItemSingleEffect.JinBiShuangBei:   // 金币双倍
                PlayerManager.ins.playerBuff.bDoubleCoin = true;
                fContinueTime_ = AppTools.GetBuffTimeFromLua(4);
                iDoubleCoinKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iDoubleCoinKey, fContinueTime_, RemoveDoubleCoinEffect);   // 设置定时回调


                DanMu_ListByRight(itemSingleEffect);
                break;
            case Enum_ItemSingleEffect.DoubleEnergy: //能量双倍
                DanMu_ListByRight(itemSingleEffect);
                PlayerManager.ins.playerBuff.bDoubleEnergy = true;
                fContinueTime_ = AppTools.GetBuffTimeFromLua(3);
                iDoubleEnergyKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iDoubleEnergyKey, fContinueTime_, RemoveDoubleEnergyBuff);   // 设置定时回调
                break;
            case Enum_ItemSingleEffect.EnterHuanJing: //环境
                GameRootBLL.ins.LoadHuanJing();
                break;
            case Enum_ItemSingleEffect.SkillBuff:    // Skill持续性的Buff
                SetStateSkillBuff();
                break;
            case Enum_ItemSingleEffect.ChargeRunning://开局中断奔跑 - 开局加速效果
                StopReduceSpeed();
                PlayerManager.ins.playerBuff.bChargeRunning = true;
                AddCiTieEffect_Xifu();
                PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);
                // A running ChargeRunning timer means this is a re-trigger. The timer is still
                // refreshed below, but BeginBuff is skipped so the UI does not get a second start
                // notice.
                if(TimeCounter.ContainsKey(iChargeRunningKey))
                    isNeedSendBuffSignal = false;
                // Uses fTime_ChargeRunning rather than a configured buff time, so the distance set
                // in ChargeRunning_StartGame decides the length.
                iChargeRunningKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iChargeRunningKey, fTime_ChargeRunning, RemoveChargeRunningEffect);  // 设置定时回调
                StartSolidWater();

                // Loaded only on the first trigger. RemoveChargeRunningEffect releases it and
                // nulls the field, which lets the next ChargeRunning load it again.
                if (transEffectChargeRunning == null)
                {
                    var effect = EffectManager.LoadEffect("Eff_Role_GodSpeedUp", PlayerManager.ins.transform);
                    if (effect)
                    {
                        transEffectChargeRunning = effect;
                        transEffectChargeRunning.localPosition = Vector3.zero;
                        transEffectChargeRunning.localScale = Vector3.one;
                        transEffectChargeRunning.localRotation = Quaternion.identity;
                    }
                }
                strIcon_ = strChargeRunningIcon;
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_SpeedUp);
                // Switches to the sprint animation only if the player is in the run state at this
                // moment.
                if (PlayerManager.ins.eMoveState == Enum_MoveState._run)
                    PlayerManager.ins.AnimatorSprint();
                break;
            case Enum_ItemSingleEffect.ShiJian://延长时间
                PlayerManager.ins.DaoJuTeach_ShiJian();
                float fAddTime = CommonPropertyManager.GetCommonProperty(Enum_CommonProperty.eCommon_ClockTime);
                // Adding 0.5 before flooring rounds to the nearest whole second, with halves going
                // up: 4.5 gives 5 and 4.4 gives 4.
                int iAddTime = Mathf.FloorToInt(fAddTime + 0.5f);
                GameMainBLL.instance.uiRootBLL.ItemAddTime(iAddTime);
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_EatItem);
                break;
            case Enum_ItemSingleEffect.ReduceSpeed://z决定了速度现在是最主要的危险 - 减速炸弹
                // A reduce-speed hit has no effect while ChargeRunning is active.
                if (!PlayerManager.ins.playerBuff.bChargeRunning)
                {
                    
                    //速度显示为减速状态
                    if (iSpeedUpKey != -1)
                    {
                        // Ends an active speed-up through its timer so that it cannot continue
                        // alongside the slow.
                        TimeCounter.ClearTimeDataAndCallback(iSpeedUpKey);//假如减速项目属于加速，则，停掉
                    }
                    BuffReduceSpeed();
                }
                break;
            case Enum_ItemSingleEffect.LowSpeed_InMud://泥泞
                ConstTools.LogError("泥泞引用计数 ++ ");
                // Counts this entry before BuffLowSpeed_InMud restarts the long timer; RemoveBuff
                // undoes the count.
                iCount_LowSpeed_InMud++;
                ConstTools.LogError("泥泞引用计数 = " + iCount_LowSpeed_InMud);
                BuffLowSpeed_InMud();
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_SpeedDown);
                break;
            case Enum_ItemSingleEffect.Evbelio_Skill:
                PlayerManager.ins.DoSkill();
                break;
        }

        // Every case that reaches here notifies listeners, unless ChargeRunning was re-triggered.
        // strIcon_ is non-null only for ChargeRunning.
        if (PlayerManager.ins.BeginBuff != null && isNeedSendBuffSignal)
        {
            PlayerManager.ins.BeginBuff(itemSingleEffect, strIcon_);
        }
    }

    /// <summary>
    /// String entry point. Enum.Parse throws on a name that is not in Enum_ItemSingleEffect. That
    /// exception, and any exception thrown inside the effect itself, is caught and printed, so a
    /// bad name applies nothing.
    /// </summary>
    public void Buff_DaoJuEffect(string itemEffectType)
    {
        try {
            var ite = (Enum_ItemSingleEffect)System.Enum.Parse(typeof(Enum_ItemSingleEffect), itemEffectType);
            Buff_DaoJuEffect(ite);
        } catch (System.Exception e) {
            Print.coutForce(e.ToString(), Enum_Cout_Type.Error, Enum_Author.BJ);
        }
    }

    //道具效果-能持续叠加的道具（血包，磁铁，无敌
    public void Buff_DaoJuEffect_(Enum_ItemSingleEffect itemSingleEffect, float fContinueTime_)
    {
        string strIcon_ = null;
        bool isNeedSendBuffSignal = true; // 需要发送Buff通知

        switch (itemSingleEffect)
        {
            case Enum_ItemSingleEffect.WuDi:
                DanMu_ListByRight(itemSingleEffect);
                // The given time sets both WuDi timers through SetStateWuDi, including the earlier
                // switch to the end effect.
                SetStateWuDi(fContinueTime_);     // 设置无敌状态
                break;
            case Enum_ItemSingleEffect.AddSpeed:
                StopReduceSpeed();    // 停止减速
                SetStateSpeedUp(fContinueTime_);  // 设置加速状态
                break;
            case Enum_ItemSingleEffect.CiTie:
                PlayerManager.ins.playerBuff.bCiTie = true;
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_CiTie);
                DanMu_ListByRight(itemSingleEffect);

                DestroyPoolItem(EffectManager.strPoolName, ref transCiTieEffect);
                transCiTieEffect = EffectManager.LoadEffect("Eff_Role_CiTie", PlayerManager.ins.GetGuadian_Heart(), Vector3.zero, Quaternion.identity);

                AddCiTieEffect_Xifu();
                iCiTieKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iCiTieKey, fContinueTime_, RemoveCiTieEffect);   // 设置定时回调
                GameMainBLL_Evbelio.instance.OnBuffStageChange_CiTie(true);
                break;
            case Enum_ItemSingleEffect.JinBiShuangBei:   // 金币双倍
                PlayerManager.ins.playerBuff.bDoubleCoin = true;
                iDoubleCoinKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iDoubleCoinKey, fContinueTime_, RemoveDoubleCoinEffect);   // 设置定时回调
                DanMu_ListByRight(itemSingleEffect);
                break;
            case Enum_ItemSingleEffect.DoubleEnergy: //能量双倍
                DanMu_ListByRight(itemSingleEffect);
                PlayerManager.ins.playerBuff.bDoubleEnergy = true;
                iDoubleEnergyKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iDoubleEnergyKey, fContinueTime_, RemoveDoubleEnergyBuff);   // 设置定时回调
                break;
            case Enum_ItemSingleEffect.EnterHuanJing: //环境
                GameRootBLL.ins.LoadHuanJing();
                break;
            case Enum_ItemSingleEffect.SkillBuff:    // Skill持续性的Buff
                SetStateSkillBuff();
                break;
            case Enum_ItemSingleEffect.ChargeRunning://开局中断奔跑 - 开局加速效果
                StopReduceSpeed();
                PlayerManager.ins.playerBuff.bChargeRunning = true;
                AddCiTieEffect_Xifu();
                PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);
                if (TimeCounter.ContainsKey(iChargeRunningKey))
                    isNeedSendBuffSignal = false;
                // Like the other overload, this refreshes the existing ChargeRunning key and takes
                // its length from fTime_ChargeRunning, not from fContinueTime_.
                iChargeRunningKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iChargeRunningKey, fTime_ChargeRunning, RemoveChargeRunningEffect);  // 设置定时回调
                StartSolidWater();

                if (transEffectChargeRunning == null)
                {
                    var effect = EffectManager.LoadEffect("Eff_Role_GodSpeedUp", PlayerManager.ins.transform);
                    if (effect)
                    {
                        transEffectChargeRunning = effect;
                        transEffectChargeRunning.localPosition = Vector3.zero;
                        transEffectChargeRunning.localScale = Vector3.one;
                        transEffectChargeRunning.localRotation = Quaternion.identity;
                    }
                }
                strIcon_ = strChargeRunningIcon;
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_SpeedUp);
                if(PlayerManager.ins.eMoveState == Enum_MoveState._run)
                    PlayerManager.ins.AnimatorSprint();
                break;
            case Enum_ItemSingleEffect.ShiJian://延长时间
                PlayerManager.ins.DaoJuTeach_ShiJian();
                float fAddTime = ConstValue.GetBuffData(itemSingleEffect);
                // Same rounding as the other overload: the configured value is rounded half up to
                // whole seconds before it is added to the clock.
                int iAddTime = Mathf.FloorToInt(fAddTime + 0.5f);
                GameMainBLL.instance.uiRootBLL.ItemAddTime(iAddTime);
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_EatItem);
                break;
            case Enum_ItemSingleEffect.ReduceSpeed://决定了速度现在是最主要的危险 - 减速炸弹
                if (!PlayerManager.ins.playerBuff.bChargeRunning)
                {
                    
                    //速度显示为减速状态
                    if (iSpeedUpKey != -1)
                    {
                        TimeCounter.ClearTimeDataAndCallback(iSpeedUpKey);//假如减速项目属于加速，则，停掉
                    }
                    BuffReduceSpeed();
                }
                break;
            case Enum_ItemSingleEffect.LowSpeed_InMud://泥泞
                ConstTools.LogError("泥泞引用计数 ++ ");
                iCount_LowSpeed_InMud++;
                ConstTools.LogError("泥泞引用计数 = " + iCount_LowSpeed_InMud);
                BuffLowSpeed_InMud();
                break;
        }
        if (PlayerManager.ins.BeginBuff != null && isNeedSendBuffSignal)
            PlayerManager.ins.BeginBuff(itemSingleEffect, strIcon_);
    }

    /// <summary>
    /// Stronger variant for the two doubling buffs. The duration is the base value plus a common
    /// property bonus plus a skill bonus, and the timer is given five times that sum: base 5, bonus
    /// 1 and skill 2 make 8, so the timer gets 40. Any other effect only triggers BeginBuff with a
    /// null icon.
    /// </summary>
    public void Buff_DaoJuEffect_Strong(Enum_ItemSingleEffect itemSingleEffect)
    {
        float fContinueTime_ = -1;
        string strIcon_ = null;
        #region 技能加持下表现增强局部代码
        System.Boolean isNeedSendBuffSignal = true; // 需要发送Buff通知
        switch (itemSingleEffect)
        {
            case Enum_ItemSingleEffect.JinBiShuangBei:   // 金币双倍
                PlayerManager.ins.playerBuff.bDoubleCoin = true;
                fContinueTime_ = ConstValue.GetBuffData(itemSingleEffect);
                //技能加持buff相关处理
                fContinueTime_ += CommonPropertyManager.GetCommonProperty(Enum_CommonProperty.eCommon_SomeBuffTimeAdd);
                fContinueTime_ += SkillManager.StrengthenBuff_BySkill(itemSingleEffect);
                //技能加持buff相关处理
                iDoubleCoinKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iDoubleCoinKey, fContinueTime_ * 5f, RemoveDoubleCoinEffect);   // 设置定时回调

                DanMu_ListByRight(itemSingleEffect);
                break;
            case Enum_ItemSingleEffect.DoubleEnergy: //能量双倍
                DanMu_ListByRight(itemSingleEffect);
                PlayerManager.ins.playerBuff.bDoubleEnergy = true;
                fContinueTime_ = ConstValue.GetBuffData(itemSingleEffect);
                fContinueTime_ += CommonPropertyManager.GetCommonProperty(Enum_CommonProperty.eCommon_SomeBuffTimeAdd);
                fContinueTime_ += SkillManager.StrengthenBuff_BySkill(itemSingleEffect);
                iDoubleEnergyKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iDoubleEnergyKey, fContinueTime_ * 5f, RemoveDoubleEnergyBuff);   // 设置定时回调
                break;
        }
        #endregion


        if (PlayerManager.ins.BeginBuff != null && isNeedSendBuffSignal)
            PlayerManager.ins.BeginBuff(itemSingleEffect, strIcon_);
    }

    //移除
    public void RemoveBuff(Enum_ItemSingleEffect itemSingleEffect)
    {
        switch (itemSingleEffect)
        {
            case Enum_ItemSingleEffect.LowSpeed_InMud://泥泞
                ConstTools.LogError("泥泞引用计数减少");
                iCount_LowSpeed_InMud--;
                ConstTools.LogError("泥泞引用计数 = " + iCount_LowSpeed_InMud);
                if (iCount_LowSpeed_InMud == 0)
                {
                    LowSpeedInMudRestore(null);
                }
                else if (iCount_LowSpeed_InMud < 0)
                {
                    ConstTools.LogError("泥泞引用计数低于0，请弄明白这是为啥.");
                }
                break;
        }
    }
    #endregion

    //弹幕
    public void DanMu_ListByRight(Enum_ItemSingleEffect itemSingleEffect)
    {
    }
    //弹幕结束
    int GetDanMuRight_Index(Transform trans)
    {
        
        if (null != trans && trans.gameObject.activeSelf)
        {
            return -1;
        }

        for(int i = 0; i < transDanMuRight4.Length; i++)
        {
            //赋予一个位置
            trans = transDanMuRight4[i];
            if(null == trans || !trans.gameObject.activeSelf)
            {
                return i;
            }
        }

        Debug.LogError("严重错误");
        return -1;
    }

    #region  一些细节
    /// <summary>
    /// Always releases the current WuDi effect first, so each state change replaces the effect
    /// instead of adding one. None also cancels the pending end-effect timer without its callback
    /// and clears bHudun. Start and End both keep bHudun true and differ only in the effect they
    /// load.
    /// </summary>
    void PlayerWuDi(Enum_PlayerWuDiState state)
    {
        DestroyPoolItem(EffectManager.strPoolName, ref transEffectWuDi);

        switch (state)
        {
            case Enum_PlayerWuDiState.None:
                if (iWuDiFirstEffectKey != -1)
                {
                    TimeCounter.ClearTimeData(iWuDiFirstEffectKey);
                    iWuDiFirstEffectKey = -1;
                }
                PlayerManager.ins.playerBuff.bHudun = false;
                
                break;
            case Enum_PlayerWuDiState.Start:
                PlayerManager.ins.playerBuff.bHudun = true;
                transEffectWuDi = EffectManager.LoadEffect("Eff_Role_Defense", PlayerManager.ins.transform);

                transEffectWuDi.localPosition = Vector3.zero; 
                transEffectWuDi.localRotation = Quaternion.identity; 
                transEffectWuDi.localScale = Vector3.one;
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Game_HuDun);
                break;
            case Enum_PlayerWuDiState.End:  // 特效替换为防护结束
                PlayerManager.ins.playerBuff.bHudun = true;
                transEffectWuDi = EffectManager.LoadEffect("Eff_Role_Defense_end", PlayerManager.ins.transform);

                transEffectWuDi.localPosition = Vector3.zero; 
                transEffectWuDi.localRotation = Quaternion.identity; 
                transEffectWuDi.localScale = Vector3.one;
                break;
        }
        
    }
    /// <summary>
    /// Does nothing for a null transform. Otherwise it returns the transform to the pool and nulls
    /// the caller's field through ref, so the later null checks that decide whether to reload an
    /// effect see it as gone.
    /// </summary>
    void DestroyPoolItem(string poolName, ref Transform trans)
    {
        if (null != trans)
        {
            ObjectManager.Destroy(poolName, trans, 0, true);
            trans = null;
        }
    }
    #endregion



    #region 眩晕
    /// <summary>
    /// Reverses all input and marks the player stunned for fTimeBeStunned seconds. The timer goes
    /// through the stored key, so a second stun before the first ends works through the same slot.
    /// </summary>
    public void BeStunned()
    {
        PlayerManager.ins.playerBuff.bStunned = true;

        float fInterval = fTimeBeStunned;
        PlayerManager.ins.TranslateInput(Enum_PlayerInputTranslateType.AllReverse);
        iStunnedKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iStunnedKey, fInterval, StunnedRestore);   // 设置定时回调
        transStunnedEffect = EffectManager.LoadEffect("Eff_Role_xuanyun", PlayerManager.ins.transform, Vector3.zero, Quaternion.identity);
        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_XuanYun);
        if (PlayerManager.ins.BeginBuff != null)
            PlayerManager.ins.BeginBuff(Enum_ItemSingleEffect.XuanYun, null);
    }

    /// <summary>
    /// Timer callback that undoes BeStunned: input goes back to normal, the stun effect returns to
    /// the pool and the key is reset so pause and clear logic skip it.
    /// </summary>
    public void StunnedRestore(List<object> nothing)
    {
        PlayerManager.ins.playerBuff.bStunned = false;
        PlayerManager.ins.TranslateInput(Enum_PlayerInputTranslateType.Normal);
        if (transStunnedEffect != null)
        {
            ObjectManager.Destroy(EffectManager.strPoolName, transStunnedEffect, PlayerManager.ins.transform);
            transStunnedEffect = null;
        }
        iStunnedKey = -1;
    }
    #endregion
    /// <summary>
    /// Starts two timers. One removes WuDi after the full time; the other switches to the end
    /// effect fItemWuDiEndTime earlier, clamped at 0. With time 5 and an end time of 1, the switch
    /// happens at 4 and removal at 5. With time 0.5, the switch happens at once.
    /// </summary>
    private void SetStateWuDi(float time)
    {
        // 挂上特效 - 结束了会播报其他的特效
        PlayerWuDi(Enum_PlayerWuDiState.Start);



        float fWuDiStartTime_ = time - fItemWuDiEndTime;
        if (fWuDiStartTime_ < 0.00001f)    //等于零
        {
            fWuDiStartTime_ = 0;
        }

        iWuDiKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iWuDiKey, time, RemoveWuDiBuff);
        iWuDiFirstEffectKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iWuDiFirstEffectKey, fWuDiStartTime_, ChangeWuDiState);   // 设置定时回调
    }
    /// <summary>
    /// Fired by iWuDiFirstEffectKey; only the visible effect changes, and the WuDi state stays on
    /// until RemoveWuDiBuff.
    /// </summary>
    private void ChangeWuDiState(List<object> list)
    {
        float fWuDiEndTime_ = Mathf.Min(fItemWuDiTime, fItemWuDiEndTime);
        PlayerWuDi(Enum_PlayerWuDiState.End);
    }
    /// <summary>
    /// Shares transEffectSpeedUp with SkillBuff and loads it only when neither state has one
    /// attached, so overlapping speed-up and skill states show a single effect.
    /// </summary>
    private void SetStateSpeedUp(float time)
    {
        PlayerManager.ins.playerBuff.bSpeedUp = true;
        PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);
        if (transEffectSpeedUp == null)
        {
            var effect = EffectManager.LoadEffect("SpeedUp", PlayerManager.ins.transform);
            if (effect)
            {
                transEffectSpeedUp = effect;
                transEffectSpeedUp.localPosition = Vector3.zero;
                transEffectSpeedUp.localScale = Vector3.one;
                transEffectSpeedUp.localRotation = Quaternion.identity;
            }
        }
        iSpeedUpKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iSpeedUpKey, time, RestoreSpeed);   // 设置定时回调
        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_SpeedUp);
    }
    /// <summary>
    /// Same speed type and shared effect as SetStateSpeedUp, timed by fSkillBuff_Continous and
    /// ended by RestoreNoSkill.
    /// </summary>
    private void SetStateSkillBuff()
    {
        PlayerManager.ins.playerBuff.bSkillBuff = true;
        PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.speedUp);
        if (transEffectSpeedUp == null)
        {
            var effect = EffectManager.LoadEffect("SpeedUp", PlayerManager.ins.transform);
            if (effect)
            {
                transEffectSpeedUp = effect;
                transEffectSpeedUp.localPosition = Vector3.zero;
                transEffectSpeedUp.localScale = Vector3.one;
                transEffectSpeedUp.localRotation = Quaternion.identity;
            }
        }
        iSkillBuffKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime(iSkillBuffKey, fSkillBuff_Continous, RestoreNoSkill);   // 设置定时回调
        if (PlayerManager.ins.eMoveState == Enum_MoveState._run)
            PlayerManager.ins.AnimatorSprint();
        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_SpeedUp);
    }



    /// <summary>
    /// Uses TimeCounter.AddTimeData with the stored key for the end of the power-up. The ramp-down
    /// timer's key is not kept. The ramp is scheduled only when it fits with more than 0.1 seconds
    /// to spare: with time 3, 0.6 &lt; 2.9, so it starts at 2.4 seconds; with time 0.6, 0.6 &lt;
    /// 0.5 fails and the ramp starts at once.
    /// </summary>
    private void SetStatePowerUp(float time)
    {
        PlayerManager.ins.playerBuff.bPowerUp = true;
        PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.powerUp);
        if (transEffectPowerUp == null)
        {
            Transform trans = EffectManager.LoadEffect("Eff_Role_GodSpeedUp", PlayerManager.ins.transform, Vector3.zero, Quaternion.identity);

            transEffectPowerUp = trans;
        }
        iPowerUpKey = TimeCounter.AddTimeData(time, RemovePowerUpBuff,null, true, null, iPowerUpKey);
        if (PlayerManager.ins.BeginBuff != null)
            PlayerManager.ins.BeginBuff(Enum_ItemSingleEffect.PowerUp, null); //电车动画
        if (fGradually_PowerUp < time - 0.1f)
        {
            TimeCounter.AddTimeData(time - fGradually_PowerUp, PowerUpEndGradually, null, true, null, -1); //渐渐减速动画
            
        }
        else
        {
            PowerUpEndGradually(null);
        }
    }
    /// <summary>
    /// 能量道具加速的逐渐减到高速
    /// </summary>
    /// <param name="nothing"></param>
    void PowerUpEndGradually(List<object> nothing)
    {
        if (this == null)
            Debug.LogError("this == null，请通知程序员");
        if( transEffectPowerUp != null)
        {
            DestroyPoolItem(EffectManager.strPoolName, ref transEffectPowerUp);
        }
        transEffectPowerUp = EffectManager.LoadEffect("HeroWuDi_End", PlayerManager.ins.transform, Vector3.zero, Quaternion.identity);
        PlayerManager.ins.playerBuff.bGradually = true;
        fGraduallySpeed = fPowerSpeed;
        PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.speedDowning);
    }
    /// <summary>
    /// Final step of the power-up: both flags go false, the ending effect is released and normal
    /// speed is recovered.
    /// </summary>
    private void RemovePowerUpBuff(List<object> nothing)
    {
        if (this == null)
            Debug.LogError("this == null，请通知程序员");


        PlayerManager.ins.playerBuff.bPowerUp = false;
        PlayerManager.ins.playerBuff.bGradually = false;
        DestroyPoolItem(EffectManager.strPoolName, ref transEffectPowerUp);
        PlayerManager.ins.RecoverPlayerSpeed();
    }
    /// <summary>
    /// The shared speed effect is released only when SkillBuff is not also active; otherwise
    /// RestoreNoSkill releases it later. The default argument lets it be called directly as well as
    /// by the timer.
    /// </summary>
    public void RestoreSpeed(List<object> listParam = null)
    {
        PlayerManager.ins.playerBuff.bSpeedUp = false;
        PlayerManager.ins.RecoverPlayerSpeed();
        if (transEffectSpeedUp && PlayerManager.ins.playerBuff.bSkillBuff == false)
        {
            ObjectManager.Destroy(EffectManager.strPoolName, transEffectSpeedUp, 0, true);
            transEffectSpeedUp = null;
        }
        iSpeedUpKey = -1;
    }
    /// <summary>
    /// Mirror of RestoreSpeed for the skill state: the shared effect is kept while bSpeedUp is
    /// still set. Afterwards, when armor is present and the current skill count is 0, the anger
    /// count restarts and the current skill count is refilled from iNum_SkillCount.
    /// </summary>
    public void RestoreNoSkill(List<object> nothing)
    {
        PlayerManager.ins.playerBuff.bSkillBuff = false;
        PlayerManager.ins.RecoverPlayerSpeed();
        if (transEffectSpeedUp && PlayerManager.ins.playerBuff.bSpeedUp == false)
        {
            ObjectManager.Destroy(EffectManager.strPoolName, transEffectSpeedUp, 0, true);
            transEffectSpeedUp = null;
        }
        if (PlayerManager.ins.eMoveState == Enum_MoveState._run)
            PlayerManager.ins.AnimatorSprint();
        iSkillBuffKey = -1;
        if (PlayerManager.ins.armor && GameMainBLL.instance.uiRootBLL.iNum_SkillCountCur == 0)
        {
            PlayerManager.ins.StartCountAnger();
            GameMainBLL.instance.uiRootBLL.iNum_SkillCountCur = GameMainBLL.instance.uiRootBLL.iNum_SkillCount;
        }
    }
    /// <summary>
    /// Timer callback: ends double energy and frees the key.
    /// </summary>
    private void RemoveDoubleEnergyBuff(List<object> listParam)
    {
        PlayerManager.ins.playerBuff.bDoubleEnergy = false;
        iDoubleEnergyKey = -1;
    }
    /// <summary>
    /// Timer callback: drops the WuDi effect and bHudun through PlayerWuDi(None) and frees the key.
    /// </summary>
    private void RemoveWuDiBuff(List<object> listParam)
    {
        PlayerWuDi(Enum_PlayerWuDiState.None);
        iWuDiKey = -1;
    }

    //3个比较难搞的的effect 吸附人物Effect控制
    //1.加速道具
    //2.……
    //这三个特效的控制是特殊的，需要控制
    void AddCiTieEffect_Xifu()
    {
        if(transEffectCiTie != null)
        {
            //已经有特效，不需要再创建一次.
            return;
        }

        Transform trans = EffectManager.LoadEffect("CiTieEffect", PlayerManager.ins.transform);
        if (trans != null)
        {
            transEffectCiTie = trans;
            transEffectCiTie.localPosition = Vector3.zero;
            transEffectCiTie.localScale = Vector3.one;
            transEffectCiTie.localRotation = Quaternion.identity;
        }
    }

    /// <summary>
    /// Callers clear their own flag before calling this. While the player is alive, the effect
    /// stays if CiTie or ChargeRunning is still set. When the player is dead, it is released
    /// whatever the flags are.
    /// </summary>
    void RemoveCiTieEffect_Xifu()
    {
        //上面CiTie是第一个buff，chargeRunning是第二个，故有如下判断：
        //主角死亡、第一个CiTie准备移除不跳过
        //                2个buff都不有效的情况才移除特效（如果有任意一个还有效就不移除特效）

        //为什么缺少 死亡-不移除，CiTie-移除 的情况--（预防生命值bug


        if(PlayerManager.ins.dead == false)
        {
            if (PlayerManager.ins.playerBuff.bCiTie || PlayerManager.ins.playerBuff.bChargeRunning)
            {
                return;//跳过以上代码
            }
        }

        if (transEffectCiTie != null)
        {
            ObjectManager.Destroy(EffectManager.strPoolName, transEffectCiTie, PlayerManager.ins.transform);
            transEffectCiTie = null;
        }
    }

    /// <summary>
    /// Timer callback: ends double coin and frees the key.
    /// </summary>
    private void RemoveDoubleCoinEffect(List<object> listParam)
    {
        PlayerManager.ins.playerBuff.bDoubleCoin = false;
        iDoubleCoinKey = -1;
    }
    /// <summary>
    /// bCiTie is cleared before RemoveCiTieEffect_Xifu runs, so the shared effect is released
    /// unless ChargeRunning still holds it. The heart effect is always released. The final notice
    /// tells GameMainBLL_Evbelio that CiTie has ended.
    /// </summary>
    private void RemoveCiTieEffect(List<object> listParam)
    {
        PlayerManager.ins.playerBuff.bCiTie = false;
        RemoveCiTieEffect_Xifu();
        if (transCiTieEffect != null)
        {
            ObjectManager.Destroy(EffectManager.strPoolName, transCiTieEffect, PlayerManager.ins.transform);
            transCiTieEffect = null;
        }
        iCiTieKey = -1;
        GameMainBLL_Evbelio.instance.OnBuffStageChange_CiTie(false);
    }
    /// <summary>
    /// Ends ChargeRunning in this order: the flag goes false first so the shared effect check sees
    /// it off, then speed is recovered and the effects are released. It skips Effect_XingYunShouHu
    /// while a QTE is in progress, restores the sprint animation when running, and frees the key
    /// last.
    /// </summary>
    private void RemoveChargeRunningEffect(List<object> listParam)
    {
        PlayerManager.ins.playerBuff.bChargeRunning = false;
        RemoveCiTieEffect_Xifu();
        PlayerManager.ins.RecoverPlayerSpeed();
        if (transEffectChargeRunning != null)
        {
            //停止挂点的粒子系统也需要摧毁
            ObjectManager.Destroy(EffectManager.strPoolName, transEffectChargeRunning, PlayerManager.ins.transform);
            transEffectChargeRunning = null;
            // The magnet effect is returned here only when the magnet buff is no longer active.
            if (!PlayerManager.ins.playerBuff.bCiTie)
                DestroyPoolItem(EffectManager.strPoolName, ref transCiTieEffect);
        }

        if (!PlayerManager.ins.bQTE_Process)
        {
            //在电车跳出后从手上掉下宝玉
            PlayerManager.ins.Effect_XingYunShouHu();
        }

        if (PlayerManager.ins.eMoveState == Enum_MoveState._run)
            PlayerManager.ins.AnimatorSprint();
        iChargeRunningKey = -1;
    }
    /// <summary>
    /// Picks the icon from the distance: under 150 gives KaiJu100, 150 to 250 gives KaiJu200, and
    /// anything above gives KaiJu500. It then sets the duration to distance / fSpeedChargerunning
    /// before dispatching, so 200 meters gives KaiJu200 and about 7.14 seconds.
    /// </summary>
    public void ChargeRunning_StartGame(float fMeter)
    {
        if (fMeter < 150)
        {
            strChargeRunningIcon = "KaiJu100";
        }
        else if (fMeter <= 250)
        {
            strChargeRunningIcon = "KaiJu200";
        }
        else
        {
            strChargeRunningIcon = "KaiJu500";
        }
        fTime_ChargeRunning = fMeter / fSpeedChargerunning;
        Buff_DaoJuEffect(Enum_ItemSingleEffect.ChargeRunning);
    }

    void StartSolidWater()
    {
        PlayerManager.ins.SolidWater();
    }

    #region 减速
    /// <summary>
    /// Uses the same lowSpeed_InMud speed type as mud, but has its own flag, timer and length
    /// fTimeReduceSpeed. Each hit goes through the stored key and shows the centered UI effect.
    /// </summary>
    public void BuffReduceSpeed()
    {
        PlayerManager.ins.playerBuff.bReduceSpeed = true;
        float fInterval = fTimeReduceSpeed;
        iReduceSpeedKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime
            (iReduceSpeedKey, fInterval, ReduceSpeedRestore);   // 设置定时回调
        PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.lowSpeed_InMud);
        GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_Center_jiansu.ToString(), new Vector3(0, 0, 0), new Vector3(1, 1, 1), UIAnchor.Side.Center);
        if (PlayerManager.ins.BeginBuff != null)
            PlayerManager.ins.BeginBuff(Enum_ItemSingleEffect.ReduceSpeed, null);
    }
    /// <summary>
    /// Timer callback: clears the flag, recovers speed, releases transReduceSpeedEffect if set, and
    /// frees the key.
    /// </summary>
    public void ReduceSpeedRestore(List<object> nothing)
    {
        PlayerManager.ins.playerBuff.bReduceSpeed = false;
        PlayerManager.ins.RecoverPlayerSpeed();
        if (transReduceSpeedEffect != null)
        {
            ObjectManager.Destroy(EffectManager.strPoolName, transReduceSpeedEffect, PlayerManager.ins.transform);
            transReduceSpeedEffect = null;
        }
        iReduceSpeedKey = -1;
    }
    //不是恢复，而是停止
    public void StopReduceSpeed()
    {
        if (iReduceSpeedKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iReduceSpeedKey); //停止减速Buff是 减速数据界面 + 数据源二个级别地方刷新
        }
        iReduceSpeedKey = -1;
    }
    #endregion

    #region 泥泞减速
    /// <summary>
    /// Sets the mud flag and refreshes the long timer on every entry. The speed type is left alone
    /// during ChargeRunning, but the flag and timer are still set.
    /// </summary>
    public void BuffLowSpeed_InMud()
    {
        PlayerManager.ins.playerBuff.bLowSpeedInMud = true;
        float fInterval = fTimeLowSpeed;
        iLowSpeedInMudKey = TimeCounter.SetTimeWhenGreaterThanReleaseTime
            (iLowSpeedInMudKey, fInterval, LowSpeedInMudRestore);   // 设置定时回调
        if (!PlayerManager.ins.playerBuff.bChargeRunning)
        {
            PlayerManager.ins.ChangePlayerSpeedType(Enum_PlayerSpeedState.lowSpeed_InMud);
        }
        GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_Center_jiansu.ToString(), new Vector3(0, 0, 0), new Vector3(1, 1, 1), UIAnchor.Side.Center);
        if (PlayerManager.ins.BeginBuff != null)
            PlayerManager.ins.BeginBuff(Enum_ItemSingleEffect.LowSpeed_InMud, null);
    }
    /// <summary>
    /// Reached from RemoveBuff when the count hits 0, or from the long timer. The timer path leaves
    /// iCount_LowSpeed_InMud unchanged.
    /// </summary>
    public void LowSpeedInMudRestore(List<object> nothing)
    {
        PlayerManager.ins.playerBuff.bLowSpeedInMud = false;
        PlayerManager.ins.RecoverPlayerSpeed();
        if (transLowSpeedInMudEffect != null)
        {
            transLowSpeedInMudEffect = null;
        }
        iLowSpeedInMudKey = -1;
    }
    #endregion

    #region Controller层，管理总体Buff相关
    /// <summary>
    /// Resets every flag first, then clears each stored timer. Any Remove or Restore callback that
    /// runs from ClearTimeDataAndCallback therefore sees the states already off;
    /// RemoveCiTieEffect_Xifu, for example, then finds neither CiTie nor ChargeRunning active.
    /// </summary>
    public void ClearBuffs()
    {
        //玩家身上buff状态信息清除
        PlayerManager.ins.playerBuff.bHudun = false;
        PlayerManager.ins.playerBuff.bDoubleEnergy = false;
        PlayerManager.ins.playerBuff.bSpeedUp = false;
        PlayerManager.ins.playerBuff.bCiTie = false;
        PlayerManager.ins.playerBuff.bImmunity_tmp = false;
        PlayerManager.ins.playerBuff.bImmunity_revive = false;
        PlayerManager.ins.playerBuff.bPowerUp = false;
        PlayerManager.ins.playerBuff.bGradually = false;
        PlayerManager.ins.playerBuff.bSkillBuff = false;
        PlayerManager.ins.playerBuff.bChargeRunning = false;
        PlayerManager.ins.playerBuff.bStunned = false;
        PlayerManager.ins.playerBuff.bReduceSpeed = false;
        PlayerManager.ins.playerBuff.bDoubleCoin = false;

        if (iDoubleCoinKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iDoubleCoinKey);
        }
        if (iCiTieKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iCiTieKey);
        }
        if (iSpeedUpKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iSpeedUpKey);
        }
        if (iWuDiKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iWuDiKey);
        }
        // The end-effect timer is cleared without its callback, so clearing does not load the WuDi
        // end effect.
        if (iWuDiFirstEffectKey != -1)
        {
            TimeCounter.ClearTimeData(iWuDiFirstEffectKey);
        }
        if (iDoubleEnergyKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iDoubleEnergyKey);
        }
        if (iPowerUpKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iPowerUpKey);
        }
        if (iSkillBuffKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iSkillBuffKey);
        }
        if (iChargeRunningKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iChargeRunningKey);
        }
        if (iImReviveKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iImReviveKey);
        }
        if (iStunnedKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iStunnedKey);
        }
        if (iReduceSpeedKey != -1)
        {
            TimeCounter.ClearTimeDataAndCallback(iReduceSpeedKey);
        }

        //BuffManager里面 key 清除
        iCiTieKey = -1;
        iSpeedUpKey = -1;
        iWuDiKey = -1;
        iWuDiFirstEffectKey = -1;
        iDoubleEnergyKey = -1;
        iPowerUpKey = -1;
        iSkillBuffKey = -1;
        iChargeRunningKey = -1;
        iImReviveKey = -1;
        iStunnedKey = -1;
        iReduceSpeedKey = -1;
        iDoubleCoinKey = -1;

        //UI状态清除
        if (GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
            GameMainBLL.instance.uiRootBLL.ClearBuffs();
    }
    #endregion
    #region 暂停时计时器全停
    /// <summary>
    /// 暂停时计时器全停
    /// </summary>
    public void PauseAllCounter()
    {
        if (iSpeedUpKey != -1)
            TimeCounter.PauseTimeData(iSpeedUpKey);
        if (iDoubleEnergyKey != -1)
            TimeCounter.PauseTimeData(iDoubleEnergyKey);
        if (iWuDiKey != -1)
            TimeCounter.PauseTimeData(iWuDiKey);
        if (iCiTieKey != -1)
            TimeCounter.PauseTimeData(iCiTieKey);
        if (iSkillBuffKey != -1)
            TimeCounter.PauseTimeData(iSkillBuffKey);
        if (iChargeRunningKey != -1)
            TimeCounter.PauseTimeData(iChargeRunningKey);
        if (iStunnedKey != -1)
            TimeCounter.PauseTimeData(iStunnedKey);
    }
    /// <summary>
    /// Resumes exactly the keys that PauseAllCounter pauses, checked against -1 the same way.
    /// </summary>
    public void ResumeAllCounter()
    {
        if (iSpeedUpKey != -1)
            TimeCounter.ResumeTimeData(iSpeedUpKey);
        if (iDoubleEnergyKey != -1)
            TimeCounter.ResumeTimeData(iDoubleEnergyKey);
        if (iWuDiKey != -1)
            TimeCounter.ResumeTimeData(iWuDiKey);
        if (iCiTieKey != -1)
            TimeCounter.ResumeTimeData(iCiTieKey);
        if (iSkillBuffKey != -1)
            TimeCounter.ResumeTimeData(iSkillBuffKey);
        if (iChargeRunningKey != -1)
            TimeCounter.ResumeTimeData(iChargeRunningKey);
        if (iStunnedKey != -1)
            TimeCounter.ResumeTimeData(iStunnedKey);
    }
    #endregion
    #region  数值转化
    /// <summary>
    /// Maps the four buff items to their effects. Any other item is logged and yields
    /// Enum_ItemSingleEffect.None.
    /// </summary>
    public Enum_ItemSingleEffect GetBuff_FromItem (Enum_ItemID idItem){
        switch (idItem){
            case Enum_ItemID.CiTie:
                return Enum_ItemSingleEffect.CiTie;
            case Enum_ItemID.WuDi:
                return Enum_ItemSingleEffect.WuDi;
            case Enum_ItemID.DoubleEnergy:
                return Enum_ItemSingleEffect.DoubleEnergy;
            case Enum_ItemID.JinBiShuangBei:
                return Enum_ItemSingleEffect.JinBiShuangBei;

            //不应该合到道具里的
            default:
                ConstTools.LogError("严重错误");
                return Enum_ItemSingleEffect.None;
        }
    }
    #endregion

}
