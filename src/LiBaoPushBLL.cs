/*
 * Chooses which promotion pack, if any, to show when the player enters a view. StartPush runs
 * StartPush_ as a coroutine on GodBLL's instance, which reads the arrData row indexed by the view
 * type: column 0 is a state and column 1 a pipe-separated list of push IDs. State 1 uses the
 * listed IDs, state 0 clears the key callbacks, and any other state is looked up in tableCondition
 * through GetPushType. The IDs are queued in listPushID and shown one at a time by ShowNext.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 礼包促销
/// 按照界面推出不同的促销礼包
/// </summary>
public class LiBaoPushBLL
{
    private List<string> listPushID = new List<string>();
    public bool[] arrHasEnterView = null;

    public Event_Key_Left event_Key_Left;
    public Event_Key_Right event_Key_Right;

    /// <summary>
    /// Rows follow Enum_ViewType order, so row 0 is 任务 and row 8 is 主界面; column 0 selects the state
    /// handled in StartPush_.
    /// </summary>
    public string[,] arrData = new string[,]
    {
        // --- 事件编号
        {"0","30001"},   //任务

        {"0","30006"},   //成就--没有
        {"0","30006"},   //商店--没有
        {"0","30006"},   //道具--没有
        {"1","30006"},   //礼包--改变了条件系统
        
        {"0","30001|30002"},
        {"0","30006"},   //--游戏中复活后 --没有
        {"0","30001"},   //我的冲客
        {"0","30001"},   //主界面
    };

    /// <summary>
    /// 参数ID对应的事件
    /// </summary>
    public System.Collections.Hashtable tableCondition = new System.Collections.Hashtable();
    /// <summary>
    /// 条件id对应的列号
    /// {条件id,[进入界面改编状态值,状态成立时显示的礼包id下标,状态不成立时显示的礼包id下标]}
    /// </summary>
    public enum Enum_ConditionIndex
    {
        ConditionType, ChengLiID, BuChengLiID,
    }

    public enum Enum_ConditionType
    {
        未购买角色 = 100,
        首次进入界面 = 101,
    }

    public LiBaoPushBLL()
    {
        // One flag per arrData row, so it can be indexed with the view type.
        arrHasEnterView = new bool[arrData.GetLength(0)];
    }

    public void PaseData()
    {

    }

    /// <summary>
    /// 界面类型
    /// </summary>
    public enum Enum_ViewType
    {
        任务,
        成就,
        商店,
        道具,
        礼包,
        选关界面,
        游戏内复活后,
        我的冲客,
        主界面,
    }

    /// <summary>
    /// 开始检测 
    /// </summary>
    /// <param name="type">界面类型</param>
    public void StartPush(Enum_ViewType type)
    {
        GodBLL.instance.StartCoroutine(StartPush_(type));
    }

    public static bool bPushForbidden = false;
    public IEnumerator StartPush_(Enum_ViewType type)
    {
        // Waits three frames first; bPushForbidden, if set, cancels just this one push and is then
        // reset.
        yield return 1;
        yield return 1;
        yield return 1;
        if (bPushForbidden)
        {
            bPushForbidden = false;
            yield break;
        }
        //--- 如果引导正在执行 则不加载礼包促销--------
        if (TeachBLL.ins != null)
        {
            yield break;
        }

        int i = (int)type;
        string pushID = null;
        // View types past the table's rows leave pushID null, which leads to the failure callback.
        if (i < arrData.GetLength(0))
        {
            int state = 0;
            int.TryParse(arrData[i, 0], out state);
            
            if (state == 1)
            {
                pushID = arrData[i, 1];
            }
            else if (state == 0)
            {
                event_Key_Left = null;
                event_Key_Right = null;
            }
            else
            {
                bool isBuyRole = GodBLL.IsHaveChongKe(true);
                // A state other than 0 or 1 is used as a condition ID key into tableCondition.
                pushID = GetPushType(state, isBuyRole, arrHasEnterView[(int)type]);
            }
        }
        if (false == string.IsNullOrEmpty(pushID))
        {
            // For example "30001|30002" queues two IDs, shown in order by successive ShowNext
            // calls.
            string[] a = pushID.Split('|');
            if (a.Length > 0)
            {
                listPushID.Clear();
                listPushID.AddRange(a);
                ShowNext();
            }
        }
        //失败
        else
        {
            if (OnEvent_Laod_Fail_LiBao != null)
            {
                OnEvent_Laod_Fail_LiBao();
            }
        }
        // Set only after the decision, so a 首次进入界面 condition sees false on the first entry.
        arrHasEnterView[(int)type] = true;
    }

    /// <summary>
    /// 失败
    /// </summary>
    public Event_Laod_Fail_LiBao OnEvent_Laod_Fail_LiBao;

    /// <summary>
    /// 失败
    /// </summary>
    public delegate void Event_Laod_Fail_LiBao();

    /// <summary>
    /// 获取礼包id
    /// </summary>
    /// <returns></returns>
    private string GetPushType(int conditionID,bool isBuyRole,bool hasEnterView)
    {
        string sid = conditionID.ToString();
        if (tableCondition.ContainsKey(sid))
        {
            bool isConditionTrue = false;
            string strPushID = null;

            // The row holds the condition type, then the push IDs for when the condition holds and
            // when it does not, at the columns named by Enum_ConditionIndex.
            string[] row = tableCondition[sid] as string[];
            
            // Condition types other than the two handled leave isConditionTrue false, so the
            // second ID column is returned.
            int iType = int.Parse(row[(int)Enum_ConditionIndex.ConditionType]);
            Enum_ConditionType type = (Enum_ConditionType)iType;

            //判断条件类型
            switch (type)
            {
                //首次进入界面
                case Enum_ConditionType.首次进入界面:
                    isConditionTrue = (hasEnterView == false);
                    break;
                //在判断没有推出东西的情况下判断是否购买角色
                case Enum_ConditionType.未购买角色:
                    isConditionTrue = (isBuyRole == false);
                    break;
            }
            //根据状态得到的值
            strPushID = row[isConditionTrue ? (int)Enum_ConditionIndex.ChengLiID : (int)Enum_ConditionIndex.BuChengLiID];
            return strPushID;
        }
        // Unknown condition IDs give an empty string, which StartPush_ treats as failure.
        return string.Empty;
    }

    /// <summary>
    /// 执行下一个显示
    /// </summary>
    public void ShowNext()
    {
        if (listPushID.Count > 0)
        {
            string id = listPushID[0];
            listPushID.RemoveAt(0);
            // Empty entries, as from "30001||30002", are skipped by recursing to the next ID.
            if (string.IsNullOrEmpty(id))
            {
                ShowNext();
            }
            else
            {
                ShowPushView(id);
            }
        }
        else
        {
            // With the queue empty, event_Key_Left is invoked only while in game.
            if (dradevan.Tools.ConstValue.isInGame)
            {
                if(event_Key_Left != null)
                {
                    event_Key_Left();
                }
            }
        }
    }

    private void ShowPushView(string id)
    {
        Transform tran = dradevan.Tools.ConstTools.NewPrefab(Enum_PrefabName.LiBaoViewUiRoot_33.ToString(),Enum_PrefabType.UI,Enum_PrefabType.UI.ToString());
        if(tran)
        {
            // Moves the spawned view to local position (-6000, 6000, 0).
            tran.localPosition = new Vector3(-6000,6000,0);
        }
    }

    public delegate void Event_Key_Left();
    public delegate void Event_Key_Right();

    void OnDestroy()
    {
        if (event_Key_Left != null)
        {
            event_Key_Left = null;
        }
        if (event_Key_Right != null)
        {
            event_Key_Right = null;
        }
        if (OnEvent_Laod_Fail_LiBao != null)
        {
            OnEvent_Laod_Fail_LiBao = null;
        }
    }
}
