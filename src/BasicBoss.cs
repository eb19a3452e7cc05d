/*
 * Runs one boss fight in a three-road runner. The static ins, set by UniqueBoss, lets the static
 * Pause, Resume and AliveAndActive members and other code reach the current boss. ActiveBoss plays
 * the entrance camera, and EndBossShow then calls InitialBossFighting, which seeds moveData and
 * starts the AI by ActiveAI after fTime_ActiveAi seconds. The AI casts skills through CastSkill
 * and steers with Refresh_myAimRoad, HorizonMove_myAimRoad and VerticalMove, while
 * UpdateBossPosition, which this class does not call itself, turns moveData into the transform
 * position. SufferHit leads to BossHurt or BossDead, whose camera ends in EndBossDead; in endless
 * mode a countdown that runs out makes the boss immune and sends it to the middle road, where its
 * ultimate kills the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using dradevan.Tools;
using dradevan.Road;
using dradevan.Item;

/// <summary>
/// Base for bosses; the empty virtual members such as ChangeAnimator, BeijiEnd, DestroyCars and the
/// LoadEffect hooks do nothing here so a derived boss can override them.
/// </summary>
public class BasicBoss : MonoBehaviour
{
    /// <summary>
    /// Current boss, set only by UniqueBoss and cleared by OnDestroy, OnDespawned and DetachIns;
    /// Start, BossDead and the static GetDisAim read it without a null check, so it must be set
    /// before they run.
    /// </summary>
    public static BasicBoss ins = null;
    //1.动画管理器
    [HideInInspector]
    public BossAnimator animatorManager;
    //2.BOSS寿命
    public float fBossMaxLife;
    /// <summary>
    /// Lowered by SufferHit and restored to fBossMaxLife by ResetBoss; a value below 0.001 counts
    /// as dead.
    /// </summary>
    [HideInInspector]
    public float fBossLife;
    /// <summary>
    /// Shared movement state: callers write the targets (eDisStateAim, fSpeed_Z, the lateral aim
    /// and move state), and UpdateBossPosition advances fDis_Z and fCurPos toward them.
    /// </summary>
    public BossMoveData moveData;
    public BossAI myAI;
    /// <summary>
    /// Set in InitialBossFighting and cleared by EndBossDead and ResetBoss; while set, ActiveBoss
    /// refuses to start again.
    /// </summary>
    [HideInInspector]
    public bool bActive;
    public delegate void ArriveDelegate();
    /// <summary>
    /// Fired by UpdateBossPosition when the distance or the lateral position reaches its aim;
    /// SufferHit clears both, so a hit cancels any pending follow-up such as the ultimate.
    /// </summary>
    public ArriveDelegate OnVerticalArrive;
    public ArriveDelegate OnHorizontalArrive;
    //镜头
    protected BossCamera bossShow;
    public int BossID = -1;
    protected BossCamera bossDead;
    protected BossCamera bossUltimate;
    [HideInInspector]
    public GameObject bossObject;
    public List<GameObject> bossEffects;
    /// <summary>
    /// Copied into moveData.fMaxDistance when fighting starts; this is the distance held at
    /// Enum_BossDisState.maxDis.
    /// </summary>
    public float fMaxBossDis=30;
    //技能
    protected Enum_BossSkillType eCurSkillType = Enum_BossSkillType.typeSize;
    public FarStrikeSkill[] fsSkills;
    public FarNormalSkill[] fnSkills;
    public MeleeStrikeSkill[] msSkills;
    public MeleeNormalSkill[] mnSkills;
    protected int nSkillIndex;
    //boss是否已经被消灭
    protected bool bDead;

    /// <summary>
    /// Static, reset to 0 with the pause flag in OnDestroy and OnDespawned.
    /// </summary>
    [HideInInspector]
    public static int g_nFrameCount = 0;

    //BOSS出现倒计时毫秒
    public float fTime_ActiveAi = 3f;
    //播放boss出场画面,人物的速度
    public int iPlayerSpeed = 15;
    //  二期追击boss
    public GameObject effectBossMove;
    //----层层递进限时挑战
    //时间信息，计算剩余多少秒
    private float fTimeAll = 0;
    /// <summary>
    /// fTimeAll is the whole endless countdown in seconds, fTimePass the time counted while the
    /// player runs, and iTimeRemain the next whole second to display.
    /// </summary>
    private float fTimePass = 0;
    private int iTimeRemain = 0;
    //当前是否无敌
    [HideInInspector]
    public bool bIndestructible = false;
    //是否已经超时
    private bool bTimeOut = false;
    /// <summary>
    /// When set before Start, the boss is shown in its entrance animation at once, with no cutscene
    /// camera.
    /// </summary>
    [HideInInspector]
    public bool bShowInStory = false;
    /// <summary>
    /// Set by InterruptSkill on every hit; this class never clears it.
    /// </summary>
    [HideInInspector]
    public bool bInterruptSkill;

    //三个时间段，各个时间段内杀死BOSS的科技会不同
    public int iTimeSection1 = 20;
    public int iTimeSection2 = 60;
    public int iTimeSection3 = 10;

    /// <summary>
    /// Road target written by Refresh_myAimRoad and read by InRoadState and HorizonMove_myAimRoad.
    /// </summary>
    private Enum_PlayerCurrentRoad myAimRoad;

    //---------静态，全局
    private static bool bPause = false;

    /// <summary>
    /// Hides the trail and effects, then picks the cameras. It reads the static ins, so UniqueBoss
    /// must already have run.
    /// </summary>
    protected void Start()
    {
        if (ins.effectBossMove != null)
        {
            ins.EffectBossMove(false);//关闭超越boss的动态线
        }

        //多个effect
        for(int i = 0; i < bossEffects.Count; i++)
        {
            bossEffects[i].SetActive(false);
        }

        // A component whose name matches none of the three is ignored; a later one with a matching
        // name replaces an earlier one.
        BossCamera[] cams = transform.GetComponents<BossCamera>();
        for(int i = 0; i < cams.Length; i++)
        {
            BossCamera temp = cams[i];
            if (temp.cameraName == "bossShow")
            {
                bossShow = temp;
            }
            else if (temp.cameraName == "bossDead")
            {
                bossDead = temp;
            }
            else if (temp.cameraName == "bossUltimate")
            {
                bossUltimate = temp;
            }
        }
        if (bShowInStory)
        {
            bossObject.SetActive(true);
            ChangeAnimator(Enum_BossAnimatorState.bossShow);
        }
    }

    private void Update()
    {
    }

    public bool IsActive()
    {
        return bActive;
    }

    //设置这个是唯一的Boss
    public void UniqueBoss()
    {
        ins = this;
    }
    /// <summary>
    /// Clears the static state so the next boss starts with no instance, unpaused, and a zero frame
    /// counter.
    /// </summary>
    private void OnDestroy()
    {
        ins = null;
        bPause = false;
        g_nFrameCount = 0;
    }

    /// <summary>
    /// Same reset as OnDestroy, run on the despawn message.
    /// </summary>
    private void OnDespawned()
    {
        ins = null;
        bPause = false;
        g_nFrameCount = 0;
    }

    //新手引导boss被销毁
    public void DetachIns()
    {
        ins = null;
    }

    //执行技能，返回是否执行动作，由于冷却时间的关系，也许跳过了此次技能释放
    public virtual bool CastSkill(Enum_BossSkillType skillType,int nDifficulty)
    {
        BossSkill[] skills = GetSkillsByType(skillType);
        if(skills.Length == 0)
        {
            return false;
        }
        //根据难度选择对应的技能
        ArrayList chosenSkillIndex = new ArrayList();
        // Example: difficulties [1,2,1] with nDifficulty 1 give candidates 0 and 2; one is picked
        // at random, and if it is cooling down the call returns false without trying the other.
        for(int i = 0; i < skills.Length; i++)
        {
            if (skills[i].nDifficulty == nDifficulty)
            {
                chosenSkillIndex.Add(i);
            }
        }
        if(chosenSkillIndex.Count == 0)
        {
            return false;
        }
        //在其中随机挑选一个
        int index = UnityEngine.Random.Range(0, chosenSkillIndex.Count);
        int chosenIndex = (int)chosenSkillIndex[index];


        // The type and index are stored only when a skill really starts, so a skipped cast keeps
        // the previous pair for SkillEnd and InterruptSkill.
        if (!skills[chosenIndex].IsInCoolDown())
        {
            eCurSkillType = skillType;
            nSkillIndex = chosenIndex;
            skills[chosenIndex].CastSkill();
            return true;
        }
        return false;
    }
    //改变动画
    public virtual void ChangeAnimator(Enum_BossAnimatorState eState)
    {
    }

    public virtual void ChangeAnimator_DoAttack(int iState)
    {
    }

    public int GetAnimatorState()
    {
        return animatorManager.GetAnimatorID();
    }

    public virtual void BeijiEnd()
    {
    }

    //技能动作结束
    public void SkillEnd()
    {
        BossSkill[] skills = GetSkillsByType(eCurSkillType);
        skills[nSkillIndex].AttackEnd();
    }

    //说明这一帧可以造成伤害
    public void HurtPoint()
    {
        BossSkill[] skills = GetSkillsByType(eCurSkillType);
        skills[nSkillIndex].HurtPoint();
    }

    public virtual void MeleeAttack(int iMelee)
    {
        MeleeAttackManager.DoAttack(iMelee);
    }

    public virtual void DestroyCars() { }

    /// <summary>
    /// Starts the encounter; ignored when already active or dead. In endless mode the player view
    /// also enters boss fighting.
    /// </summary>
    public void ActiveBoss()
    {
        if (bActive)
        {
            Debug.Log("!!!警告，两次进入Boss的激活");
            return;
        }
        if (bDead)
        {
            return;
        }
        BeginBossShow();

        if (ConstValue.isEndless)
        {
            PlayerManager.ins.playerView.EnterBossFighting();
        }
    }


    /// <summary>
    /// Starts the shared camera at the main camera's position toward the boss and sets EndBossShow
    /// as its end. The game is paused for the show, and Resume then unpauses the boss animator so
    /// the entrance can play.
    /// </summary>
    public virtual void BeginBossShow()
    {
        bossShow.cameraObject = GameMainBLL.instance.bossCamera;
        bossShow.cameraObject.SetActive(true);
        bossShow.InitialPos(GameMainBLL.instance.mainCamera.transform.position, PlayerManager.ins.GetCameraAim());
        bossShow.InitialAim(transform.position, transform.rotation);
        bossShow.end = new BossCamera.EndBossShow(EndBossShow);
        bossShow.ActiveCamera();

        bossObject.SetActive(true);

        //显示多个特效物件
        for(int i=0;i< bossEffects.Count; i++)
        {
            bossEffects[i].SetActive(true);
        }

        ChangeAnimator(Enum_BossAnimatorState.bossShow);
        Resume();
        // PauseGame_ForShow and ResumeGame_ForShow are paired by Enum_PauseTypeForShow.BossShow
        // across the entrance, death and ultimate cutscenes.
        PlayerManager.ins.PauseGame_ForShow(Enum_PauseTypeForShow.BossShow);

        //这句要放在摄像机开始运作之后
        GameMainBLL.instance.uiRootBLL.LoadBossName(transform.GetComponent<ItemNode>().enemyType);
    }

    /// <summary>
    /// End of the entrance camera: returns the shared camera, locks the player to iPlayerSpeed,
    /// lifts the show pause and starts fighting.
    /// </summary>
    public virtual void EndBossShow()
    {
        bossShow.cameraObject.SetActive(false);
        bossShow.cameraObject = null;
        bossShow.end = null;
        PlayerManager.ins.SetNormalSpeedAndLock(iPlayerSpeed);
        PlayerManager.ins.ResumeGame_ForShow(Enum_PauseTypeForShow.BossShow);
        InitialBossFighting();
    }


    /// <summary>
    /// Same camera setup as the entrance, but it ends in EndBossDead and plays the dead state.
    /// </summary>
    public void BeginBossDead()
    {
        bossDead.cameraObject = GameMainBLL.instance.bossCamera;
        bossDead.cameraObject.SetActive(true);
        bossDead.InitialPos(GameMainBLL.instance.mainCamera.transform.position, PlayerManager.ins.GetCameraAim());
        bossDead.InitialAim(transform.position, transform.rotation);
        bossDead.end = new BossCamera.EndBossShow(EndBossDead);
        bossDead.ActiveCamera();

        ChangeAnimator(Enum_BossAnimatorState.dead);

        PlayerManager.ins.PauseGame_ForShow(Enum_PauseTypeForShow.BossShow);
    }

    /// <summary>
    /// In endless mode the run continues: the boss is reset and sent back through
    /// ObjectManager.Destroy to the item pool. Otherwise ShowWin(3.0f) is called and the clear
    /// banner is loaded.
    /// </summary>
    public void EndBossDead()
    {
        bossDead.cameraObject.SetActive(false);
        bossDead.cameraObject = null;
        bossDead.end = null;
        if (ConstValue.isEndless)
        {
            RoadManager.ins.EndlessModelKillBoss();
            PlayerManager.ins.ResumeGame_ForShow(Enum_PauseTypeForShow.BossShow);

            bActive = false;
            PlayerManager.ins.playerView.QuitBossFighting();
            PlayerManager.ins.attrSectionSumDis = 0;
            // ResetBoss runs before the pool call, so a reused boss comes back with full life and
            // bDead cleared.
            ResetBoss();
            ObjectManager.Destroy(ItemManager.strPoolName, this.transform, null);
        }
        else
        {
            //游戏胜利的动作在这里发起
            PlayerManager.ins.ResumeGame_ForShow(Enum_PauseTypeForShow.BossShow);
            PlayerManager.ins.ShowWin(3.0f);

            bActive = false;
            //结束游戏，调出弹幕
            StartCoroutine(LoadTongGuanTanMu());
        }
    }


    //boss要发大招了
    public void BeginBossUltimate()
    {

        // Reached through the OnHorizontalArrive set in ReadyForUltimate; the callback is cleared
        // first so a later arrival does not start it again. TimeCounter is given 0.5 with the
        // player's ActionAfterDead_noWave, and the ultimate clip plays while the game is paused.
        OnHorizontalArrive = null;
        bossUltimate.cameraObject = GameMainBLL.instance.bossCamera;
        bossUltimate.cameraObject.SetActive(true);
        bossUltimate.InitialPos(GameMainBLL.instance.mainCamera.transform.position, PlayerManager.ins.GetCameraAim());
        bossUltimate.InitialAim(transform.position, transform.rotation);
        bossUltimate.end = new BossCamera.EndBossShow(EndBossUltimate);
        bossUltimate.ActiveCamera();

        TimeCounter.AddTimeData(0.5f, new TimeData.TimeOut(PlayerManager.ins.ActionAfterDead_noWave));
        animatorManager.bossAnimator.Play("ultimate");

        PlayerManager.ins.PauseGame_ForShow(Enum_PauseTypeForShow.BossShow);
    }

    //大招完毕，至少要和动画完美契合
    public void EndBossUltimate()
    {
        // End of the ultimate camera: the player is broken apart and killed, the camera is
        // returned, the AI leaves ultimate, the pause lifts and the boss goes back to idle.
        PlayerManager.ins.DecomposeRole();
        PlayerManager.ins.DoDead();
        bossUltimate.cameraObject.SetActive(false);
        bossUltimate.cameraObject = null;
        bossUltimate.end = null;
        myAI.EndUltimate();
        PlayerManager.ins.ResumeGame_ForShow(Enum_PauseTypeForShow.BossShow);
        animatorManager.bossAnimator.Play("idle");
    }

    /// <summary>
    /// Restores full life and the blood bar, clears both flags, and moves the boss 1000 units down
    /// its own up axis.
    /// </summary>
    private void ResetBoss()
    {
        bActive = false;
        bDead = false;
        fBossLife = fBossMaxLife;
        GameMainBLL.instance.uiRootBLL.SetBossBlood(fBossLife, fBossMaxLife);
        transform.Translate(Vector3.up * -1000);
    }

    //加载弹幕
    private IEnumerator LoadTongGuanTanMu()
    {
        // Waits one frame, then loads the clear banner at GameMainBLL's origin.
        yield return 1;

        string danMuName = "TanMu_TongGuan";
        Vector3 localPosition = Vector3.zero;
        EffectManager.LoadEffect(danMuName, GameMainBLL.instance.transform, localPosition, Quaternion.identity);

        yield return null;
    }


    //由出场动画结束时调用
    public void InitialBossFighting()
    {
        // The boss starts at its current distance from the player's middle position and heads for
        // fMaxBossDis at speed 5, centred, with the player's lateral range. Invoke finds ActiveAI
        // by its name, so renaming that method stops the AI from starting.
        bActive = true;
        moveData.fMaxDistance = fMaxBossDis;
        moveData.fMidDistance = 15;
        moveData.fDis_Z = (transform.position - PlayerManager.ins.posRoleInMiddle).magnitude;
        moveData.fSpeed_Z = 5;
        moveData.eDisStateAim = Enum_BossDisState.maxDis;
        moveData.vecHeroForward = PlayerManager.ins.transform.forward;

        moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
        moveData.moveHorizon.fSpeedH = 10;
        moveData.moveHorizon.fMaxDis = PlayerManager.ins.moveHorizon.fMaxDis;
        moveData.moveHorizon.fCurPos = 0;
        moveData.moveHorizon.fCurAim = 0;

        //主角已处于奔跑状态
        ChangeAnimator(Enum_BossAnimatorState.idle);
        Invoke("ActiveAI", fTime_ActiveAi);
    }

    /// <summary>
    /// Ignored while immune or after the player has died. Every hit clears both arrive callbacks
    /// and interrupts the skill before damage. Example: life 10 and damage 10 leave 0, below 0.001,
    /// so BossDead; damage 9.5 leaves 0.5, so BossHurt.
    /// </summary>
    public void SufferHit(float fDamage)
    {
        if (bIndestructible)
        {
            return;
        }
        if (PlayerManager.ins.dead)
        {
            return;
        }
        OnHorizontalArrive = null;
        OnVerticalArrive = null;

        InterruptSkill();

        fBossLife -= fDamage;
        if (fBossLife < 0.001)
        {
            BossDead();
        }
        else
        {
            BossHurt();
        }
    }

    /// <summary>
    /// Stops the fight counter, hides the blood bar, records the kill section and clears the timer
    /// in endless mode, starts the death camera, counts the kill and stops the AI.
    /// </summary>
    public virtual void BossDead()
    {
        GameMainBLL.instance.StopFightBossCounter();
        GameMainBLL.instance.uiRootBLL.ShowHideBossBlood(false);
        ChangeAnimator(Enum_BossAnimatorState.dead);
        animatorManager.bossAnimator.Play("dead");//动画同时也要写？谁的为准？

        if (ConstValue.isEndless)
        {
            // iTimeRemain is one below the last shown second, so the section recorded is that of
            // the next second that would have shown.
            GodBLL.curEndlessData.lstSectionKillBoss.Add(GetTimeSection(iTimeRemain));

            Draw_RemainTime(0);
        }

        if (ins.effectBossMove != null)
        {
            ins.EffectBossMove(false);//关闭超越boss的动态线
        }
        BeginBossDead();
        PlayerManager.ins.playerCount.KillEnemy(GetComponent<ItemNode>(),false);
        bDead = true;
        myAI.SetActive(false);
    }

    public virtual void BossHurt()
    {
        ChangeAnimator(Enum_BossAnimatorState.attacked);
        animatorManager.bossAnimator.Play("attacked");//动画也要写。谁的为准
        GameMainBLL.instance.uiRootBLL.SetBossBlood(fBossLife, fBossMaxLife);
    }

    //由子类装载
    public virtual void LoadEffect_chuchang()
    {

    }

    /// <summary>
    /// The int is cast to Enum_SoundEffect, so it must be a value of that enum.
    /// </summary>
    public virtual void LoadBossSound(int iSound)
    {
        SoundManager.PlayerSoundEffect((Enum_SoundEffect)iSound);
    }

    /// <summary>
    /// The skill is reached only when the AI is active and not idle, which this code treats as a
    /// skill running.
    /// </summary>
    public void InterruptSkill()
    {
        bInterruptSkill = true;
        if (myAI.IsActive() && !myAI.bIdle)
        {
            BossSkill[] skills = GetSkillsByType(eCurSkillType);
            skills[nSkillIndex].InterruptSkill();
        }
    }

    /// <summary>
    /// Maps each group to its inspector array; any other value logs and returns null.
    /// </summary>
    public BossSkill[] GetSkillsByType(Enum_BossSkillType skillType)
    {
        switch (skillType)
        {
            case Enum_BossSkillType.farSkill_mayStrike:
                return fsSkills;
           case Enum_BossSkillType.farSkill_normal:
                return fnSkills;
            case Enum_BossSkillType.meleeSkill_mayStrike:
                return msSkills;
            case Enum_BossSkillType.meleeSkill_normal:
                return mnSkills;
            default:
                Debug.Log("不存在的boss技能类型分类");
                return null;
        }
    }

    /// <summary>
    /// Static version on ins.moveData; fightDis and unknown states both mean distance 0.
    /// </summary>
    public static float GetDisAim(Enum_BossDisState disState)
    {
        switch (disState)
        {
            case Enum_BossDisState.maxDis:
                return ins.moveData.fMaxDistance;
            case Enum_BossDisState.midDis:
                return ins.moveData.fMidDistance;
            case Enum_BossDisState.fightDis:
                return 0;
            default:
                return 0;
        }
    }

    /// <summary>
    /// True when fDis_Z lies within 0.001 of the target. Example: with target 30, a value of
    /// 29.9995 is in state and 29.99 is not.
    /// </summary>
    public bool InDisState(Enum_BossDisState disState)
    {
        float fAim = GetDisAim(disState);
        if (fAim > moveData.fDis_Z + 0.001)
        {
            return false;
        }
        if (fAim < moveData.fDis_Z - 0.001)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets only the aim, with no movement. leftPlayer and rightPlayer step one road from the
    /// player with -- and ++, so Left must be the lowest value and Right the highest in the road
    /// enum; at an edge the aim stays on the player's road.
    /// </summary>
    public void Refresh_myAimRoad(Enum_BossHorizonState roadState)
    {
        Enum_PlayerCurrentRoad playerRoad = PlayerManager.ins.playerCurrentRoad;

        switch (roadState)
        {
            case Enum_BossHorizonState.followPlayer:
                myAimRoad = playerRoad;
                break;
            case Enum_BossHorizonState.leftPlayer:
                myAimRoad = playerRoad;
                //此时专注于计算myAimRoad，而不计算boss去哪条路，所以boss会卡在边界
                if (myAimRoad != Enum_PlayerCurrentRoad.Left)
                {
                    myAimRoad--;
                }
                break;
            case Enum_BossHorizonState.rightPlayer:
                myAimRoad = playerRoad;
                if (myAimRoad != Enum_PlayerCurrentRoad.Right)
                {
                    myAimRoad++;
                }
                break;
            case Enum_BossHorizonState.midRoad:
                myAimRoad = Enum_PlayerCurrentRoad.Middle;
                break;
            case Enum_BossHorizonState.leftRoad:
                myAimRoad = Enum_PlayerCurrentRoad.Left;
                break;
            case Enum_BossHorizonState.rightRoad:
                myAimRoad = Enum_PlayerCurrentRoad.Right;
                break;
            default:
                Debug.Log("XX_XX");
                break;
        }
    }

    /// <summary>
    /// The sign of fCurPos encodes the road: positive is Left, negative Right, and within 0.001 of
    /// zero Middle. True only when not moving and the side matches; for example, fCurPos 3 with aim
    /// Left is true even short of fMaxDis.
    /// </summary>
    public bool InRoadState()
    {
        if (moveData.moveHorizon.eMoveState != Enum_HorizonMoveState.NoMove)
        {
            return false;
        }
        if (Mathf.Abs(moveData.moveHorizon.fCurPos) < 0.001 && myAimRoad == Enum_PlayerCurrentRoad.Middle)
        {
            return true;
        }

        if (moveData.moveHorizon.fCurPos > 0 && myAimRoad == Enum_PlayerCurrentRoad.Left)
        {
            return true;
        }

        if (moveData.moveHorizon.fCurPos < 0 && myAimRoad == Enum_PlayerCurrentRoad.Right)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Left aims at +fMaxDis with LeftMoving (fCurPos grows), Right at -fMaxDis with RightMoving.
    /// For Middle the sign of fCurPos picks the direction; at exactly 0 it picks RightMoving, which
    /// overshoots 0 on the next update, snaps back and arrives.
    /// </summary>
    public void HorizonMove_myAimRoad(float fMoveSpeed)
    {
        moveData.moveHorizon.fSpeedH = fMoveSpeed;

        switch (myAimRoad)
        {
            case Enum_PlayerCurrentRoad.Left:
                moveData.moveHorizon.fCurAim = moveData.moveHorizon.fMaxDis;
                moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.LeftMoving;
                break;
            case Enum_PlayerCurrentRoad.Middle:
                moveData.moveHorizon.fCurAim = 0;
                if (moveData.moveHorizon.fCurPos < 0)
                {
                    moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.LeftMoving;
                }
                else
                {
                    moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.RightMoving;
                }
                break;
            case Enum_PlayerCurrentRoad.Right:
                moveData.moveHorizon.fCurAim = -moveData.moveHorizon.fMaxDis;
                moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.RightMoving;
                break;
            default:
                Debug.Log("X_X_X_");
                break;
        }
    }
    //自己传参数，而不是全靠moveData
    public void VerticalMove(float fMoveSpeed,Enum_BossDisState eDisState)
    {
        // Only stores the speed and target; UpdateBossPosition moves fDis_Z toward it on later
        // calls.
        moveData.fSpeed_Z = fMoveSpeed;
        moveData.eDisStateAim = eDisState;
    }

    /// <summary>
    /// Does nothing without a boss or animator; otherwise it pauses the animator and the running
    /// skill.
    /// </summary>
    public static void Pause()
    {
        if(ins == null || ins.animatorManager == null)
        {
            return;
        }
        bPause = true;
        ins.animatorManager.Pause();

        if (ins.myAI.IsActive() && !ins.myAI.bIdle)
        {
            BossSkill[] skills = ins.GetSkillsByType(ins.eCurSkillType);
            skills[ins.nSkillIndex].PauseSkill();
        }
    }

    public static void Resume()
    {
        // Undoes only a Pause that took effect: without one, bPause is false and nothing happens.
        if (ins == null || ins.animatorManager == null || !bPause)
        {
            return;
        }
        bPause = false;
        ins.animatorManager.Resume();

        if (ins.myAI.IsActive() && !ins.myAI.bIdle)
        {
            BossSkill[] skills = ins.GetSkillsByType(ins.eCurSkillType);
            skills[ins.nSkillIndex].ResumeSkill();
        }
    }

    public static bool AliveAndActive()
    {
        if (ins == null || ins.animatorManager==null || ins.bDead || !ins.bActive)
        {
            return false;
        }
        return true;
    }



    /// <summary>
    /// Distance moves toward its aim by fSpeed_Z times deltaTime and snaps on overshoot, firing
    /// OnVerticalArrive. Example: aim 30, fDis_Z 29, speed 5, deltaTime 0.25 give 30.25, so it
    /// snaps to 30 and fires. Within 0.001 neither branch runs and no callback fires.
    /// </summary>
    protected void UpdateBossPosition()
    {
        if (bDead)
        {
            return;
        }

        if(ConstValue.isEndless && bActive && myAI.IsActive())
        {
            UpdateBossTimer();
        }
        
        float fAim = GetDisAim();

        if (fAim > moveData.fDis_Z + 0.001)//如果真实距离小于预计距离
        {
            //boss会变小
            moveData.fDis_Z += moveData.fSpeed_Z * Time.deltaTime;
            if(moveData.fDis_Z > fAim)
            {
                moveData.fDis_Z = fAim;
                if (OnVerticalArrive != null)
                {
                    OnVerticalArrive();
                }
            }
        }
        else if(fAim < moveData.fDis_Z - 0.001) 
        {
            //boss会变大
            moveData.fDis_Z -= moveData.fSpeed_Z * Time.deltaTime;
            if (moveData.fDis_Z < fAim)
            {
                moveData.fDis_Z = fAim;
                if (OnVerticalArrive != null)
                {
                    OnVerticalArrive();
                }
            }
        }
        // The centre is fDis_Z ahead of the player's middle position along the forward captured
        // when fighting began.
        moveData.posBossInMiddle = PlayerManager.ins.posRoleInMiddle + moveData.fDis_Z * moveData.vecHeroForward;
        //横向，专注条件
        if (moveData.moveHorizon.eMoveState == Enum_HorizonMoveState.LeftMoving)
        {
            // The lateral step uses smoothDeltaTime. The state becomes NoMove after
            // OnHorizontalArrive runs, so a move started inside that callback is reset to NoMove.
            moveData.moveHorizon.fCurPos += moveData.moveHorizon.fSpeedH * Time.smoothDeltaTime;
            if (moveData.moveHorizon.fCurPos > moveData.moveHorizon.fCurAim)
            {
                moveData.moveHorizon.fCurPos = moveData.moveHorizon.fCurAim;
                if (OnHorizontalArrive != null)
                {
                    OnHorizontalArrive();
                }
                moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
            }
        }
        else if (moveData.moveHorizon.eMoveState == Enum_HorizonMoveState.RightMoving)
        {
            moveData.moveHorizon.fCurPos -= moveData.moveHorizon.fSpeedH * Time.smoothDeltaTime;
            if (moveData.moveHorizon.fCurPos < moveData.moveHorizon.fCurAim)
            {
                moveData.moveHorizon.fCurPos = moveData.moveHorizon.fCurAim;
                if (OnHorizontalArrive != null)
                {
                    OnHorizontalArrive();
                }
                moveData.moveHorizon.eMoveState = Enum_HorizonMoveState.NoMove;
            }
        }

        // Height rises 0.01 per unit beyond 7: at fDis_Z 30, y is 0.23; at 7 or closer it is 0.
        if(moveData.fDis_Z <= 7)
        {
            moveData.posBossInMiddle.y = 0;
        }
        else
        {
            moveData.posBossInMiddle.y = (moveData.fDis_Z - 7) * 0.01f;
        }
        transform.position = moveData.posBossInMiddle;
        // Translate works in local space by default, so a positive fCurPos moves the boss to its
        // own left.
        transform.Translate(Vector3.left * moveData.moveHorizon.fCurPos);
    }

    /// <summary>
    /// Same mapping as the static GetDisAim, but on this boss's own moveData rather than on ins.
    /// </summary>
    private float GetDisAim()
    {
        switch (moveData.eDisStateAim)
        {
            case Enum_BossDisState.maxDis:
                return moveData.fMaxDistance;
            case Enum_BossDisState.midDis:
                return moveData.fMidDistance;
            case Enum_BossDisState.fightDis:
                return 0;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Same sign convention as InRoadState, read from the current lateral position.
    /// </summary>
    public Enum_PlayerCurrentRoad GetBossRoad()
    {
        if(Mathf.Abs(moveData.moveHorizon.fCurPos) < 0.001)
        {
            return Enum_PlayerCurrentRoad.Middle;
        }
        else if(moveData.moveHorizon.fCurPos > 0)
        {
            return Enum_PlayerCurrentRoad.Left;
        }
        else
        {
            return Enum_PlayerCurrentRoad.Right;
        }
    }

    /// <summary>
    /// Starts the fight counter and blood bar, and arms the endless countdown before enabling the
    /// AI, so the first timer update sees fresh values.
    /// </summary>
    public void ActiveAI()
    {
        //boss活动开始，倒计时开始
        GameMainBLL.instance.StartFightBossCounter();
        GameMainBLL.instance.uiRootBLL.ShowHideBossBlood(true);
        if (ConstValue.isEndless)
        {
            InitBoss_ForEndless();
        }

        myAI.SetActive(true);
    }

    /// <summary>
    /// Example with defaults: 20+60+10 = 90, so 90 is shown, fTimeAll becomes 90, fTimePass 0 and
    /// iTimeRemain 89.
    /// </summary>
    public void InitBoss_ForEndless()
    {
        bIndestructible = false;
        bTimeOut = false;
        iTimeRemain = iTimeSection1 + iTimeSection2 + iTimeSection3;
        fTimeAll = iTimeRemain;
        fTimePass = 0;
        Draw_RemainTime(iTimeRemain);
        iTimeRemain -= 1;
    }


    /// <summary>
    /// Counts only while the player is alive and running. Each time fTimePass + iTimeRemain exceeds
    /// fTimeAll one more second has passed: with 90 and 89, once fTimePass passes 1 it shows 89 and
    /// drops to 88. After 0 is shown it sets bTimeOut, which stops counting, and readies the AI's
    /// ultimate.
    /// </summary>
    private void UpdateBossTimer()
    {
        if(PlayerManager.ins.dead || bTimeOut)
        {
            return;
        }

        if(PlayerManager.ins.fRunSpeed_Cur <= 0.00001f)
        {
            return;
        }

        fTimePass += Time.deltaTime;
        if(fTimePass + iTimeRemain > fTimeAll)
        {
            if(iTimeRemain > 0)
            {
                Draw_RemainTime(iTimeRemain);
                iTimeRemain -= 1;
            }
            else
            {
                Draw_RemainTime(iTimeRemain);
                bTimeOut = true;
                myAI.ReadyForUltimate();
            }
        }
    }

    /// <summary>
    /// Shows or hides the trail by setting the start colour of its child "Particle System" to
    /// opaque or fully transparent white, leaving the object active.
    /// </summary>
    public  void EffectBossMove(bool bShow)
    {
        if (effectBossMove != null)
        {
            if (bShow)
            {
                effectBossMove.transform.FindChild("Particle System").GetComponent<ParticleSystem>().startColor = Color.white;
            }
            else
            {
                effectBossMove.transform.FindChild("Particle System").GetComponent<ParticleSystem>().startColor = new Color(1,1,1, 0);
            }
        }
    }

    //error：NullReferenceException: Object reference not set to an instance of an object，uiRootBLL似乎在boss初始化后没有装载
    private void Draw_RemainTime(int iTimeRemain__)
    {
        // Skips the display when GameMainBLL or its uiRootBLL is not there, and sends the value
        // together with its section.
        if(GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
        {
            GameMainBLL.instance.uiRootBLL.BossTimeRemain_delegate(iTimeRemain__, GetTimeSection(iTimeRemain__));
        }
    }

    /// <summary>
    /// Example with defaults 20/60/10: 10 or less is Third, 11 to 70 Second, above 70 First.
    /// iTimeSection1 is not read here and only adds to the total in InitBoss_ForEndless.
    /// </summary>
    private Enum_BossTimeSection GetTimeSection(int iTimeRemain__)
    {
        if (iTimeRemain__ <= iTimeSection3)
        {
            return Enum_BossTimeSection.Third;
        }
        else if(iTimeRemain__<=iTimeSection3+iTimeSection2)
        {
            return Enum_BossTimeSection.Second;
        }
        else 
        {
            return Enum_BossTimeSection.First;
        }
    }


    //子类分别实现
    public virtual void LoadEffect_Ultimate()
    {

    }

    public virtual void LoadText_Ultimate()
    { 

    }
    //层层递进_大招蓄力
    public void ReadyForUltimate()
    {
        // Makes the boss immune and moves it to the middle road at speed 10; arrival runs
        // BeginBossUltimate. From fCurPos 0 the RightMoving step overshoots at once, so it arrives
        // on the next position update.
        bIndestructible = true;
  
        Refresh_myAimRoad(Enum_BossHorizonState.midRoad);
        OnHorizontalArrive = BeginBossUltimate;
        HorizonMove_myAimRoad(10);
    }
}
