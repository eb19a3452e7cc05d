/*
 * Shows a mission's award slots from a Lua table and whether the mission's goal has been reached.
 * Set copies the name, iconName and num of each shown entry into an AwardInnerModel slot.
 * ShowHideFinishedFlag switches the back sprite and the reached and not-reached labels. When both
 * of its flags are true, it also stores a callback and a mission index and enables the scale
 * tween. Callback_FinishedAnimation then passes that index to the callback once and disables the
 * tween. Awake puts each instance in the not-reached state.
 */
using UnityEngine;
using System;
using LuaInterface;

public class AwardModel : MonoBehaviour
{
    /// <summary>
    /// 本关的奖励个数（最多个数100）
    /// </summary>
    private int iAwardNum;
    /// <summary>
    /// 所有奖励显示的组件
    /// </summary>
    public AwardInnerModel[] arrInnerModel;
    /// <summary>
    /// 背景
    /// </summary>
    public UISprite spriteBack;

    /// <summary>
    /// 动画结束后的回调
    /// </summary>
    private Action<int> action_AnimationFinished;
    public TweenScale tweenAnimation;

    public UILabel labelState;
    public GameObject objYiDaCheng;
    public UILabel labelYiDaCheng;
    public UILabel labelWeiDaCheng;

    // Use this for initialization
    void Awake()
    {
        ShowHideFinishedFlag(false, false, null, 0);
    }
    void Start()
    {

    }
    /// <summary>
    /// 设置奖励
    /// </summary>
    /// <param name="awardNum">本关的奖励个数（最多个数100）</param>
    /// <param name="table">LuaTable</param>
    public void Set(int awardNum, LuaTable table)
    {
        int iMax = this.arrInnerModel.Length;
        this.iAwardNum = awardNum;
        int iLuaCount = table.Count;
        AwardInnerModel innerModel = null;
        LuaTable t = null;

        string name = null;
        string iconName = null;
        string num = null;
        // Every slot is visited: the first awardNum show entries from the Lua table, the rest are
        // hidden. Lua tables start at 1, hence i + 1. Slots beyond the table's entries are hidden
        // too.
        for (int i = 0; i < iMax; i++)
        {
            innerModel = this.arrInnerModel[i];
            // With 6 slots, awardNum 3 and a table of 2 entries, slots 0 and 1 show table[1] and
            // table[2], and slots 2 to 5 are hidden.
            if (i < this.iAwardNum && i < iLuaCount)
            {
                t = table[i + 1] as LuaTable;
                // Each shown entry is read as a table with name, iconName and num fields.
                name = t["name"].ToString();
                iconName = t["iconName"].ToString();
                num = t["num"].ToString();
                innerModel.ShowHide(true);
                innerModel.Set(name, iconName, num);
            }
            else
            {
                innerModel.ShowHide(false);
            }
        }
    }

    /// <summary>
    /// Stays 1 until an animated ShowHideFinishedFlag call stores another index.
    /// </summary>
    private int iMissionIndex = 1;
    public void ShowHideFinishedFlag(bool showObject, bool showAnimation, Action<int> action_AnimationFinished,int missionIndex)
    {
        // The callback and index are replaced only when objYiDaCheng is set and both flags are
        // true. Any other call leaves an earlier pending callback in place.
        if (this.objYiDaCheng != null && showObject && showAnimation )
        {
            this.action_AnimationFinished = action_AnimationFinished;
            this.iMissionIndex = missionIndex;
            if (this.tweenAnimation != null)
            {
                this.tweenAnimation.enabled = true;
            }
        }
        // The background and labels are updated on every call, whether or not the animation runs.
        SetBackStage(showObject);
    }
    private void SetBackStage(bool isDaCheng)
    {
        if (this.spriteBack != null)
        {
            if (isDaCheng)
                this.spriteBack.spriteName = "Back_Purple";
            else
            {
                this.spriteBack.spriteName = "Back_Gray";
            }
        }
        if (this.labelYiDaCheng != null && this.labelWeiDaCheng != null)
        {
            this.labelYiDaCheng.gameObject.SetActive(isDaCheng);
            this.labelWeiDaCheng.gameObject.SetActive(!isDaCheng);
        }
    }
    public void Callback_FinishedAnimation()
    {
        if (this.action_AnimationFinished != null)
        {
            this.action_AnimationFinished(this.iMissionIndex);
            // Clearing the callback after calling it means a second finish event does nothing
            // until ShowHideFinishedFlag stores a new callback.
            this.action_AnimationFinished = null;
        }
        
        if (this.tweenAnimation != null)
        {
            this.tweenAnimation.enabled = false;
        }
    }
}
