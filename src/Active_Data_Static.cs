/*
 * Tracks which time-limited activities are running and applies their rules on the client.
 * Load_Server_Actives_Data rebuilds four parallel lists (ids, start, end, remaining span) and
 * active_seconds from ActivityData, drops expired entries, reads the activity table if any remain
 * and builds one PlayerPrefs key per activity. The IsHave methods, GetList_ser and the 108 methods
 * read that state by shared index, so they depend on it having run. Judge_Words turns collected
 * words for activity 103 into reward rounds, the trial-role methods count down trial items and
 * queue a popup, and a purchase counter lives in PlayerPrefs.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;


public class Active_Data_Static {

    public static Active_Data_Static ins;

    public int iGameTimes;
    public int iGameStars_From12;
    [HideInInspector]
    public double seconds;
    [HideInInspector]
    public int AutoCompelteTimes;
    public int enterGameTimes_Need;
    public int starsNum_Need;

    /// <summary>
    /// 需要读取的活动列表
    /// </summary>
    [HideInInspector]
    public Dictionary<int, string> dic_Key_Load_Active;

    public string KeyActive = "KeyActive";
    public int starsFrom = 12;
    public List<Dictionary<int, int>> list_Form = new List<Dictionary<int, int>>();

    [HideInInspector]
    public string key_playerprebs_times = Enum_KeyPlayerPrefs.KeyActive_GetTimes.ToString();
    /// <summary>
    /// 所有充值的次数记录
    /// </summary>
    [HideInInspector]
    public string Key_Times_PayALL = "Key_ChongZhi_";


    /// <summary>
    /// 物品ID，记录活动奖励次数
    /// </summary>
    private int[,] id_jiangli;
    /// <summary>
    /// 物品数量，记录活动奖励次数
    /// </summary>
    private int[,] num_jiangli;

    /// <summary>
    /// 角色对应的打活动之后进入使用状态
    /// </summary>
    private bool isDelayShowView_ShiYong;
    private RoleData.NSNS_FormType formType;

    /// <summary>
    /// 剩余秒数
    /// </summary>
    [HideInInspector]
    public double[] active_seconds;
    /// <summary>
    /// 获取的开启的活动列表
    /// </summary>
    [HideInInspector]
    public List<DateTime> dateTime_start_active = new List<DateTime>();
    [HideInInspector]
    public List<DateTime> dateTime_end_active = new List<DateTime>();
    [HideInInspector]
    public List<TimeSpan> timeSpan_active = new List<TimeSpan>();
    [HideInInspector]
    public List<int> List_Active_ser = new List<int>();

    [HideInInspector]
    public enum EnumActiveLoadType {
        None,
        活动持续中,
        本活动已完成 = 4,
    }

    public enum Enum_KeyPlayerPrefs {
        KeyActive_Have,
        KeyActive_GameTimes,
        KeyActive_GameStars,
        KeyActive_GetTimes,
    }

    /// <summary>
    /// Clears any pending trial-end popup and resets the stored role to EnumLength.
    /// </summary>
    public void Init() {
        isDelayShowView_ShiYong = false;
        formType = RoleData.NSNS_FormType.EnumLength;
    }

    /// <summary>
    /// Increments the purchase count stored under Key_Times_PayALL, starting at 1 when the key is
    /// absent, and saves PlayerPrefs at once.
    /// </summary>
    public void SaveData_PayTimes() {
        int num = 0;
        bool bHave = PlayerPrefs.HasKey(Key_Times_PayALL);
        if (bHave) {
            num = PlayerPrefs.GetInt(Key_Times_PayALL);
            num++;
        }
        else {
            num = 1;
        }
        PlayerPrefs.SetInt(Key_Times_PayALL, num);
        PlayerPrefs.Save();
        Debug.LogError(bHave + "   SaveData_PayTimes: " + num);
    }

    /// <summary>
    /// 所有充值过得次数
    /// </summary>
    /// <returns></returns>
    public int GetPayTimse() {
        // Returns 0 when nothing has been recorded yet.
        int num = 0;
        if (PlayerPrefs.HasKey(Key_Times_PayALL)) {
            num = PlayerPrefs.GetInt(Key_Times_PayALL);
        }
        return num;
    }

    public void JieSuan_JiangLi_PiaoZi(Transform transform) {

    }

    /// <summary>
    /// Checks the collected words for activity 103 and turns every complete set into one reward
    /// round; when that activity row is absent it does nothing.
    /// </summary>
    public void Judge_Words() {
        //次数正常计数
        Debug.Log("不论胜利或者失败---都进行文字收集的判断");

        //data活动奖励  108*1888:101*1888:103*1888:
        Active_Data_Node nodeData = GodBLL.publicData.Get_Active_Data((int)ActivityData.EActivityID.E_ACTIVITY_ID_103);
        if (nodeData != null) {

            string data = nodeData.strStageStarData[(int)Active_Data_Node.Enum_Active_Data_Index.需求数量];
            // The 需求数量 column holds ':'-separated entries; each is split on '*', with field 1 the
            // needed count and field 2 the word id passed to Activity_GetWordNum.
            string[] data_split = data.Split(':');

            int[] word_char_num = new int[data_split.Length];
            int[] need_char_num = new int[data_split.Length];
            string[] id_char = new string[data_split.Length];
            bool[] bWords = new bool[data_split.Length];

            for (int i = 0; i < data_split.Length; i++) {
                bWords[i] = false;
                string[] spar = data_split[i].Split('*');
                need_char_num[i] = int.Parse(spar[1]);
                id_char[i] = spar[2];

                //看看当前词条的文字个数
                word_char_num[i] = GodBLL.publicData.Activity_GetWordNum(id_char[i]);
                Debug.LogError("当前:" + word_char_num[i] + "   活动需求:" + need_char_num[i] + "  需求道具ID:" + id_char[i]);
                if (word_char_num[i] >= need_char_num[i]) {
                    //等于大于
                    bWords[i] = true;
                }
            }

            //判断是否全都都文字足够
            //结算次数算是成功次数
            int success_i = 0;
            for (int i = 0; i < bWords.Length; i++) {
                if (bWords[i]) {
                    success_i++;
                }
            }

            // A round counts only when every entry has enough words: the counter rises, each
            // needed count is spent, and the method calls itself to test the reduced stock.
            // Holding 5 of a word that needs 2 gives two rounds, and the third check fails with 1
            // left.
            if (success_i == bWords.Length) {

                AutoCompelteTimes = AutoCompelteTimes + 1;
                Debug.LogError("自动奖励结算的次数: " + AutoCompelteTimes);
                for (int i = 0; i < bWords.Length; i++) {

                    GodBLL.publicData.Activity_ChangeWordNum(id_char[i], -need_char_num[i]);

                }

                Judge_Words();
            }
            else {
                //判断活动条件足界奖励

                if (AutoCompelteTimes > 0) {
                    // The first failing check pays out: the 奖励道具 column holds ':'-separated
                    // id*amount pairs, and each pair is granted once per counted round, so 2
                    // rounds of "101*5" add 5 twice after From_ID5_To_EnumIndex maps the id.
                    string[] jiangli = nodeData.strStageStarData[(int)Active_Data_Node.Enum_Active_Data_Index.奖励道具].Split(':');
                    id_jiangli = new int[AutoCompelteTimes, jiangli.Length];
                    num_jiangli = new int[AutoCompelteTimes, jiangli.Length];



                    Debug.LogError("------活动奖励: " + nodeData.strStageStarData[(int)Active_Data_Node.Enum_Active_Data_Index.奖励道具] + "  spp.Length:  " + jiangli.Length);
                    for (int i = 0; i < AutoCompelteTimes; i++) {
                        for (int j = 0; j < jiangli.Length; j++) {
                            string[] spps = jiangli[j].Split('*');
                            id_jiangli[i, j] = int.Parse(spps[0]);
                            num_jiangli[i, j] = int.Parse(spps[1]);

                            GodBLL.publicData.ChangeItemNum_No_PiaoZi((Enum_ItemID)GodBLL.publicData.From_ID5_To_EnumIndex(id_jiangli[i, j]), num_jiangli[i, j]);
                        }
                    }
                }

                Debug.LogError("-------跳出---------活动奖励次数: " + AutoCompelteTimes);
                // This branch runs once per outer call, at the deepest recursion, and clearing the
                // counter keeps the next call from paying these rounds again.
                AutoCompelteTimes = 0;

            }

        }
    }


    /// <summary>
    /// 只获取级别
    /// </summary>
    /// <param name="formType"></param>
    /// <param name="level"></param>
    /// <param name="times"></param>
    public void GetActive_JiangLi_FormType(RoleData.NSNS_FormType formType, ref int level, ref int times) {
        // Get_JiangLi_DaoJu_Num fills both the trial item id and the level; times is then the
        // player's stock of that item, and level goes straight back to the caller.
        int daoju = 0;
        GodBLL.publicData.Get_JiangLi_DaoJu_Num(formType, ref daoju, ref level);
        times = GodBLL.publicData.GetItemNum((Enum_ItemID)daoju);
    }

    /// <summary>
    /// 测试的人物使用
    /// </summary>
    public void Cut_Try_Times(RoleData.NSNS_FormType formType) {
        // Roles for which IsHaveChongKe is true are left untouched, as are roles whose trial item
        // id comes back as 0 or less.
        if (GodBLL.IsHaveChongKe(formType)) {
            return;
        }

        int daoju = 0;
        int level = 0;
        GodBLL.publicData.Get_JiangLi_DaoJu_Num(formType, ref daoju, ref level);
        int times = 0;
        if (daoju > 0) {
            Enum_ItemID itemID = (Enum_ItemID)daoju;
            GodBLL.publicData.ChangeItemNum_No_PiaoZi(itemID, -1);
            times = GodBLL.publicData.GetItemNum(itemID);
            Debug.LogError(" 非寻宝模式 >这里计算>>>减少试用次数>>>>当前人物>" + formType + "  当前次数:" + times);


            //非宝箱模式只要次数到达就立即提示弹窗
            if (times <= 0 && ConstValue.attrStageMode != Enum_StageMode.寻宝模式) {
                // Outside 寻宝模式 the popup is queued as soon as the stock reaches 0; in 寻宝模式 nothing
                // is queued here.
                Set_ShiYong_FormType(formType);
            }
        }
    }

    /// <summary>
    /// 宝箱使用完立即弹出形象使用结束面板
    /// </summary>
    public void Set_ShiYong_FormType(RoleData.NSNS_FormType type) {

        // Only records the request; the panel opens on the next ShowView_ShiYong call, and a
        // second request before then overwrites the role.
        isDelayShowView_ShiYong = true;
        formType = type;
    }

    public void ShowView_ShiYong() {
        if (isDelayShowView_ShiYong) {
            // Clearing the flag first means each request opens the panel once, however often this
            // is called.
            isDelayShowView_ShiYong = false;
            GodBLL.publicData.Click_ShiYong(formType, null, 2);
        }
    }



    /// <summary>
    /// Searches from the end and removes only the last matching entry, at the same index, from the
    /// four parallel lists.
    /// </summary>
    public void RemoveActiver_ser_At(ActivityData.EActivityID ID) {
        //data-server
        for (int i = List_Active_ser.Count - 1; i >= 0; i--) {
            if (List_Active_ser[i] == (int)ID) {
                Debug.LogError(ID + " 指定活动ID  移除了--");
                List_Active_ser.RemoveAt(i);
                dateTime_start_active.RemoveAt(i);
                dateTime_end_active.RemoveAt(i);
                timeSpan_active.RemoveAt(i);
                break;
            }
        }
    }



    /// <summary>
    ///  需要getActive()方法返回最新数据
    /// </summary>
    public void Load_Server_Actives_Data() {
        // All four lists are rebuilt from scratch, so entry i in each always describes the same
        // activity.
        dateTime_start_active.Clear();
        dateTime_end_active.Clear();
        timeSpan_active.Clear();
        List_Active_ser.Clear();
        // Walks ids 103 to 108 in order; 104 to 106 are skipped as permanent, so only 103, 107 and
        // 108 can enter the lists, each at most once.
        for (int iaid = (int)ActivityData.EActivityID.E_ACTIVITY_ID_103; iaid <= (int)(ActivityData.EActivityID.E_ACTIVITY_ID_108); iaid++) {
            ActivityData.EActivityID aid = (ActivityData.EActivityID)iaid;
            //==========永久活动，不用计算时间
            if (aid == ActivityData.EActivityID.E_ACTIVITY_ID_104 ||
                aid == ActivityData.EActivityID.E_ACTIVITY_ID_105 ||
                aid == ActivityData.EActivityID.E_ACTIVITY_ID_106) {
                continue;
            }

            if (ActivityData.Singleton().isOpen(aid)) {
                List_Active_ser.Add(iaid);

                // Whether an activity is open comes from ActivityData.isOpen, while begin, end and
                // span come from getDataNew's record for the same id.
                dateTime_start_active.Add(ActivityData.Singleton().getDataNew((ActivityData.EActivityID)iaid).begin);
                dateTime_end_active.Add(ActivityData.Singleton().getDataNew((ActivityData.EActivityID)iaid).end);
                timeSpan_active.Add(ActivityData.Singleton().getDataNew((ActivityData.EActivityID)iaid).span);
            }
        }



        // When nothing is open the method stops here, leaving active_seconds and
        // dic_Key_Load_Active as the previous call left them.
        if (List_Active_ser.Count > 0) {




            // active_seconds holds each span in seconds at the same index; a span of 1 day 2 hours
            // gives 93600.
            active_seconds = new double[timeSpan_active.Count];
            for (int i = 0; i < timeSpan_active.Count; i++) {

                Debug.LogError("当前开启的活动>>>>" + List_Active_ser[i] + "<<<开始:" + dateTime_start_active[i] + "  结束:" + dateTime_end_active[i] + "  剩余:" + timeSpan_active[i]);
                active_seconds[i] = timeSpan_active[i].TotalSeconds;
                Debug.LogError(List_Active_ser[i] + "   剩余时间>>>>" + active_seconds[i].ToString());
            }

            // Every expired activity is removed, and active_seconds is then rebuilt so its
            // indices line up with the lists.
            for (int i = List_Active_ser.Count - 1; i >= 0; i--) {
                if (active_seconds[i] <= 0) {
                    //活动时间结束
                    Debug.LogError("活动时间结束了>>>>>>>>>移除-->");
                    List_Active_ser.RemoveAt(i);
                    dateTime_start_active.RemoveAt(i);
                    dateTime_end_active.RemoveAt(i);
                    timeSpan_active.RemoveAt(i);
                }

            }
            active_seconds = timeSpan_active.ConvertAll(t => t.TotalSeconds).ToArray();

            #region ====读取活动数据内容
            // The activity table is read at most once: the loop breaks at the first id that
            // IsHaveActivity_Data accepts, and that check reads active_seconds, so it has to come
            // after the rebuild above.
            for (int i = List_Active_ser.Count - 1; i >= 0; i--) {
                if (IsHaveActivity_Data((ActivityData.EActivityID)List_Active_ser[i])) {
                    Debug.Log("----可以读取----------活动相关内容");
                    string path = "Active_Data";
                    GodBLL.instance.readData.ReadData_BTB(path, Read_Data_33.Enum_ReadType.活动内容);
                    break;
                }
            }

            #endregion



            Debug.LogError("<<<" + List_Active_ser.Count + "个有效的活动>>>");


            #region ====读取活动的固定KEY内容
            string KeyActive = "Key_Active_";
            dic_Key_Load_Active = new Dictionary<int, string>();
            for (int i = List_Active_ser.Count - 1; i >= 0; i--) {

                string date_start_ = dateTime_start_active[i].ToShortDateString();
                string date_start = date_start_.Replace("/", "_");
                Debug.LogError(List_Active_ser[i] + " >>>>>>>>>>开启活动的时间>>>>" + date_start_ + "   替换后:  " + date_start);
                // The key joins the local prefix, the start date's culture-dependent short form
                // with '/' replaced by '_', and the id, so a new start date for the same activity
                // yields a new key.
                string key = KeyActive + date_start + "_" + List_Active_ser[i];
                // Add cannot meet a duplicate here because each id enters the list at most once.
                dic_Key_Load_Active.Add(List_Active_ser[i], key);
                Debug.LogError(">>>>活动ID: " + List_Active_ser[i] + "  活动KEY值: " + key);

            }
            #endregion
        }

    }

    /// <summary>
    ///  判断活动状态返回true开启，返回false不开启
    /// </summary>
    public bool IsHaveActivity_Data(ActivityData.EActivityID act) {
        bool bHave = false;
        // Walks from the end and stops at the first live entry with the requested id; seconds of 0
        // or below are clamped to 0 and those entries are skipped. A live 106 is matched but still
        // reported false.
        for (int i = List_Active_ser.Count - 1; i >= 0; i--) {
            if (active_seconds[i] <= 0) {
                //活动时间结束
                active_seconds[i] = 0;
            }
            else {
                if (List_Active_ser[i] == (int)act) {
                    if (act == ActivityData.EActivityID.E_ACTIVITY_ID_106) {
                        //星光因为强制刷新，必须此处不可以判断
                    }
                    else {
                        bHave = true;
                    }

                    break;
                }
            }
        }

        return bHave;
    }

    /// <summary>
    /// 判断等级界面的按钮活动状态返回true开启，返回false不开启
    /// </summary>
    public bool IsHaveActivity_Data_InList() {
        bool bHave = false;

        // True when any live entry holds an id from 103 to 108 other than 106; the inner break
        // ends only the scan for the current id, and the result stays true once set.
        for (int k = (int)ActivityData.EActivityID.E_ACTIVITY_ID_103; k <= (int)ActivityData.EActivityID.E_ACTIVITY_ID_108; k++) {
            if (k == (int)ActivityData.EActivityID.E_ACTIVITY_ID_106) {
                continue;
            }

            for (int i = 0; i < List_Active_ser.Count; i++) {
                if (active_seconds[i] <= 0) {
                    //活动时间结束
                    active_seconds[i] = 0;
                }
                else {
                    if (List_Active_ser[i] == k) {
                        bHave = true;
                        break;
                    }
                }
            }
        }


        return bHave;
    }

    /// <summary>
    /// 获取在list中位置，否则-1
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public int GetList_ser(int ID) {
        // The index found also addresses the date, span and active_seconds lists after a rebuild.
        int count = -1;

        for (int i = 0; i < List_Active_ser.Count; i++) {
            if (List_Active_ser[i] == ID) {
                count = i;
                break;
            }
        }

        return count;
    }


    /// <summary>
    /// 108买一送一的活动，购买一次即可
    /// </summary>
    public void Give_Once_108(DaoJu_Node_33 node33) {
        int action = (int)ActivityData.EActivityID.E_ACTIVITY_ID_108;
        //先判断活动是否开启中
        if (GetList_ser(action) != -1) {
            Debug.Log("108活动买1送1开启中-------!!");
            //再判断是不是已经购买过
            if (Get_Have_108()) {
                Debug.Log("108活动已经购买过了----没有赠送了------------!!");
            } else {
                //做本地保存记录
                Save_108();
            }


        }


    }

    //保存key == 1
    public void Save_108() {
        string key = string.Empty;
        // Writes nothing when 108 has no entry in dic_Key_Load_Active.
        if (dic_Key_Load_Active.TryGetValue((int)ActivityData.EActivityID.E_ACTIVITY_ID_108, out key)) {
            Debug.Log("108的存储key值:" + key);
            PlayerPrefs.SetInt(key, 1);
            PlayerPrefs.Save();
        }
    }

    public bool Get_Have_108() {
        string key = string.Empty;
        // A closed 108 counts as already bought, and so does an open one with no key entry;
        // otherwise the answer is whether Save_108 has written its key.
        if (GetList_ser((int)ActivityData.EActivityID.E_ACTIVITY_ID_108) == -1) {
            //本活动没有开启也计算结束
            return true;
        }

        if (dic_Key_Load_Active.TryGetValue((int)ActivityData.EActivityID.E_ACTIVITY_ID_108, out key)) {
            return PlayerPrefs.HasKey(key);
        }

        return true;
    }





}
