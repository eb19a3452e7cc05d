/*
 * Shows in-game tutorial popups. SetDialog picks the text (some lines are read by index from the
 * Lua table GameData.TeachDialog) and shows the matching panel. It also sets time scale to 0,
 * pauses timers, marks the game paused and hides the UI. UI callbacks close the popup: ContinueRun
 * for most types, and UseSkill, UseXingYunShouHu or ContinueRun_Revive for the types ContinueRun
 * leaves open. DestroySelf is the shared exit: it restores time scale, resumes counters, returns
 * the object to the Teach pool and sets the game running. Start picks the boy or girl portrait
 * from the selected role.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class TeachDialog : MonoBehaviour
{
    /// <summary>
    /// Current dialog type. ContinueRun and ContinueRun_Revive branch on it to decide whether a tap
    /// closes the popup.
    /// </summary>
    Enum_TeachDialogType type = Enum_TeachDialogType.None;

    public UILabel labelText;
    public UILabel labelControlInfo;
    public GameObject objUseSkill;
    public GameObject objUserInputDialog;
    public GameObject objArrowWarning;

    /// <summary>
    /// Keeps Init from filling the list twice, since both Start and ShowDialogType call it.
    /// </summary>
    bool isInit = false;

    public GameObject objOtherBorder;
    public GameObject objReviveBorder;

    /// <summary>
    /// 使用幸运守护物体
    /// </summary>
    public GameObject objUseXingYunShouHu;

    /// <summary>
    /// 继续提示文字
    /// </summary>
    public UILabel labelTouchInfo;

    /// <summary>
    /// 男孩 女孩
    /// </summary>
    public GameObject objBoy;
    public GameObject objGirl;

    /// <summary>
    /// 是否暂停倒计时
    /// </summary>
    private bool isPauseTimeCounter = false;

    /// <summary>
    /// 幸星语音动画和字幕
    /// </summary>
    public GameObject objSound19XingXing;

    /// <summary>
    /// 技能冷却语音动画和字幕
    /// </summary>
    public GameObject objSound20JiNengLengQue;
    /// <summary>
    /// 加时道具语音动画和字幕
    /// </summary>
    public GameObject objSound21JiaShiDaoJu;

    /// <summary>
    /// 魅力指数语音动画和字幕
    /// </summary>
    public GameObject objSound22MeiLiZhiShu;

    /// <summary>
    /// 释放技能语音动画和字幕
    /// </summary>
    public GameObject objSound23ShiFangJiNeng;


    /// <summary>
    /// 是否点击了
    /// </summary>
    private bool bClicked = false;

    /// <summary>
    /// 头上点击按钮动画
    /// </summary>
    public GameObject objArraw;

    /// <summary>
    /// 手势
    /// </summary>
    public GameObject objHand;

    /// <summary>
    /// 屏幕下方向左
    /// </summary>
    public GameObject objLeftArraw;

    /// <summary>
    /// Panels switched by ShowDialogType. Only the one equal to the requested object stays active;
    /// for an object outside the list, such as objReviveBorder, both are turned off.
    /// </summary>
    private List<GameObject> list = new List<GameObject>();
    private void Start()
    {
        Init();

        // Wanglele shows the girl portrait; every other role shows the boy.
        if (GodBLL.roleType_NSNS == RoleData.NSNS_RoleType.Wanglele)
        {
            objBoy.SetActive(false);
            objGirl.SetActive(true);
        }
        else
        {
            objBoy.SetActive(true);
            objGirl.SetActive(false);
        }
    }

    private void Init()
    {
        if (!isInit)
        {
            isInit = true;
            list.Add(objArrowWarning);
            list.Add(objUserInputDialog);
        }
    }


    /// <summary>
    /// The index is 1-based and must be within the table's Count. A missing table or an
    /// out-of-range index logs an error and returns a placeholder; index 6 on a 5-entry table, for
    /// example, fails.
    /// </summary>
    private string GetTextFromLua(int index)
    {
        LuaInterface.LuaTable luatab = dradevan.Tools.AppTools.GetLuaTable("GameData.TeachDialog");
        if (luatab == null || index <= 0 || index > luatab.Count)
        {
            dradevan.Tools.Print.coutForce("TeachDialog:GetTextFromLua() 数据错误.", dradevan.Tools.Enum_Cout_Type.Error, dradevan.Tools.Enum_Author.BJ);
            return "Data error";
        }

        return luatab[index].ToString();
    }

    /// <summary>
    /// 设置对话模式
    /// </summary>
    /// <param name="type"></param>
    public void SetDialog(Enum_TeachDialogType type)
    {
        // Starts from the normal border with the revive border off. The Revive case reverses this.
        ShowBackBorder(false, true);
        ShowHideInfo(true);

        this.type = type;
        // The paused state and hidden-UI flag are set before the switch. The default branch clears
        // them again for types with no dialog.
        GodBLL.gameState = Enum_GameState.Game_UI_Pause;

		dradevan.Tools.ConstValue.isHideUI = true;

        string text = null;
        switch (type)
        {
            case Enum_TeachDialogType.EatEnergy:
                text = GetTextFromLua(1);
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                // Time scale 0 stops time-scaled game logic while the popup waits for input.
                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.UseSkill:
                SetLabel("技能冷却已结束，\n点击[00ffff]技能[-]即可产生爆发速度", 0, 20);
                objSound20JiNengLengQue.SetActive(true);

                ShowDialogType(objUserInputDialog);
                ShowHideSkillObject(true);
				
				// 暂停游戏逻辑，例如Monster的移动 等等
                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击右下角技能按钮");
                labelTouchInfo.text = "点击屏幕继续";

                //开始保护玩家
                if (PlayerManager.ins != null)
                {
                    // The player is kept safe while the skill tutorial waits for the button press.
                    PlayerManager.ins.KeepRoleSafe();
                }
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.Archer:
                SetLabel("弓兵的[ff0000]箭支[-]虽然强大，        但却可以通过\n[00ff00]跳跃[-]或[00ff00]下滑[-]进行闪避", 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.AllowInput:
                text = GetTextFromLua(2);
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.Boss:
                text = GetTextFromLua(5);
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.Revive:
                // Revive swaps to its own border. Because that border is not in the list,
                // ShowDialogType hides both standard panels.
                ShowBackBorder(true, false);
                ShowDialogType(objReviveBorder);

                GameRootBLL.SetTimeScale(0f);
                ShowHideInfo(false);
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.EndlessInGame:
                SetLabel("请注意路上的[00ff00]加时道具[-]，\n[ff0000]计时结束[-]，本次比赛也将结束\n坚持的时间越长，奖励越丰厚", 0, 20);
                objSound21JiaShiDaoJu.SetActive(true);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.AfterJieli:
                SetLabel("请维持您的[00ffff]魅力指数[-]，\n当魅力指数[ff0000]归零[-]时，\n您的冲客就会离开", 0, 20);
                objSound22MeiLiZhiShu.SetActive(true);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.DirectReverse:
                //倒退
                SetLabel("挑战失败后,进入反向惩罚。\n上下、左右操作对调。", 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.AllowInput_Brain:
                SetLabel("恭喜你！\n已经完成了[00ffff]最强大脑[-]教学。\n操作解锁，更多[ff0000]惊喜[-]等着你！", 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.FirstXingyun:
                text = GetTextFromLua(3);
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.UseXingYunShouHu:
                text = GetTextFromLua(4);
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                // Here the prompt asks the player to use the guard item, which UseXingYunShouHu
                // handles, instead of a plain tap.
                labelTouchInfo.text = "点击使用幸运守护";
                StopTimeCounter();

                ShowHideXingYunObject(true);
                break;


            case Enum_TeachDialogType.GestureShiJian:
                text = "本关为倒计时关卡\n您可以在沿途获取闹钟补充时间，倒计时结束未到达终点，游戏失败";
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            case Enum_TeachDialogType.GestureQiqiu:
                text = "气球可以让你速度减慢，在危急的时候使用气球效果更佳";
                SetLabel(text, 0, 20);
                ShowDialogType(objUserInputDialog);

                GameRootBLL.SetTimeScale(0f);
                SetControlInfo("点击屏幕继续");
                labelTouchInfo.text = "点击屏幕继续";
                StopTimeCounter();
                break;

            default:
                GodBLL.gameState = Enum_GameState.Game_Running;
				dradevan.Tools.ConstValue.isHideUI = false;
                break;
        }
    }

    /// <summary>
    /// Pauses the shared counters and the current timed game. The flag records this so DestroySelf
    /// resumes the timed game.
    /// </summary>
    private void StopTimeCounter()
    {
        TimeCounter.PauseSomeCounter();
        if (GameMainBLL.instance != null)
        {
            GameMainBLL.instance.uiRootBLL.Pause_TimeGame_Curr();
        }

        isPauseTimeCounter = true;
    }

    private void ShowBackBorder(bool showRevive, bool showOther)
    {
        // Each border is optional, so null references are skipped.
        if (objReviveBorder != null)
        {
            objReviveBorder.SetActive(showRevive);
        }

        if (objOtherBorder != null)
        {
            objOtherBorder.SetActive(showOther);
        }
    }

    private void ShowHideXingYunObject(bool show)
    {
        if (objUseXingYunShouHu != null)
        {
            objUseXingYunShouHu.SetActive(show);
        }
    }
    private void ShowHideInfo(bool show)
    {
        if (labelControlInfo != null)
        {
        }
    }

    private void SetControlInfo(string text)
    {
        if (labelControlInfo != null)
        {
        }
    }

    /// <summary>
    /// Calls Init first, so the list is filled even if this runs before Start.
    /// </summary>
    private void ShowDialogType(GameObject showObj)
    {
        Init();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null)
            {
                list[i].SetActive(list[i].Equals(showObj));
            }
        }
    }

    private void SetLabel(string text, int spacingX, int spacingY)
    {
        // Text and spacing are set only when a label is assigned. UseSkillStep1 passes 0 line
        // spacing, while SetDialog passes 20.
        if (labelText != null)
        {
            labelText.text = text;

            labelText.spacingX = spacingX;
            labelText.spacingY = spacingY;
        }
    }

    private void ShowHideSkillObject(bool show)
    {
        if (objUseSkill != null)
        {
            // objArraw is switched together with objUseSkill, and only when objUseSkill is
            // assigned.
            objUseSkill.SetActive(show);
			objArraw.SetActive(show);
        }
    }

    /// <summary>
    /// Shared exit for every closing path. Time scale returns to 1 and the object is removed
    /// through the Teach pool without freeing its resources.
    /// </summary>
    private void DestroySelf()
    {
        TimeCounter.ResumeSomeCounter();
        GameRootBLL.SetTimeScale(1f);

        //使Teach对象和子对象全部消失, 但不消除资源
        ObjectManager.Destroy(Enum_PoolName.Teach.ToString(), transform, 0f, false);

        GodBLL.gameState = Enum_GameState.Game_Running;
		dradevan.Tools.ConstValue.isHideUI = false;

        // The timed game resumes only if StopTimeCounter ran for this popup.
        if (isPauseTimeCounter)
        {
            if (GameMainBLL.instance != null)
            {
                GameMainBLL.instance.uiRootBLL.Resume_TimeGame_Curr();
            }
            TimeCounter.ResumeSomeCounter();
        }
    }

    /// <summary>
    /// Tap-to-continue handler. UseSkill, Revive and UseXingYunShouHu stay open; their own handlers
    /// close them. EndlessInGame calls InitChongCi on the UI root before closing.
    /// </summary>
    public void ContinueRun()
    {
        switch (type)
        {
            case Enum_TeachDialogType.UseSkill:
            case Enum_TeachDialogType.Revive:
            case Enum_TeachDialogType.UseXingYunShouHu:
                
                break;
            case Enum_TeachDialogType.EndlessInGame:
                GameMainBLL.instance.uiRootBLL.InitChongCi();
                DestroySelf();
                break;
            default:
                DestroySelf();
                break;
        }
    }

    /// <summary>
    /// Fires the skill through the player manager, hides the skill prompt, and closes the popup.
    /// </summary>
    public void UseSkill()
    {
        //开始使用技能
        if (PlayerManager.ins != null)
        {
            PlayerManager.ins.UseSkill(false);
        }
        ShowHideSkillObject(false);


        DestroySelf();
    }

    /// <summary>
    /// The guard object is hidden only when a player manager exists, but the popup closes either
    /// way.
    /// </summary>
    public void UseXingYunShouHu()
    {
        //开始使用幸运守护
        if (PlayerManager.ins != null)
        {
            PlayerManager.ins.Use_XingYunShouHu(false);
            ShowHideXingYunObject(false);
        }

        DestroySelf();
    }

    /// <summary>
    /// The first call switches the skill tutorial to its double-tap stage by swapping the text,
    /// voice object, prompt and arrow for the hand. bClicked turns every later call into a no-op.
    /// </summary>
    public void UseSkillStep1()
    {
        //移动到第二步
        if (bClicked)
        {
            return;
        }

        bClicked = true;
        SetLabel("[00ffff]双击屏幕[-]也可以快速释放技能\n现在请尝试用[ff0000]双击[-]来放技能吧", 0, 0);
        objSound20JiNengLengQue.SetActive(false);
        objSound23ShiFangJiNeng.SetActive(true);
        labelTouchInfo.text = "双击屏幕释放技能";
        objArraw.SetActive(false);
        objHand.SetActive(true);
    }

    /// <summary>
    /// Closes only a Revive popup; other types ignore this button.
    /// </summary>
    public void ContinueRun_Revive()
    {
        if (type == Enum_TeachDialogType.Revive)
        {
            DestroySelf();
        }
    }
}
