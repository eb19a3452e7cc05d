/*
 * Keeps two kinds of timers. TimeData_Low_CS holds a list of TimeData_Low_Node countdowns and
 * ticks them every timeLow seconds through InvokeRepeating. Each tick subtracts timeLow from a
 * node's remaining seconds and passes the new value to its callback, and a node whose value
 * reaches zero or below removes itself from its owner's list. Times_CS dispatches in Update on
 * attrCountType to a revive countdown, a one-second combo window or a running game clock. The game
 * clock reports elapsed Time.time minus the summed length of pauses, which Pause_Curr,
 * TimeOther_new and Resume_Curr record in that order.
 */
using UnityEngine;
using System.Collections.Generic;
/***
 * 倒计时管理：按固定间隔(秒)递减每个计时节点的剩余时间，并回调当前剩余时间
 * **/

public class TimeData_Low_CS : MonoBehaviour {

    private  TimeData_Low_CS low;

    private int index;
    /// <summary>
    /// Tick interval in seconds and also the amount subtracted per tick. Being static, it is shared
    /// by every manager and node. Start passes it to InvokeRepeating once, so changing it later
    /// alters the decrement but not the tick period.
    /// </summary>
    public static int timeLow = 10;

    /// <summary>
    /// Live countdowns. Nodes remove themselves through DeletOne, so this list can shrink while
    /// Runn or Clear is working through it.
    /// </summary>
    private List<TimeData_Low_Node> List_TimeData_Low_Node = new List<TimeData_Low_Node>();
	void aWake () {
        index = 0;
    }
    void Awake()
    {
        // low is handed to every node so the node can unregister itself. Clear resets the id
        // counter before any node is created.
        low = this;
        Clear();
    }
    void Start()
    {
        // The first tick comes with no delay, then one every timeLow seconds.
        InvokeRepeating("Runn",0,timeLow);
    }
   
    void Runn()
    {
        if (List_TimeData_Low_Node.Count > 0)
        {
            // Works on a snapshot because ComputeTime can end in DeletOne, which removes from the
            // list. Walking the live list would skip the entry after a removed node. Example with
            // timeLow 10 and a 25-second node: the ticks report 15, 5, then -5, and the -5 tick
            // unregisters it.
            TimeData_Low_Node[] nodes = List_TimeData_Low_Node.ToArray();
            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i].ComputeTime();
            }
        }
    }

    /// <param name="timeStart">设定倒计时(秒)</param>
    public void SetTimeData_StartTime(double timeStart, TimeData_Low_Node.TimeRun_Finish t,ref TimeData_Low_Node node)
    {
        Debug.Log("------------设定倒计时的对象--------timeStart: "+timeStart +"  index: "+index);
        // The node goes back through ref so the caller can keep it and call its Clear to cancel
        // early. Ids count up from 0 and restart at 0 after Clear, so they are unique only between
        // clears.
        node = new TimeData_Low_Node(low, timeStart, index, t);
        List_TimeData_Low_Node.Add(node);
        index++;
        
    }

    /// <summary>
    /// Removes the first node whose id matches, then stops. An unknown id changes nothing.
    /// </summary>
    public void DeletOne(int index)
    {
        if (List_TimeData_Low_Node.Count > 0)
        {
            for (int i = 0; i < List_TimeData_Low_Node.Count; i++)
            {
                if (List_TimeData_Low_Node[i].index == index)
                {
                    List_TimeData_Low_Node.Remove(List_TimeData_Low_Node[i]);
                    break;
                } 
            }
        }
    }
   
    //释放资源
    public void OnDestroy()
    {
        Clear();

    }
    void Clear()
    {
        index = 0;
        if (List_TimeData_Low_Node.Count > 0)
        {
            // Walks backward because each node's Clear calls DeletOne, which removes that node
            // from this list. Going backward keeps the lower positions valid, and the List.Clear
            // afterwards drops anything still left.
            for (int i = List_TimeData_Low_Node.Count-1; i >=0; i--)
            {
                if (List_TimeData_Low_Node[i] != null)
                {
                    List_TimeData_Low_Node[i].Clear();
                }
            }
            List_TimeData_Low_Node.Clear();
        }
    }

}

public class TimeData_Low_Node
{  
    public int index;//唯一标识

    public delegate void TimeRun_Finish(double time_curr);

    public TimeRun_Finish OnTimeRun_Finish;
   

    public double time_Current;//当前剩余的时间(秒)

    private TimeData_Low_CS low;

    public TimeData_Low_Node(TimeData_Low_CS low,double time_Start, int index, TimeRun_Finish t)
    {
        this.low = low;
        this.index = index;
        time_Current = time_Start;
        OnTimeRun_Finish = t;
    }
    
    public void ComputeTime()
    {
        // Subtracts the fixed interval rather than measured time, so the count assumes ticks
        // arrive on schedule.
        time_Current = time_Current - TimeData_Low_CS.timeLow;
        
        Debug.Log(index + "号计时器 >>>>剩余时间 "+time_Current);
        // Only a node with a callback unregisters itself, and its callback sees the final
        // non-positive value first. A node created with a null callback keeps counting into
        // negative values until it is removed by id or by the manager's Clear.
        if (OnTimeRun_Finish != null)
        {
            OnTimeRun_Finish(time_Current);
            if (time_Current <= 0)
            {
                Clear();
            }
        }
    }

    public void Clear()
    {
        // Nulling the callback first means a node still in Runn's snapshot stops reporting once it
        // is cleared.
        OnTimeRun_Finish = null;
        if (low != null)
        {
            low.DeletOne(index);
        }
    }
}
public class Times_CS : MonoBehaviour {

    public enum Enum_TimeCountType
    {
        None,
        ResumeGame,//复活
        LianJiTime,//连击
        JiQiaoTime,//技巧
		GameTime,//游戏开始的记数
    }
    public enum Enum_TimeType_NSNS
    {
        None = 0,
        Pause_GameTime_NSNS = 1,  //全部暂停  
        Add_GameTime_NSNS = 2,//增加 
        Low_GameTime_NSNS = 3,//减少
		GameTime_NSNS = 4,//游戏中(全部开始)

    }

    /// <summary>
    /// Set in Start by the first instance only; later instances leave it unchanged.
    /// </summary>
    public static Times_CS ins;

    public Enum_TimeType_NSNS timeType;
   
    private Enum_TimeCountType type;

    /// <summary>
    /// Selects which timer Update drives. None stops the revive and combo counters and makes the
    /// application pause and focus handlers do nothing.
    /// </summary>
    public Enum_TimeCountType attrCountType
    {
        get { return type; }
        set
        {
            type = value;
        }
    }
    void Start()
    {
        if (ins == null)
        {
            ins = this;
        }
    }
	
	// Update is called once per frame
	void Update () {

        // ResumeGame runs the revive countdown and also keeps the pause length current. LianJiTime
        // runs the one-second combo window. GameTime and None go straight to the game clock below.
        switch (attrCountType)
        {
            case Enum_TimeCountType.ResumeGame:
                DelayTimeMethod();
                TimeOther_new();
                break;
            case Enum_TimeCountType.LianJiTime:
                DelayTimeMethod_1();
                break;
        }

        #region//Curr
        // The game clock only runs between TimeStart_new and Stop_Curr.
        if (isStartCurr)
        {
            if (GodBLL.gameState == Enum_GameState.Game_Running)//游戏中
            {
                if (attrCountType == Enum_TimeCountType.GameTime)
                {
                    if (timeType == Enum_TimeType_NSNS.Pause_GameTime_NSNS)
                    {
                        //暂停时不更新游戏时间
                    }
                    else
                    {
                        if (GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
                        {
                            TimeRun_new();
                        }
                    }
                }
                // During a pause, TimeOther_new keeps measuring its length so Resume_Curr can take
                // it off the clock.
                switch (timeType)
                {
                    case Enum_TimeType_NSNS.GameTime_NSNS:
                        break;
                    case Enum_TimeType_NSNS.Pause_GameTime_NSNS://暂停
                        TimeOther_new();
                        break;
                }

            }else if (GodBLL.gameState ==  Enum_GameState.Game_UI_Pause)//不在游戏状态(比如看广告，还有看广告暂停((暂停isPauseCurr状态要开始))和弹出选项暂停(不能更改isPauseCurr状态))
            {
                // UI pauses also measure pause length, but only once Pause_Curr has moved
                // enumOtherTime into its pause state.
                TimeOther_new();
            }
        }
        #endregion

        #region//无尽模式时，自动根据当前的里程来赋值
        if (dradevan.Tools.ConstValue.isEndless || dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.无尽模式 || dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
        {
            if (GameMainBLL.instance != null && PlayerManager.ins !=null)
            {
                // In endless modes, the player's straight-line distance is copied into the shared
                // value every frame.
                dradevan.Tools.ConstValue.iDistance = PlayerManager.ins.attrSumStraightDis;
            }
        }
        #endregion
    }

    public void ResetState()
    {
        attrCountType = Enum_TimeCountType.None;
    }

    #region//外部调用的主方法(注意时间!!!)
    public void SetGameTime_2()
    {
        attrCountType = Enum_TimeCountType.GameTime;
    }
    public void SetGameTime_3()
    {
        // Endless and gesture modes grant revive time through ReviveGameTime_New, which ends in
        // the same running state as the else branch.
        if (dradevan.Tools.ConstValue.isEndless || dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.无尽模式 || dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.欢乐无尽 || dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.手势模式)//这三种模式必须调用时间，其他必须调用只有全局唯一设定才有效，其他要调用的，并不是全局唯一的时间修改(不唯一的话，显示时间会出错)
        {
            ReviveGameTime_New();
        }
        else
        {
            attrCountType = Enum_TimeCountType.GameTime;
            timeType = Enum_TimeType_NSNS.GameTime_NSNS;
            GodBLL.gameState = Enum_GameState.Game_Running;
        }
    }
    #endregion
    void OnApplicationPause()
    {
        if (attrCountType != Enum_TimeCountType.None)
        {
            // Adds the real time since fTimeStart to fTakenTime. The focus handler then restarts
            // fTimeStart, and for the revive countdown it also discards the total.
            fTakenTime += Time.realtimeSinceStartup - fTimeStart;
        }
    }

    void OnApplicationFocus()
    {
        if (attrCountType != Enum_TimeCountType.None)
        {
            fTimeStart = Time.realtimeSinceStartup;
            ResetTimeBegin();
        }
    }
    #region//连击时的，游戏里面的暂停
    /// <summary>
    /// 计时器复位
    /// </summary>
    public void ClearDelay_1()
    {
        GameMainBLL.instance.uiRootBLL.HideLianJi();
        // Setting None ends the combo window, so Update stops calling DelayTimeMethod_1.
        attrCountType = Enum_TimeCountType.None;
        fTakenTime = 0;
        
    }
    public void SetBegin()
    {
        // Restarts the window from now. Both fields are shared with the revive countdown.
        fTakenTime = 0;
        fTimeStart = Time.realtimeSinceStartup;
       
    }

    #region//连击
    private void DelayTimeMethod_1()
    {
        // Frame time comes from realtimeSinceStartup, so the one-second window ignores
        // Time.timeScale.
        fTakenTime += Time.realtimeSinceStartup - fTimeStart;
        fTimeStart = Time.realtimeSinceStartup;

        if (GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
        {
            if (fTakenTime >= 1)
            {
                ClearDelay_1();
            }
        }
    }
    #endregion
    #endregion
    #region//复活设置时间
    private void DelayTimeMethod()
    {
        fTakenTime += Time.realtimeSinceStartup - fTimeStart;
        fTimeStart = Time.realtimeSinceStartup;

        if(GameMainBLL.instance != null)
        {
            // Truncates to whole seconds and reports the seconds left: with timeTaken 5 and
            // fTakenTime 2.7 the callback gets 3. When _current reaches 6 the callback gets -1 and
            // counting restarts from zero, since attrCountType stays ResumeGame.
            int _current = (int)fTakenTime;
            GameMainBLL.instance.TimesCallback(timeTaken - _current);
            if (_current > timeTaken)
            {
                fTakenTime = 0;
            }
        }
        
    }
    #region//复位
    #region//复活
    /// <summary>
    /// 计时器开始
    /// </summary>
    public void timeBegin(float t, int taken)
    {
        timeDelay = t;
        timeTaken = taken;
        fTakenTime = 0;

        // Arms the revive countdown; Update picks it up through ResumeGame on its next call.
        attrCountType = Enum_TimeCountType.ResumeGame;
        fTimeStart = Time.realtimeSinceStartup;
    }
    /// <summary>
    /// 计时器复位
    /// </summary>
    private void ResetTimeBegin()
    {
        // Only the revive countdown restarts here; a combo window keeps the time it has already
        // counted.
        if(attrCountType == Enum_TimeCountType.ResumeGame){
            fTakenTime = 0;
            fTimeStart = Time.realtimeSinceStartup;
        }
    }
    #endregion

    #endregion
    public int timeTaken;
    public float timeDelay = 1;
    private float fTimeStart;
    private float fTakenTime;
    #endregion
    #region NSNScurr 逻辑添加减少时间


    #region//原始数据

    /// <summary>
    /// Pause state machine. Pause_Curr sets 游戏_TO_非游戏, and the next TimeOther_new stamps the pause
    /// start and moves to 非游戏时间. Resume_Curr then adds the pause to the total and moves to
    /// 非游戏_TO_游戏.
    /// </summary>
    enum EnumOtherTime
    {
        None = -1,
        游戏时间 = 0,
        游戏_TO_非游戏 = 1,
        非游戏时间 = 2,
        非游戏_TO_游戏 = 3,
    }

    EnumOtherTime enumOtherTime = EnumOtherTime.None;

    private bool isPauseCurr = false;//暂停
    private bool isStartCurr = false;//开始
	#endregion

    #region//第二部分,游戏开始即开始
    #region//初始化数据
    
    float fTime_Start_new;
    [HideInInspector]
    public float fTime_Taken_new;
    float fTime_Other_new;
    [HideInInspector]
    public float fTime_Change_new;
    //已暂停的时间总和
    float fTime_Other_new_Add;

    /// <summary>
    /// Returns the last value computed by TimeRun_new without recomputing it, so the value stays
    /// fixed while the clock is paused.
    /// </summary>
    public float attrRealTime//返回(时实时间)
    {
        get { return fTime_Taken_new; }
    }
    #endregion


    #region//开始时的时间(时实时间)
    /// <summary>
    /// Resets every clock field, sets the running state and starts the game clock from the current
    /// Time.time.
    /// </summary>
    public void TimeStart_new()
    {
        enumOtherTime = EnumOtherTime.None;
        if(enumOtherTime == EnumOtherTime.None)
        {
            enumOtherTime = EnumOtherTime.游戏时间;
            fTime_Start_new = Time.time;
            fTime_Other_new_Add = 0;
            fTime_Other_new = 0;
            fTime_Taken_new = 0;
            fTime_Change_new = 0;
            attrCountType = Enum_TimeCountType.GameTime;
            GodBLL.gameState = Enum_GameState.Game_Running;

            timeType = Enum_TimeType_NSNS.GameTime_NSNS;

            isPauseCurr = false;//暂停
            isStartCurr = true;//开始
            dradevan.Tools.Print.cout("----------->>>设置游戏开始的时间点>>>>>>fTime_Start_new: " + fTime_Start_new, dradevan.Tools.Enum_Cout_Type.Info, dradevan.Tools.Enum_Author.OZ, "yellow");
        }
        
    }
    #endregion
    #region//游戏开始倒计时
    public void TimeRun_new()
    {
        // Elapsed game seconds. Example: with a start at 5 and one 6-second pause, at Time.time 30
        // the clock shows 30 - 5 - 6 = 19.
        fTime_Taken_new = Time.time - fTime_Start_new - fTime_Other_new_Add;
        float f = dradevan.Tools.ConstTools.GetFloatNIm(fTime_Taken_new, 1);
        GameMainBLL.instance.uiRootBLL.label_temp_time.text = GameMainBLL.instance.uiRootBLL.Add_0_time(f);

        GameMainBLL.instance.uiRootBLL.Updata_GameTime_Curr(fTime_Taken_new);//更新游戏时间
    }
    #endregion
    #region//游戏暂停倒计时
    float fTime;
    public void TimeOther_new()
    {
        // Stamps the pause start once per pause; later calls only update the measured length.
        if(enumOtherTime == EnumOtherTime.游戏_TO_非游戏)
        {
            fTime = Time.time;
            enumOtherTime = EnumOtherTime.非游戏时间;
        }
        fTime_Other_new = Time.time - fTime;
    }
    #endregion
    #region//复活游戏进行时刻倒计时
    /// <summary>
    /// Seconds added on revive in gesture mode.
    /// </summary>
    [HideInInspector]
    public int timeAdd_Sign = 10;
    [HideInInspector]
    public int timeAdd_Stage = 10;
    [HideInInspector]
    public float fStageModelStartTime = 30f;

    /// <summary>
    /// 复活游戏进行时刻倒计时
    /// </summary>
    public void ReviveGameTime_New()
    {
        float temp = 0; //游戏中的时间
        float dTime = 0;
        if (dradevan.Tools.ConstValue.isEndless || dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.无尽模式)
        {
            temp = GameMainBLL.instance.uiRootBLL.fTimeGame_endless;
            // When fTimeGame_endless is below iEndlessReviveTime, the difference is added: 4
            // against 10 adds 6. Otherwise nothing is added.
            if (temp < PlayerManager.ins.iEndlessReviveTime)
            {
                dTime = PlayerManager.ins.iEndlessReviveTime - temp;
                GameMainBLL.instance.uiRootBLL.Add_Low_TimeGame_Curr(dTime);
            }
            dradevan.Tools.ConstTools.LogError(PlayerManager.ins.fEndlessModelStartTime + " >>>无尽模式复活剩余时间>> " + temp + "  时间差:" + dTime);
        }
        else if (dradevan.Tools.ConstValue.attrStageMode == Enum_StageMode.手势模式)
        {
            GameMainBLL.instance.uiRootBLL.objEndlessCountDown.SetActive(false);
            GameMainBLL.instance.uiRootBLL.Add_Low_TimeGame_Curr(timeAdd_Sign);
            dradevan.Tools.ConstTools.LogError(PlayerManager.ins.fGestureTotalTime + " >>>>>>手势模式复活剩余时间>>>>>>>    +10秒 ");
        }


        attrCountType = Enum_TimeCountType.GameTime;
        GodBLL.gameState = Enum_GameState.Game_Running;
        timeType = Enum_TimeType_NSNS.GameTime_NSNS;
    }
    #endregion

    public void Pause_Curr()
    {
        // Only the first call of a pause arms the state machine, so repeated calls do not restart
        // the measured length.
        if (!isPauseCurr)
        {
            timeType = Enum_TimeType_NSNS.Pause_GameTime_NSNS;
            enumOtherTime = EnumOtherTime.游戏_TO_非游戏;
        }
        isPauseCurr = true;
    }
    public void Resume_Curr()
    {
        timeType = Enum_TimeType_NSNS.GameTime_NSNS;
        // Adds the pause to the total only if TimeOther_new ran during it. A pause with no such
        // call adds nothing to fTime_Other_new_Add.
        if (enumOtherTime == EnumOtherTime.非游戏时间)
        {
            fTime_Other_new_Add += fTime_Other_new;
            enumOtherTime = EnumOtherTime.非游戏_TO_游戏;
        }
        isPauseCurr = false;
    }
    public void Stop_Curr()
    {
        // Stops updating the game clock; its fields keep their values until TimeStart_new.
        timeType = Enum_TimeType_NSNS.None;
        isStartCurr = false;

    }
    #endregion
    #endregion
}
