/*
 * Drives the in-game HUD from a UI-root MonoBehaviour. InitStart_UI sets up the panels for the
 * current ConstValue.attrStageMode. Updata_GameTime_Curr turns elapsed time from Times_CS into
 * either a rising stage clock or a falling endless or gesture countdown, and that countdown feeds
 * the per-second countdown label. Buff icons share a five-slot occupancy array and the
 * transformBuff list: InitStart_UI allocates them, BeginBuff claims a slot, and ResetBoolBuff,
 * DelBoolBuff or ClearBuffs release it. The QTE methods forward to the QTEViewBLL that
 * QTE_LoadView creates under objCenter. Time offsets added through Add_Low_TimeGame_Curr
 * accumulate in Times_CS and are applied on every later time update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;

/// <summary>
/// Almost every field is an Inspector reference to a HUD object. Many methods assume these
/// references are set and do not check them for null.
/// </summary>
public class GameUIRootBLL : MonoBehaviour
{
    public UILabel label_temp_time;
    public GameMainBLL gameRoot;

    public GameObject objParent;
    public GameObject objParentDanMu;
    public UISprite spriteFill_BiaoJi;
    public GameObject objKuang_BiaoJi;
    int objKuang_BiaoJi_wight;

    public GameObject objAngryParent;

    public GameObject objKeyNengLiang;
    public UILabel labelNengLiangNum;

    public GameObject objParentLeft_offset;
    public GameUIRootBLL uiRoot;

    /// <summary>
    /// The item consumed by ClickSkillAdd. One unit of it fills the anger gauge to
    /// PlayerManager.iMaxAnger.
    /// </summary>
    Enum_ItemID itemType_Anger = Enum_ItemID.Skill;


    public GameObject objEffectAngery;
    public GameObject objEffectAngery2;

    public GameObject objSkillParent;
    public UILabel labelSkillNum;
    public GameObject objKeyJiNeng;

    public GameObject objLT;
    public GameObject objRT;
    public GameObject objLeft;
    public GameObject objLB;
    public GameObject objHB;
    public GameObject objRight;
    public GameObject objCenter;
    public GameObject objTop;
    public GameObject objBossNameParent;

    public GameObject objJinDuTiao;
    /// <summary>
    /// Only UpdateRunUI reads this flag. While it is false, the fill of spriteFill_BiaoJi is left
    /// untouched.
    /// </summary>
    public bool isMayActive; //仅仅为了避免调用处多次调用激活不停问题

    /// <summary>
    /// Holds the buff icons created by InitBuffPrefab in the order they were made. ResetBoolBuff,
    /// DelBoolBuff and ClearBuffs remove entries from it by matching BuffUI.buffName.
    /// </summary>
    List<Transform> transformBuff = new List<Transform>();
    public GameObject objParentBuff;
    public GameObject objCopyedBuff;
    /// <summary>
    /// During BeginBuff this holds -1 until a free slot is found, and that -1 means every slot is
    /// taken. InitBuffPrefab then reads it as the slot for the new icon.
    /// </summary>
    int indexBuffOrder = 0;  //因为buff是以循环位置播放，为了多个buff同时进行判断预设位置
    /// <summary>
    /// Stays null until InitStart_UI allocates five entries, so the buff methods need that call to
    /// have run first. A true entry means that slot index belongs to a live icon.
    /// </summary>
    bool[] fBuffTimes;       //记录buff预设位置

    StringBuilder strBuff = new StringBuilder();

    public GameObject objEffect_JiFen_time;
    public GameObject obj_JiaBei_win;


    /// <summary>
    /// 无尽模式倒计时和关卡模式倒计时
    /// </summary>
    public GameObject objDaoJiShi;

    public UISprite[] spriteStar;
    public UILabel[] labelStar;
    public UILabel label_LuCheng;
    public UILabel label_DaoJiShi;

    public float fPos_biaoshi = 0F;
    public float fPos_biaoshi_fill;

    public UILabel[] label_daoju_right; //右侧道具数量
    public GameObject obj_ZheDang;  //右侧道具浮土  遮罩
    public BoxCollider box_Daoju_1;

    [HideInInspector]
    public StageStar_Node stageStar_Node;   //星星条件参数



    public UILabel label_time;
    /// <summary>
    /// TempClick cycles this counter upward and wraps it back to 1 when it reaches nnMax, so with
    /// 13 it takes the values 1 to 12.
    /// </summary>
    int nn = 1;
    int nnMax = 13;


    public float fTimeGame_stage;   //关卡模式当前时间
    public float fTimeGame_endless; //无尽模式当前时间
    /// <summary>
    /// The last whole second passed to action_OnTimeChange. Holding it means the event fires once
    /// per second, not on every update.
    /// </summary>
    int iPrevTime;
    


    /// <summary>
    /// boss倒数计时
    /// </summary>
    public UILabel labelEndlessCountDown;
    public GameObject objEndlessCountDown;
    public TweenScale tweenEndlessCountDown;
    /// <summary>
    /// The whole second currently shown on the endless countdown label. CountDown_CheckState
    /// compares the truncated time against it to decide when to pulse again.
    /// </summary>
    int iTweenPrevSecond;
    
    /// <summary>
    /// QTE显示及对应的操作处理
    /// </summary>
    
    QTEViewBLL scriptQteView;
    #region  冲刺
    public GameObject objChongCi;
    public ChongCi_CS chongCi_CS;
    /// <summary>
    /// Copied into BuffUI.iChongCi for ChargeRunning buff icons by InitBuffPrefab.
    /// </summary>
    public int iType_chongci = 500;
    #endregion

    #region  Label动画  为了让判定有帅气的效果
    public UILabel[] arrLabels;
    public float time_1;     //动画过渡时间
    public float time_2;     //动画维持时间
    #endregion

    public GameObject objQTE_BiaoJi;
    public HandDraw theHandDraw;

    #region  能量条显示
    private GameObject obj_UI_nengliangtiao2;
    #endregion


    #region 血条显示

    public GameObject objBossBlood;
    public UISprite spriteBossBlood;   //Direction_UpDown为上下对称显示，Fill属性
    #endregion


    bool isQTE_view = false;//QTE状态为暂停时，判断是不是QTE暂停，以便切换程序状态为激活时取消QTE暂停状态


    #region  关卡模式刷新关数
    public GameObject objnum_Stages;
    public GameObject obj_Stages_zuiqiangdanao;
    public GameObject objTeach;
    public UILabel label_Stage;
    #endregion
    #region     守护
    public UILabel label_num_shouhu;
    public GameObject obj_shouhu;
    [HideInInspector]
    public int iNum_temp_shouhu;
    #endregion
    [HideInInspector]
    public int iNum_Auto_ChargeRunning;
    [HideInInspector]
    public int iNum_SkillCount = 1;

    [HideInInspector]
    public int iNum_SkillCountCur = 1;
    #region  欢乐无尽
    public GameObject obj_UI_HuanLe;
    public GameObject obj_BeiShu_HuanLe;
    public UILabel label_Time_HuanLe;
    public UILabel label_Point_HuanLe;
    public UILabel label_BeiShu_HuanLe;
    public UILabel label_LuCheng_HuanLe;
    public TweenScale ts_beishu;
    [HideInInspector]
    public float fTime_HuanLe;
    [HideInInspector]
    public int iLuCheng_HuanLe;

    [HideInInspector]
    public int iNum_AutoJiLuYi = 1;
    [HideInInspector]
    Encryption_float fPoint_HuanLe = new Encryption_float();
    [HideInInspector]
    Encryption_float fBeiShu_HuanLe = new Encryption_float(1f);

    /// <summary>
    /// The multiplier last animated. It starts at 0, so the first SetShouHide_HuanLe(true) with the
    /// initial multiplier of 1 differs from it and plays the scale tween once.
    /// </summary>
    float fBeiShu_old;
    #endregion

    [HideInInspector]
    public int[,] sign_BiaoJi_Node_ToAccount;


    #region  关卡模式  关卡倒计时
    public UILabel label_time_daojishi;
    /// <summary>
    /// The stage countdown length in seconds. SetShow_Time_DaoJiShi loads it from the stage data,
    /// and Set_StageDaoJiShi_Read can overwrite it.
    /// </summary>
    float fTimeGame_stage_daojishi_read;
    /// <summary>
    /// The remaining countdown as drawn. SetShow_Time_DaoJiShi compares it with 10 on revive, and
    /// GetScoreTime turns it into points.
    /// </summary>
    float fTimeGame_stage_daojishi_curr_draw;
    /// <summary>
    /// Accumulates Times_CS.timeAdd_Stage across revives taken while fewer than 10 seconds were
    /// left. Any other showing of the countdown resets it to 0.
    /// </summary>
    float fTimeGame_stage_daojishi_fuhuo;
    public GameObject obj_stage_daojishi;

    /// <summary>
    /// SetShow_Time_DaoJiShi clears this flag to false each time it shows the stage countdown.
    /// </summary>
    [HideInInspector]
    public bool is_Zero_DaoJiShi = false;
    #endregion




    #region 背景音乐切换
    /// <summary>
    /// 用于更改背景音乐的持续时间 如要更改背景音乐 时间需延长 防止中途切换背景音乐
    /// </summary>
    private int iTimeToChangeBackMusic = 0;

    /// <summary>
    /// Reset to Back_City whenever the stage countdown is shown outside a revive.
    /// </summary>
    private Enum_SoundBack enumCurrentBackMusic = Enum_SoundBack.Back_City;
    #endregion

    /// <summary>
    /// Disabling the behaviour here means Unity sends it no per-frame callbacks. Its public methods
    /// still run when other code calls them.
    /// </summary>
    void Start()
    {
        this.enabled = false;
    }

    /// <summary>
    /// 根据游戏模式刷新UI
    /// </summary>
    public void InitStart_UI()
    {


        Debug.Log(string.Format("<color=red>Stage mode is {0}</color>", ConstValue.attrStageMode));
        // Clears the shared ConstValue.i_NengLiangDou_Num counter at the start of each run.
        ConstValue.i_NengLiangDou_Num = 0;

        // Star data is looked up only for these four stage modes. TryGetValue leaves
        // stageStar_Node null when the stage index has no entry, and SetShow_Time_DaoJiShi later
        // reads index 12 of that node.
        if (ConstValue.attrStageMode == Enum_StageMode.普通关卡 || ConstValue.attrStageMode == Enum_StageMode.答题模式 || ConstValue.attrStageMode == Enum_StageMode.寻宝模式 || ConstValue.attrStageMode == Enum_StageMode.教学模式)
            GodBLL.publicData.List_JiangLi_Stage.TryGetValue(ConstValue.iStageIndex, out stageStar_Node);


        DanMuUI.InitDanMu();

        ConstValue.isInGame = true;

        // Resets buff bookkeeping so a new run starts with all five slots free. The transforms are
        // only removed from the list here, while ClearBuffs also asks each icon to delete itself.
        indexBuffOrder = 0;
        fBuffTimes = new bool[5];
        for (int i = 0; i < fBuffTimes.Length; i++)
        {
            fBuffTimes[i] = false;
        }
        transformBuff.Clear();

        // Both countdown displays are hidden first, and only the endless branch below turns
        // objDaoJiShi back on.
        label_DaoJiShi.gameObject.SetActive(false);
        objDaoJiShi.SetActive(false);
        if (ConstValue.isEndless || ConstValue.attrStageMode == Enum_StageMode.无尽模式)
        {
            objDaoJiShi.SetActive(true);
            Draw_LuCheng();
            if (objJinDuTiao != null)
            {
                objJinDuTiao.SetActive(false);
            }
            EndlessScore_QTE();

            // Entering endless play removes the KeyRan_GameEndlessStart entry from PlayerPrefs.
            UnityEngine.PlayerPrefs.DeleteKey(Enum_PlayerPrefsKey.KeyRan_GameEndlessStart.ToString());
        }
        else
        {
            if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
            {
                // The 欢乐无尽 mode hides the top-right group but still refreshes the distance display
                // and hides the progress bar, as endless mode does.
                objRT.SetActive(false);
                Draw_LuCheng();
                if (objJinDuTiao != null)
                {
                    objJinDuTiao.SetActive(false);
                }
            }
        }

        DrawStages();

        ShowHideRight_Daoju(false);
        // This replaces the Inspector value with the label's own GameObject. CountDown_CheckState
        // and ShowHideCountDownTime toggle that object.
        objEndlessCountDown = labelEndlessCountDown.gameObject;
        // The guard panel stays hidden in 欢乐无尽 and is shown in every other mode. Showing it also
        // resets iNum_temp_shouhu to 0.
        if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
        {
            Set_ShouHu_Show(false);
        }
        else
        {
            Set_ShouHu_Show(true);
        }

    }

    public void Acitve_PiaoZi()
    {

        StartCoroutine("DelayActive_PiaoZi");
    }

    IEnumerator DelayActive_PiaoZi()
    {
        yield return new WaitForSeconds(3);
        StopCoroutine("DelayActive_PiaoZi");
    }
    public void HideShow_All_UI_Not_LB(bool b)
    {
        // Only the stage countdown is affected here. It is passed false for is_fuhuo, so showing
        // it always takes the non-revive path and resets the music timing.
        SetShow_Time_DaoJiShi(b, false);
    }
    public void HideShow_All_UI(bool b)
    {

    }
    public void Hide_Left_RB_UI()
    {
    }


    void JudgeStars(float t)
    {

    }

    void JinDuTiao_active(bool b)
    {
    }


    /// <summary>
    /// 无尽模式处理玩家游戏积分
    /// </summary>
    private void EndlessScore_QTE()
    {
    }

    #region 暂时 时间设置到当前
    public void Set_GameTime_Curr()
    {

        // For endless and gesture modes this resets the remaining time to the full starting amount
        // from PlayerManager. Other modes set the stage clock to zero and redraw it.
        if (ConstValue.isEndless || ConstValue.attrStageMode == Enum_StageMode.无尽模式 || ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            if (ConstValue.attrStageMode == Enum_StageMode.手势模式)
            {
                fTimeGame_endless = PlayerManager.ins.fGestureTotalTime;
            }
            else
            {
                fTimeGame_endless = PlayerManager.ins.fEndlessModelStartTime;
            }
            strBuff.Append(fTimeGame_endless);
            strBuff.Remove(0, strBuff.Length);
        }
        else
        {
            fTimeGame_stage = 0;
            strBuff.Append(fTimeGame_stage);
            label_time.text = fTimeGame_stage.ToString();
            strBuff.Remove(0, strBuff.Length);
            Reder_Time_DaoJiShi(fTimeGame_stage);
        }
    }
    #endregion
    /// <summary>
    /// 更新当前时间信息
    /// </summary>
    /// <param name="t"></param>
    public void Updata_GameTime_Curr(float t)
    {
        switch (ConstValue.attrStageMode)
        {
            case Enum_StageMode.普通关卡:
            case Enum_StageMode.寻宝模式:
            case Enum_StageMode.答题模式:
            case Enum_StageMode.教学模式:
                {
                    // Stage clock = elapsed t plus the accumulated offset from Times_CS, then
                    // normalised by ConstTools.GetFloatNIm. The event fires only when the integer
                    // part changes: 4.2 then 4.9 fires nothing, and 5.0 fires once with 5.0.
                    fTimeGame_stage = t;
                    fTimeGame_stage += Times_CS.ins.fTime_Change_new;
                    fTimeGame_stage = ConstTools.GetFloatNIm(fTimeGame_stage);
                    int value = (int)fTimeGame_stage;
                    if (value != iPrevTime)
                    {
                        iPrevTime = value;
                        GameMainBLL_Evbelio.instance.action_OnTimeChange(fTimeGame_stage);
                    }
                }

                break;
            case Enum_StageMode.无尽模式:
            case Enum_StageMode.欢乐无尽:
            case Enum_StageMode.手势模式:

                // Remaining time = the mode's starting total minus elapsed t, plus the offset. For
                // example, a total of 60 with t = 55.5 and an offset of +5 gives 9.5, which is
                // under the 10-second threshold, so the countdown label appears.
                if (PlayerManager.ins != null)
                {
                    if (ConstValue.attrStageMode == Enum_StageMode.手势模式)
                    {
                        fTimeGame_endless = PlayerManager.ins.fGestureTotalTime - t;
                    }
                    else
                    {
                        fTimeGame_endless = PlayerManager.ins.fEndlessModelStartTime - t;
                    }
                    fTimeGame_endless += Times_CS.ins.fTime_Change_new;
                    fTimeGame_endless = ConstTools.GetFloatNIm(fTimeGame_endless);
                    CountDown_CheckState(fTimeGame_endless, 10);
                    // When remaining time reaches zero it is clamped to 0, the 欢乐无尽 label reads
                    // "0.0", and this call triggers PlayerManager.TimeLimited and the time-out
                    // effect.
                    if (fTimeGame_endless <= 0)
                    {
                        fTimeGame_endless = 0;
                        if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
                        {
                            label_Time_HuanLe.text = "0.0";
                        }
                        PlayerManager.ins.TimeLimited();
                        ShowTimeOutInfo();
                    }
                    else
                    if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
                    {
                        label_Time_HuanLe.text = Add_0_time(fTimeGame_endless);
                    }
                }
                else
                {
                    // Without a PlayerManager instance no time is computed, and the 欢乐无尽 label
                    // simply reads "0.0".
                    if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
                    {
                        label_Time_HuanLe.text = "0.0";
                    }
                }

                break;
            case Enum_StageMode.倒计时模式:

                break;
        }

    }

    /// <summary>
    /// Forces at least one decimal place by checking for a '.' in the default float text. 12
    /// becomes "12.0", while 7.5 is returned unchanged as "7.5".
    /// </summary>
    public string Add_0_time(float f)
    {
        string str = f + string.Empty;
        string[] strArray = str.Split('.');
        if (strArray.Length <= 1)
        {
            return str + ".0";
        }
        return f + "";
    }




    /// <summary>
    /// 游戏暂停时间
    /// </summary>
    public void Pause_TimeGame_Curr()
    {
        Times_CS.ins.Pause_Curr();
    }
    /// <summary>
    /// 游戏继续
    /// </summary>
    public void Resume_TimeGame_Curr()
    {
        Times_CS.ins.Resume_Curr();
    }
    /// <summary>
    /// 游戏结束
    /// </summary>
    public void Stop_TimeGame_Curr()
    {
        Times_CS.ins.Stop_Curr();
    }

    /// <summary>
    /// 增加或减少游戏时间 
    /// </summary>
    /// <param name="t"></param>
    public void Add_Low_TimeGame_Curr(float t)
    {
        // The offset is cumulative, and a negative t takes time away. The clock is recomputed at
        // once from Times_CS.fTime_Taken_new so the display reflects the change without waiting
        // for the next update.
        Times_CS.ins.fTime_Change_new += t;
        Updata_GameTime_Curr(Times_CS.ins.fTime_Taken_new);
    }

    public void ItemAddTime(int num)
    {
        float t = num;
        Add_Low_TimeGame_Curr(t);
    }



    /// <summary>
    /// 道具显示刷新 左侧
    /// </summary>
    public void DrawLeft_num()
    {
    }
    /// <summary>
    /// 道具显示刷新 右侧
    /// </summary>
    public void DrawRB_num()
    {
    }
    /// <summary>
    /// 显示技能特效
    /// </summary>
    /// <param name="isShow"></param>
    public void ShowEffectSkill(bool isShow)
    {
        objEffectAngery2.SetActive(isShow);
    }
    /// <summary>
    /// 更新技能UI显示
    /// </summary>
    /// <param name="curr"></param>
    public void UpdateSkillUI(float curr, bool showEffect)
    {
        ShowEffectSkill(showEffect);

    }
    /// <summary>
    /// 更新标记位置显示
    /// </summary>
    /// <param name="num"></param>
    public void UpdateRunUI(float num)
    {
        // The value goes straight into fillAmount, the 0 to 1 fill ratio of the sprite, and only
        // while isMayActive is set.
        Debug.Log("更新跑动距离标记: " + num);
        if (isMayActive)
        {
            spriteFill_BiaoJi.fillAmount = num;
        }
    }


    /// <summary>
    /// 指定粒子名称及位置加载特效
    /// uiRoot.ShowUIEffect("Eff_time", new Vector3(0.2f, 0.07f, 0), Vector3.one);
    /// </summary>
    /// <param name="name">对应粒子特效名称</param>
    /// <param name="localPosition">粒子的位置</param>
    /// <param name="localScale">指定缩放</param>
    public Transform ShowUIEffect(string name, Vector3 localPosition, Vector3 localScale)
    {
        // Effects are always parented under objParent, and the scale is applied after loading
        // because LoadEffect here is given only position and rotation.
        Transform t = EffectManager.LoadEffect(name, objParent.transform, localPosition, Quaternion.identity);
        t.localScale = localScale;
        return t;
    }

    public Transform ShowUIEffect_WithAnchor(string name, Vector3 localPosition, Vector3 localScale, UIAnchor.Side eSide = UIAnchor.Side.Center)
    {
        GameObject parent = null;
        // Only Center, Left, Right and Top map to an anchor object. Any other side logs an error
        // and leaves parent null.
        switch (eSide)
        {
            case UIAnchor.Side.Center:
                parent = objCenter;
                break;
            case UIAnchor.Side.Left:
                parent = objLeft;
                break;
            case UIAnchor.Side.Right:
                parent = objRight;
                break;
            case UIAnchor.Side.Top:
                parent = objTop;
                break;
            default:
                Debug.LogError("严重错误，需要添加新的锚点类型了！！");
                break;
        }
        Transform t = EffectManager.LoadEffect(name, parent.transform, localPosition, Quaternion.identity);
        if (t != null)
        {
            t.localScale = localScale;
        }

        return t;
    }
    /// <summary>
    /// 显示血条
    /// </summary>
    public void ShowHideBossBlood(bool show)
    {
        if (objBossBlood != null)
        {
            objBossBlood.SetActive(show);
            // In endless play, showing the boss bar also shows the countdown group. Hiding the bar
            // leaves that group as it was.
            if (show && ConstValue.isEndless)
            {
                objDaoJiShi.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 刷新血条表现
    /// </summary>
    /// <param name="current"></param>
    /// <param name="max"></param>
    public void SetBossBlood(float current, float max)
    {
        if (spriteBossBlood != null)
        {
            // The fill is the plain ratio current / max. For example, 30 of 120 gives 0.25.
            spriteBossBlood.fillAmount = current / max;
        }
    }

    public void LoadBossName(Enum_EnemyType type)
    {
        string name = string.Empty;
        // Only these two boss types have a name effect, and any other type loads nothing.
        switch (type)
        {
            case Enum_EnemyType.Boss_DuMoJiang:
                name = "Boss_Name_DMJ";
                break;
            case Enum_EnemyType.Boss_ZhutianTongzi:
                name = "Boss_Name_GMJ";
                break;
            default:
                break;
        }

        if (!string.IsNullOrEmpty(name) && objBossNameParent != null)
        {
            EffectManager.LoadEffect(name, objBossNameParent.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
    }
    /// <summary>
    /// 技能道具处理
    /// </summary>
    public void ClickSkillAdd()
    {
        // The guards run in order: game break, anger already full, then teaching mode. Any one of
        // them returns before the item count is read, so no item is spent.
        if (GameMainBLL.instance.isBreak())
            return;

        if (PlayerManager.ins.IsAngerFull())
            return;

        if (ConstValue.isTeachModel) return;
        int currentNum = GodBLL.publicData.GetItemNum(itemType_Anger);
        // With at least one item, one is deducted, the popup is shown and anger is filled to its
        // maximum. With none, the game is force-paused.
        if (currentNum > 0)
        {
            GodBLL.publicData.ChangeItemNum(itemType_Anger, -1);
            GameMainBLL.instance.uiRootBLL.ShowTiShi_PiaoZi(itemType_Anger);
            AddJiNengOK();
        }
        else
        {
            gameRoot.GamePauseForced(false);
        }
    }

    public void ClickNengLiang()
    {
    }

    public void ShowHideRight_Daoju(bool b)
    {
    }

    /// <summary>
    /// 生命条点击增加生命值
    /// </summary>
    public void ClickHpAdd()
    {
    }
    //增加能量点成功
    private void AddNengLiangOK()
    {
        PlayerManager.ins.ClickNengliangOK();
        DrawLeft_num();
    }
    /// <summary>
    /// 增加技能成功
    /// </summary>
    public void AddJiNengOK()
    {
        // Sets anger straight to PlayerManager.iMaxAnger instead of adding to the current value.
        PlayerManager.ins.ChangeAngerDirectly(PlayerManager.iMaxAnger);
        DrawRB_num();
    }

    /// <summary>
    /// 继续游戏
    /// </summary>
    public void RusumeGame()
    {
        // Nothing happens without gameRoot. Otherwise timers resume first, then the pause flags
        // clear, the time scale returns to 1 and sound effects resume.
        if (gameRoot != null)
        {
            TimeCounter.ResumeAllCounter();
            gameRoot.labelPause.gameObject.SetActive(false);
            GodBLL.isPause = false;
            if (gameRoot.playerManager)
            {
                gameRoot.playerManager.enabled = true;
                gameRoot.playerManager.SetPlayerInput(true);
            }
            GodBLL.isForcePause = false;
            GameRootBLL.SetTimeScale(1);
            SoundManager.ResumeSoundEffect();
        }
    }


    /// <summary>
    /// 清除顶部buff信息
    /// </summary>
    public void ClearBuffs()
    {
        // Frees every slot, and then each icon still tracked is asked to delete itself before the
        // list is emptied.
        indexBuffOrder = 0;
        for (int i = 0; i < fBuffTimes.Length; i++)
        {
            fBuffTimes[i] = false;
        }
        if (transformBuff != null)
        {
            for (int i = 0; i < transformBuff.Count; i++)
            {
                transformBuff[i].GetComponent<BuffUI>().DelMyself();
            }
            transformBuff.Clear();
        }
    }
    /// <summary>
    /// 缓存的buff结束后，恢复指定位置的true buff
    /// </summary>
    /// <param name="bf"></param>
    public void ResetBoolBuff(BuffUI bf)
    {
        // Only the first icon whose buffName matches is removed. The freed slot is taken from the
        // argument's indexPos, not from the list entry.
        for (int i = 0; i < transformBuff.Count; i++)
        {
            BuffUI script = transformBuff[i].GetComponent<BuffUI>();
            if (script.buffName.Equals(bf.buffName))
            {
                fBuffTimes[bf.indexPos] = false;
                transformBuff.Remove(transformBuff[i]);
                break;
            }
        }
    }

    /// <summary>
    /// 删除已存在的buff
    /// </summary>
    public bool DelBoolBuff(Enum_ItemSingleEffect eBuff)
    {
        for (int i = 0; i < transformBuff.Count; i++)
        {
            BuffUI script = transformBuff[i].GetComponent<BuffUI>();
            if (script.buffName.Equals(eBuff.ToString()))
            {
                // A buff already showing with time left keeps its icon, and both of its timers are
                // reset to the current release time from GetReleaseTime.
                if (script.timeLess > 0)
                {
                    float fTime = GetReleaseTime(eBuff);
                    script.timeLess = fTime;
                    script.timeFinal = fTime;
                }
                else
                {
                    // An expired buff gives up its slot, and a fresh icon is built in that same
                    // slot via indexBuffOrder. The method still returns true, so BeginBuff stops
                    // there.
                    fBuffTimes[script.indexPos] = false;
                    indexBuffOrder = script.indexPos;
                    transformBuff.Remove(transformBuff[i]);
                    InitBuffPrefab(eBuff, null);
                }
                return true;
            }
        }
        return false;
    }

    public void BeginBuff(Enum_ItemSingleEffect eBuff, string iconName)
    {
        // 只有吸铁石在这里出
        if (eBuff != Enum_ItemSingleEffect.CiTie)
        {
            return;
        }
        if (!eBuff.Equals(Enum_ItemSingleEffect.None) && !eBuff.Equals(Enum_ItemSingleEffect.ShiJian))
        {
            indexBuffOrder = -1;

            #region 判断是否存在相同buff，如果有则给旧buff重置时间
            if(DelBoolBuff(eBuff))
            {
                return;
            }
            #endregion
            // Takes the first free slot. With slots [true, true, false, false, false] the new icon
            // gets index 2 and that slot is marked true. When all five are taken, indexBuffOrder
            // stays -1 and no icon is made.
            for (int i = 0; i < fBuffTimes.Length; i++)
            {
                if (!fBuffTimes[i])
                {
                    indexBuffOrder = i;
                    fBuffTimes[i] = true;
                    break;
                }
            }
            if (indexBuffOrder == -1)
            {
                return;
            }
            InitBuffPrefab(eBuff, iconName);
        }
    }

    public void BeginBuff(Enum_ItemSingleEffect eBuff)
    {
        BeginBuff(eBuff, null);
    }
    /// <summary>
    /// 实例化buff预设体
    /// </summary>
    /// <param name="eBuff"></param>
    /// <param name="iconName">默认显示图标，用以指定更改</param>
    private void InitBuffPrefab(Enum_ItemSingleEffect eBuff, string iconName)
    {
        //设置自身以及父节点的显示状态
        objRight.SetActive(true);
        string strBuffName = objCopyedBuff.name;
        // Clones the template icon at the origin and parents it under objParentBuff. Registering
        // it in transformBuff is what lets the delete and reset methods find it later.
        GameObject obj = (GameObject)UnityEngine.Object.Instantiate(objCopyedBuff, new Vector3(0, 0, 0), Quaternion.identity);
        obj.transform.parent = objParentBuff.transform;
        transformBuff.Add(obj.transform);
        BuffUI script = obj.transform.GetComponent<BuffUI>();
        script.indexPos = indexBuffOrder;
        // The clone's name is the template name plus the slot number, so a template named X in
        // slot 2 becomes "X2".
        obj.name = strBuffName + "" + indexBuffOrder;
        // Scale is reset after parenting because assigning transform.parent keeps world scale,
        // which would otherwise distort the icon.
        obj.transform.localScale = Vector3.one;
        if (eBuff == Enum_ItemSingleEffect.ChargeRunning)
        {
            script.iChongCi = iType_chongci;
        }
        // The icon gets this class's uiRoot reference, its slot, its buff type and the remaining
        // time read from TimeCounter.
        script.Init(uiRoot, indexBuffOrder, Vector3.zero, eBuff, GetReleaseTime(eBuff));
        if (!string.IsNullOrEmpty(iconName))
        {
            script.SetBuffName(iconName);
        }
    }

    //获取释放时间
    public float GetReleaseTime(Enum_ItemSingleEffect eBuff)
    {
        // Each buff type maps to its BuffManager timer key, and the remaining time comes from
        // TimeCounter. EnterHuanJing and any unlisted type return 0. KaiJu100, KaiJu200 and
        // KaiJu500 read the ChargeRunning timer.
        float fTime = 0;
        if (eBuff.Equals(Enum_ItemSingleEffect.CiTie))
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iCiTieKey);
            return fTime;
        }
        else if (eBuff.Equals(Enum_ItemSingleEffect.AddSpeed))
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iSpeedUpKey);
            return fTime;
        }
        else if (eBuff.Equals(Enum_ItemSingleEffect.DoubleEnergy))
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iDoubleEnergyKey);
            return fTime;
        }
        else if (eBuff.Equals(Enum_ItemSingleEffect.EnterHuanJing))
        {
            return fTime;
        }
        else if (eBuff.Equals(Enum_ItemSingleEffect.PowerUp))
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iPowerUpKey);
            return fTime;
        }
        else if (eBuff.Equals(Enum_ItemSingleEffect.WuDi))
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iWuDiKey);
            return fTime;
        }
        else if (eBuff == Enum_ItemSingleEffect.JinBiShuangBei)
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iDoubleCoinKey);
        }
        else if (eBuff == Enum_ItemSingleEffect.ChargeRunning)
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iChargeRunningKey);
        }
        else if (eBuff == Enum_ItemSingleEffect.KaiJu100 || eBuff == Enum_ItemSingleEffect.KaiJu200 || eBuff == Enum_ItemSingleEffect.KaiJu500)
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iChargeRunningKey);
        }
        else if (eBuff == Enum_ItemSingleEffect.SkillBuff)
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iSkillBuffKey);
        }
        else if (eBuff == Enum_ItemSingleEffect.XuanYun)
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iStunnedKey);
        }
        else if (eBuff == Enum_ItemSingleEffect.ReduceSpeed)
        {
            fTime = TimeCounter.GetReleaseTime(BuffManager.ins.iReduceSpeedKey);
        }
        else
        {
            return 0;
        }
        return fTime;
    }


    /// <summary>
    /// 更新道具显示信息
    /// </summary>
    public void DrawDaoJuNum(Enum_ItemID id)
    {
        switch (id)
        {
            case Enum_ItemID.HPItem:
                break;
            case Enum_ItemID.EnergyItem:
                DrawLeft_num();
                break;
            case Enum_ItemID.Skill:
                DrawRB_num();
                break;
        }
    }

    public void TempClick()
    {
        // Advances the counter and wraps 12 to 1 when nnMax is 13.
        nn++;
        if (nn == nnMax)
        {
            nn = 1;
        }
    }

    #region 暂时屏蔽

    public void HideLianJi()
    {
    }
    public void DrawCombat(int num, bool isMax)
    {

    }
    #endregion
    void InitEffect_JiaBei(int type)
    {
        // Type 1 loads the UI_jifenjiabei effect by name. Type 2 clones objEffect_JiFen_time and
        // activates the clone, so the template can stay inactive. Any other type shows nothing.
        if (type == 1)
        {
            EffectManager.LoadEffect("UI_jifenjiabei", obj_JiaBei_win.transform, Vector3.zero, Quaternion.identity, Vector3.one);
        }
        else if (type == 2)
        {
            GameObject _b = (GameObject)GameObject.Instantiate(objEffect_JiFen_time, Vector3.zero, Quaternion.identity);
            _b.transform.parent = obj_JiaBei_win.transform;
            _b.transform.localPosition = Vector3.zero;
            _b.transform.localScale = Vector3.one;
            _b.SetActive(true);
        }
    }
    public void Draw_LuCheng()
    {
    }

    void InitFlash()
    {

    }
    public void BossTimeRemain_delegate(int iTimeRemain, Enum_BossTimeSection eSection)
    {
        // Applies only in endless play. A remaining time of zero or less hides the label.
        if (ConstValue.isEndless && label_DaoJiShi != null)
        {
            if (iTimeRemain <= 0)
            {
                label_DaoJiShi.gameObject.SetActive(false);
            }
            else
            {
                label_DaoJiShi.gameObject.SetActive(true);
                // Splits the seconds by 60 and zero-pads both parts to two digits. For example,
                // 125 gives 2 and 5, which shows as "02:05", and 600 shows as "10:00".
                int iTemp_Hours = iTimeRemain / 60;
                int iTemp_Minutes = iTimeRemain - 60 * iTemp_Hours;
                string strTemp_Str_Hours = string.Empty;
                string strTemp_ = string.Empty;
                if (iTemp_Hours >= 10)
                {
                    strTemp_Str_Hours = string.Empty + iTemp_Hours;
                }
                else
                {
                    strTemp_Str_Hours = "0" + iTemp_Hours;
                }
                if (iTemp_Minutes >= 10)
                {
                    strTemp_ = string.Empty + iTemp_Minutes;
                }
                else
                {
                    strTemp_ = "0" + iTemp_Minutes;
                }

                string strTemp = string.Empty;
                // The colour depends on the boss time section, using NGUI [rrggbb]...[-] colour
                // tags. An unlisted section leaves strTemp empty, so the label is blanked.
                switch (eSection)
                {
                    case Enum_BossTimeSection.First:
                        strTemp = "[11631b]" + strTemp_Str_Hours + ":" + strTemp_ + "[-]";
                        break;
                    case Enum_BossTimeSection.Second:
                        strTemp = "[ff6727]" + strTemp_Str_Hours + ":" + strTemp_ + "[-]";
                        break;
                    case Enum_BossTimeSection.Third:
                        strTemp = ConstValue.strColor_red + strTemp_Str_Hours + ":" + strTemp_ + "[-]";
                        break;
                    default:
                        break;
                }
                label_DaoJiShi.text = strTemp;
            }
        }
    }

    public void ShowTiShi_PiaoZi(Enum_ItemID item)
    {
    }

    #region     //QTE显示及对应的操作处理
    public void QTE_LoadView()
    {
        // Instantiates the QTE_View UI prefab under objCenter and keeps its QTEViewBLL. Until this
        // succeeds, the QTE wrappers that check scriptQteView do nothing.
        Transform transform = ConstTools.LoadNewPrefab(Enum_PrefabName.QTE_View.ToString(), Enum_PrefabType.UI, objCenter.transform);
        if (transform != null)
            scriptQteView = transform.GetComponent<QTEViewBLL>();
    }
    /// <summary>
    /// 清除所有箭头
    /// </summary>
    public void QTE_ClearArrows()
    {
        if (scriptQteView != null)
            scriptQteView.ClearAllArrow();
    }

    /// <summary>
    /// 暂停并隐藏
    /// </summary>
    public void QTE_PauseHideView()
    {
        if (scriptQteView != null)
        {
            // The view is hidden and paused only if it is currently visible. isQTE_view records
            // that this call did it, so QTE_ResumeView undoes only this kind of pause.
            if (scriptQteView.objRoot.activeSelf)
            {
                isQTE_view = true;
                scriptQteView.objRoot.SetActive(false);
                scriptQteView.Pause();
            }
        }
    }
    public void QTE_ForceWin()
    {
        if (scriptQteView != null)
        {
            scriptQteView.SetForceWinState(true);
        }
    }

    /// <summary>
    /// 关闭QTE显示及相关处理
    /// </summary>
    public void Close_View_JLY()
    {
        if (scriptQteView != null)
        {
            scriptQteView.Close_View_JLY();
        }
    }
    /// <summary>
    /// 关闭QTE显示及相关处理  清除时提前判定连击奖励没有执行完立马调用此方法  如果已经ALL_End 则立马清除不再延时处理
    /// </summary>
    public void Close_View_JLY_ALL()
    {
        if (scriptQteView != null)
        {
            scriptQteView.Close_view_all();
        }
    }
    /// <summary>
    /// 切换冒泡界面为非暂停状态
    /// </summary>
    public void QTE_ResumeView()
    {
        if (scriptQteView != null)
        {
            // Resumes only a view that QTE_PauseHideView hid, so a QTE that was never showing
            // stays hidden.
            if (isQTE_view)
            {
                isQTE_view = false;
                scriptQteView.objRoot.SetActive(true);
                scriptQteView.Resume();
            }
        }
    }
    /// <summary>
    /// 获取上一个QTE结果
    /// </summary>
    /// <returns></returns>
    public bool QTE_GetPrevResult()
    {
        // With no view loaded, the previous QTE counts as lost.
        if (scriptQteView == null)
            return false;

        return scriptQteView.isPrevQTEWin;
    }

    /// <summary>
    /// 设置此次QTE显示
    /// </summary>
    /// <param name="level"></param>
    /// <param name="colliderPosition"></param>
    public void QTE_SetView(int level, Vector3 colliderPosition)
    {
        QTE_SetView(level, colliderPosition, null);
    }

    /// <summary>
    /// 设置此次QTE显示
    /// </summary>
    /// <param name="level"></param>
    /// <param name="colliderPosition"></param>
    /// <param name="listNode">指定在此冒泡中显示的可能冒泡类型</param>
    public void QTE_SetView(int level, Vector3 colliderPosition, List<QTEViewBLL.QTENode> listNode)
    {
        if (scriptQteView != null)
        {
            scriptQteView.InitAndShow(level, colliderPosition, listNode);

        }
        // Game time is paused and the left panel hidden even when no QTE view exists.
        Pause_TimeGame_Curr();
        QTE_Hide_Left(false);
    }

    /// <summary>
    /// QTE预备时隐藏左侧
    /// </summary>
    public void QTE_Hide_Left(bool b)
    {
        // In 答题模式 the left panel is always hidden, whatever b is. In other modes it follows b when
        // objLeft is set.
        if (ConstValue.attrStageMode == Enum_StageMode.答题模式)
        {
            objLeft.SetActive(false);
        }
        else
            if (objLeft)
                objLeft.SetActive(b);
    }

    /// <summary>
    /// 按下对应箭头后此箭头不再显示 用于不符合的吃到的物品
    /// </summary>
    /// <param name="node"></param>
    public void QTE_EatArrow(ItemNode node)
    {
        // Arrow items pass their own direction. Collider items pass Enum_Direction.Length in place
        // of a direction. Any other item type is ignored.
        switch (node.type)
        {
            case Enum_ItemType.Arrow:
                scriptQteView.EatArrow(node.direction, node.iGroup);
                break;
            case Enum_ItemType.Collider:
                scriptQteView.EatArrow(Enum_Direction.Length, node.iGroup);
                break;
            default:
                break;
        }
    }
    #endregion

    #region 冲刺
    public void InitChongCi()
    {
        // Only in endless play, and only when the start effect is none, 开局冲刺200米 or 开局冲刺500米, is
        // the objChongCi button hidden. Otherwise it is left as it was.
        if (ConstValue.isEndless || ConstValue.attrStageMode == Enum_StageMode.无尽模式)
        {
            if (GodBLL.publicData.enumStartGameEffect == Enum_StartGame_Effect.无 || GodBLL.publicData.enumStartGameEffect == Enum_StartGame_Effect.开局冲刺200米 || GodBLL.publicData.enumStartGameEffect == Enum_StartGame_Effect.开局冲刺500米)
            {
                objChongCi.SetActive(false);
            }
        }
    }

    IEnumerator Gaming_ChongCi_NextFrame()
    {
        // Yielding a plain value waits one frame before the dash starts, so the player is already
        // moving when it begins.
        yield return 1;//等玩家移动起来以后在冲刺
        chongCi_CS.Gaming_ChongCi(500);
    }
    #endregion

    private void DrawStages()
    {
        // Both stage labels are hidden first, then at most one is shown. 普通关卡 shows the stage
        // number, and 答题模式 shows its own marker.
        objnum_Stages.SetActive(false);
        obj_Stages_zuiqiangdanao.SetActive(false);
        if (ConstValue.attrStageMode == Enum_StageMode.普通关卡)
        {
            label_Stage.text = ConstValue.iStageIndex.ToString();
            objnum_Stages.SetActive(true);
        }
        else
            if (ConstValue.attrStageMode == Enum_StageMode.答题模式)
            {
                obj_Stages_zuiqiangdanao.SetActive(true);
            }
        if (ConstValue.attrStageMode == Enum_StageMode.教学模式)
        {
            objTeach.SetActive(true);
        }
        else
        {
            objTeach.SetActive(false);
        }
    }


    #region 守护
    public void Draw_ShouHu_Num()
    {
        // The label updates only while the panel is visible. With a temporary count of 2 and 3
        // Revive_2 items it reads "2+3", and with no temporary count it reads "3".
        if (obj_shouhu.activeSelf)
        {
            Debug.Log("iNum_temp_shouhu----2222---" + iNum_temp_shouhu);
            if (iNum_temp_shouhu > 0)
            {
                label_num_shouhu.text = iNum_temp_shouhu.ToString() + "+" + GodBLL.publicData.GetItemNum(Enum_ItemID.Revive_2);
            }
            else
            {
                label_num_shouhu.text = GodBLL.publicData.GetItemNum(Enum_ItemID.Revive_2).ToString();
            }
        }
    }

    public void Set_ShouHu_Show(bool isShow)
    {
        obj_shouhu.SetActive(isShow);
        if (isShow)
        {
            iNum_temp_shouhu = 0;
            if (GodBLL.formType_NSNS == RoleData.NSNS_FormType.Newgirl)
            {
                int value = GodBLL.NSNS_formData[(int)GodBLL.formType_NSNS].level;
            }
        }
    }
    #endregion
    #region 欢乐无尽
    public void GetHuanLe_BeiShu_Point(ref float fValue_beishu, ref int iValue_point, ref int distance)
    {
        // Hands back the current multiplier, the integer points and PlayerManager's straight
        // distance through the ref parameters.
        fValue_beishu = fBeiShu_HuanLe.attrValue;
        iValue_point = fPoint_HuanLe.attrIntValue;
        distance = PlayerManager.ins.attrSumStraightDis;

    }

    public void SetShouHide_HuanLe(bool b)
    {
        obj_UI_HuanLe.SetActive(b);
        if (b)
        {
            label_Point_HuanLe.text = fPoint_HuanLe.attrIntValue.ToString();
            label_BeiShu_HuanLe.text = "*" + fBeiShu_HuanLe.attrValue;
            // When the multiplier changed since the last showing, the label is scaled from 4 down
            // to 1 and the new value is remembered, so an unchanged multiplier does not animate
            // again.
            if (fBeiShu_old != fBeiShu_HuanLe.attrValue)
            {
                Debug.LogError("---倍数--动画-------" + fBeiShu_old + "   " + fBeiShu_HuanLe.attrValue);
                ts_beishu.from = new Vector3(4, 4, 1);
                ts_beishu.to = new Vector3(1, 1, 1);
                ts_beishu.enabled = true;
                fBeiShu_old = fBeiShu_HuanLe.attrValue;
            }
        }
    }


    #endregion

    #region 倒计时

    /// <summary>
    /// 显示倒计时
    /// </summary>
    /// <param name="b">true显示 false 隐藏</param>
    /// <param name="is_fuhuo">是否是复活的时候 调用 用于指定使用 Enum_Revive_DaoJiShiType.DaoJiShi复活 背景音乐切换问题的时间 </param>
    public void SetShow_Time_DaoJiShi(bool b, bool is_fuhuo)//设置 关卡倒计时UI 
    {
        // Does nothing unless GodBLL.instance.isNSNS is set. Outside the four stage modes the
        // countdown object is simply hidden.
        if (!GodBLL.instance.isNSNS) return;
        if (ConstValue.attrStageMode == Enum_StageMode.普通关卡 || ConstValue.attrStageMode == Enum_StageMode.答题模式 || ConstValue.attrStageMode == Enum_StageMode.寻宝模式 || ConstValue.attrStageMode == Enum_StageMode.教学模式)
        {
            obj_stage_daojishi.SetActive(b);
            if (b)
            {
                is_Zero_DaoJiShi = false;
                // The countdown length comes from entry 12 of the stage star data. This needs
                // stageStar_Node loaded by InitStart_UI and an integer string at that index.
                Times_CS.ins.fStageModelStartTime = int.Parse(stageStar_Node.strStageStarData[12]);
                fTimeGame_stage_daojishi_read = Times_CS.ins.fStageModelStartTime;//倒计时时间
                Debug.LogError("关卡模式 游戏倒计时时间: " + fTimeGame_stage_daojishi_read);
                // A revive taken with fewer than 10 seconds left adds Times_CS.timeAdd_Stage to
                // the running total. For example, with a threshold of 30, 8 seconds left and an
                // accumulated 25, the sum 33 exceeds 32, so the music changes.
                if (is_fuhuo && fTimeGame_stage_daojishi_curr_draw < 10)//复活且结算前倒计时 == 为立即复活
                {
                    fTimeGame_stage_daojishi_fuhuo += Times_CS.ins.timeAdd_Stage; //记录复活的时候倒计时 用于背景音乐判断
                    if (fTimeGame_stage_daojishi_curr_draw + fTimeGame_stage_daojishi_fuhuo > iTimeToChangeBackMusic + 2)
                    {
                        Sound_ChangeBack(false);
                    }
                }
                else
                {
                    fTimeGame_stage_daojishi_fuhuo = 0;
                    // The music threshold is a third of the countdown, truncated. For example, 90
                    // seconds gives 30 and 100 seconds gives 33.
                    iTimeToChangeBackMusic = (int)(fTimeGame_stage_daojishi_read / 3f);///每一段时间更换一次背景音乐
                    enumCurrentBackMusic = Enum_SoundBack.Back_City;//刷新背景音乐
                }
                
                Reder_Time_DaoJiShi(fTimeGame_stage); 
            }
        }
        else
        {
            obj_stage_daojishi.SetActive(false);
        }
    }

    /// <summary>
    /// 玩家第二阶段复活指定回退时间
    /// </summary>
    /// <param name="time"></param>
    public void Set_StageDaoJiShi_Read(float time)
    {
        // Changes only the stored length. Times_CS.fStageModelStartTime is left as set by
        // SetShow_Time_DaoJiShi.
        fTimeGame_stage_daojishi_read = time;  //倒计时时间
    }
    /// <summary>
    /// 刷新游戏倒计时 显示
    /// </summary>
    /// <param name="fValue"></param>
    void Reder_Time_DaoJiShi(float fValue)
    {
    }
    public int GetScoreTime()
    {
        // Each remaining second is worth 100 points, truncated. For example, 12.345 seconds gives
        // 1234.
        int iTemp = (int)(fTimeGame_stage_daojishi_curr_draw * 100f);
        Debug.Log("关卡模式 结算的时候  剩余时间 换算成积分----------" + iTemp);
        return iTemp;
    }
    #endregion


    void ShowTimeOutInfo()
    {
        // Goes through GameMainBLL.instance.uiRootBLL, not this instance, and plays the time-out
        // effect on the centre anchor.
        GameMainBLL.instance.uiRootBLL.ShowUIEffect_WithAnchor(Enum_Effect_DanMu_UI.Eff_DanMu_TimesOut.ToString(), Vector3.zero, Vector3.one, UIAnchor.Side.Center);
    }

    public void ShowHideCountDownTime(bool show)
    {
        if (objEndlessCountDown != null)
        {
            objEndlessCountDown.SetActive(show);
        }
    }

    private void CountDown_CheckState(float time, float showTime)
    {
        // While the label is visible, a time above showTime hides it and stops the tween. The
        // per-second check below still runs in the same call.
        if (objEndlessCountDown.activeSelf)
        {
            if (time > showTime)
            {
                objEndlessCountDown.SetActive(false);
                tweenEndlessCountDown.ResetToBeginning();
                tweenEndlessCountDown.enabled = false;
            }
            int sec = (int)time;
            // A pulse happens each time the truncated second drops. For example, shown at 9.8 the
            // stored second is 9; at 8.9 the second is 8, so the tween restarts, the label reads
            // "8" and the tick sound plays. Turning the tween off and on is what restarts it.
            if (sec < iTweenPrevSecond)
            {
                tweenEndlessCountDown.ResetToBeginning();
                tweenEndlessCountDown.enabled = false;
                tweenEndlessCountDown.enabled = true;
                iTweenPrevSecond = sec;
                labelEndlessCountDown.text = iTweenPrevSecond.ToString();
                SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_CountDown);
            }
        }
        else if (time < showTime)
        {
            // While this flag is set, the label stays hidden and nothing else happens; a later
            // call shows it once the flag clears.
            if (PlayerManager.ins.bJieliProcessing)
            {
                objEndlessCountDown.SetActive(false);
                return;
            }
            else
            {
                objEndlessCountDown.SetActive(true);
            }
            // On first appearance the stored second is set to the current truncated time, for
            // example 9 at 9.8, so the next pulse comes when time drops below 9.
            iTweenPrevSecond = (int)time;
            labelEndlessCountDown.text = iTweenPrevSecond.ToString();
            tweenEndlessCountDown.ResetToBeginning();
            tweenEndlessCountDown.enabled = true;
            SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Eff_CountDown);
        }
    }

    void Sound_ChangeBack(bool hurryUp)
    {
    }
}
