/*
 * Per-level statistics counters kept in fixed ushort arrays: player action counts, item uses, item
 * trigger directions, kills per enemy type, and the Enum_CountType tallies. Gameplay code changes
 * slots through the Add and Set methods. The Get methods read single slots or sums, which are
 * computed as int. GetAllSaveData writes four of the arrays into one string: each array as
 * '|'-separated numbers, and the four joined by '*'. ParseSaveData(string) reads that string back
 * into the same arrays by position. arrItemTriggerType is counted and reset but is not part of the
 * saved string. ResetAll zeroes every array.
 */
using UnityEngine;
using System.Text;
using dradevan.Item;

/// <summary>
/// 收集到的数据 先宽表 后自动生成动态
/// </summary>
public class CollectData
{
    //不需要保存
    private int iIndex;
    /// <summary>
    /// Shared by all instances. The constructor copies it into iIndex and then increments it, so
    /// each object gets its own sequence number. Equals compares only that number, so two objects
    /// with identical counts are still unequal.
    /// </summary>
    private static int iCounter = 0;
    public int ID_Star;

    /// <summary>
    /// 对应每次关卡内key之和
    /// </summary>
    public enum Enum_CountType
    {
        PlayerDead,
        PlayerRevive,
        PlayerUseSkill,

        StageClearTime,
        FullHpClearStageTime,
        LoseOneHpClearStageTime,
        KillBossTime,

        KillBossNum,

        UnlockStageNum,
        SkillUpdateTime,
        ItemUpdateTime,
        EquipmentUpdateTime,
        RoleUpdateTime,

        SignInNum,

        /// <summary>
        /// Must stay last because it sizes arrOtherCount. Saved values are matched to slots by
        /// position, so inserting a member before it shifts where every later saved value is read
        /// back.
        /// </summary>
        EnumLength,
    }

    /// <summary>
    /// 对应Enum_PlayerAction
    /// </summary>
    public ushort[] arrPlayerActionTime = new ushort[4]; //如果第二个参数是Enum_PlayerAction.AttackKey，第4位是左右方向都按下，需要再加

    
    /// <summary>
    /// Indexed by item id; the Add and Get methods treat -1 as no item. The constructor reads its
    /// length from the model.
    /// </summary>
    public ushort[] arrItemNum;            //道具类型-使用次数

    /// <summary>
    /// 0自动触发/被动触发后多少时间左右或者向前 1 向左 2 向右 3 向后 4 左右都行
    /// </summary>
    public ushort[] arrItemTriggerType;

    /// <summary>
    /// >=18
    /// </summary>
    public ushort[] arrKillEnemy = new ushort[18];       //Enum_EnemyType

    /// <summary>
    /// One slot per Enum_CountType member, in declaration order.
    /// </summary>
    public ushort[] arrOtherCount = new ushort[(int)Enum_CountType.EnumLength];  //4个保存到存档


    public CollectData()
    {
        iIndex = iCounter;
        iCounter++;
        // The length is read from the model once, here; a later change to attrItemNum does not
        // resize the arrays of existing objects.
        this.arrItemNum = new ushort[dradevan.framework.Manager_BLL.instance.model.attrItemNum];
        // Five slots, one for each of the five trigger kinds listed in the field's summary.
        this.arrItemTriggerType = new ushort[5];
    }

    #region 玩家动作
    public void AddPlayerActionTime(Enum_PlayerAction actionType)
    {
        this.arrPlayerActionTime[(int)actionType]++;
    }

    public void SetPlayerActionTime(Enum_PlayerAction actionType, int num)
    {
        // The cast keeps only the low 16 bits, so 70000 is stored as 4464 and -1 as 65535.
        this.arrPlayerActionTime[(int)actionType] = (ushort)(num);
    }

    public int GetPlayerActionTime(Enum_PlayerAction actionType)
    { 
        return this.arrPlayerActionTime[(int)actionType];
    }

    /// <summary>
    /// 左右移动的总次数
    /// </summary>
    /// <returns></returns>
    public int GetPlayerLeftRightActionTime()
    { 
        // Sums slots 2 and 3. The ushort operands are added as int, so the total can go above
        // 65535.
        return this.arrPlayerActionTime[2] + this.arrPlayerActionTime[3];
    }

    public void ResetPlayerActionTime()
    {
        for (int i = 0, iLength = this.arrPlayerActionTime.Length; i < iLength; i++)
        {
            this.arrPlayerActionTime[i] = 0;
        }
    }
    #endregion

    #region 存储成字符串
    /// <summary>
    /// Writes each slot in index order with '|' only between values, so [1,0,2,3] becomes
    /// "1|0|2|3".
    /// </summary>
    public string GetPlayerActionSaveData()
    {
        //保存动作
        StringBuilder sb = new StringBuilder();
        for (int i = 0, iLength = this.arrPlayerActionTime.Length; i < iLength; i++)
        {
            sb.Append(arrPlayerActionTime[i]);
            if (i + 1 < iLength)
                sb.Append('|');
        }

        return sb.ToString();
    }

    public void ParsePlayerActionData(string data)
    {
        // A null string throws in Split. See ParseSaveData(string, ref ushort[]) for how short or
        // malformed input is handled.
        ParseSaveData(data, ref this.arrPlayerActionTime);
    }
    #endregion


    #region 道具使用
    public void AddItemNum(int idEnum)
    {
        // -1 is the no-item value and is ignored; any other index outside the array throws.
        if (idEnum == -1) return;
        this.arrItemNum[idEnum]++;
    }

    public void AddItemNum(int idEnum,int num)
    {
        if (idEnum == -1) return;
        // The sum wraps as ushort arithmetic does: 65530 plus 10 gives 4.
        this.arrItemNum[idEnum] += (ushort)num;
    }

    public void SetItemNum(int idEnum,int num)
    {
        // Unlike AddItemNum, this does not filter -1, so -1 throws here.
        this.arrItemNum[idEnum] = (ushort)num;
    }

    public int GetItemNum(int idEnum)
    {
        if (idEnum == -1) return 0;
        return this.arrItemNum[(int)idEnum];
    }

    /// <summary>
    /// Counts only the four item kinds named in the condition and skips every other slot. A slot
    /// index with no matching Enum_ItemID member never matches.
    /// </summary>
    public int GetAllItemNum()
    {
        int num = 0;
        Enum_ItemID item;
        for (int i = 0, iLength = this.arrItemNum.Length; i < iLength; i++)
        {
            item = (Enum_ItemID)i;
            if (item == Enum_ItemID.CiTie || //磁铁
                item == Enum_ItemID.DoubleEnergy || //双倍动力
                item == Enum_ItemID.WuDi ||        //无敌
                item == Enum_ItemID.JinBiShuangBei)//金币双倍
            {
                num += this.arrItemNum[i];
            }
        }
        return num;
    }

    public void ResetItemNum()
    {
        for (int i = 0, iLength = this.arrItemNum.Length; i < iLength; i++)
        {
            this.arrItemNum[i] = 0;
        }
    }

    public string GetItemSaveData()
    { 
        //保存道具
        StringBuilder sb = new StringBuilder();
        for (int i = 0, iLength = this.arrItemNum.Length; i < iLength; i++)
        {
            sb.Append(arrItemNum[i]);
            if (i + 1 < iLength)
                sb.Append('|');
        }
        return sb.ToString();
    }

    public void ParseItemData(string data)
    {
        ParseSaveData(data, ref this.arrItemNum);
    }
    #endregion


    #region 击杀敌人
    /// <summary>
    /// -1 is ignored. The array has 18 slots, so any other value outside 0–17 throws.
    /// </summary>
    public void KillEnemy(int type)
    {
        if (type == -1) return;
        this.arrKillEnemy[type]++;
    }

    public void SetKillEnemy(Enum_EnemyType type, int num)
    {
        this.arrKillEnemy[(int)type] = (ushort)num;
    }

    public int GetKillEnemyNum(int type)
    {
        if (type == -1) return 0;
        return this.arrKillEnemy[type];
    }

    public int GetTotalKillEnemyNum()
    {
        int num = 0;
        for (int i = 0, iLength = this.arrKillEnemy.Length; i < iLength; i++)
        {
            num += this.arrKillEnemy[i];
        }
        return num;
    }

    /// <summary>
    /// Counts a slot as a boss when its Enum_EnemyType name contains "Boss_", so renaming enum
    /// members changes the result. An index with no enum member formats as a number and never
    /// matches.
    /// </summary>
    public int GetKillBossNum()
    {
        string bossString = "Boss_";
        string enumName = null;

        int num = 0;
        for (int i = 0, iLength = this.arrKillEnemy.Length; i < iLength; i++)
        {
            enumName = ((Enum_EnemyType)i).ToString();
            if (enumName.IndexOf(bossString) != -1)
            {
                num += this.arrKillEnemy[i];
            }
        }
        return num;
    }

    /// <summary>
    /// 清空所有击杀敌人的数据
    /// </summary>
    public void ResetKillEnemyNum()
    {
        for (int i = 0, iLength = this.arrKillEnemy.Length; i < iLength; i++)
        {
            this.arrKillEnemy[i] = 0;
        }
    }

    public string GetKillEnemySaveData()
    {
        //保存
        StringBuilder sb = new StringBuilder();
        for (int i = 0, iLength = this.arrKillEnemy.Length; i < iLength; i++)
        {
            sb.Append(arrKillEnemy[i]);
            if (i + 1 < iLength)
                sb.Append('|');
        }
        return sb.ToString();
    }

    public void ParseKillEnemyData(string data)
    {
        ParseSaveData(data, ref arrKillEnemy);
    }
    #endregion


    #region 4个key带进游戏本地的几个数据
    /// <summary>
    /// StageClearTime keeps the smallest positive time seen, with 0 meaning nothing recorded yet.
    /// Stored 0 and delta 90 gives 90; then delta 75 gives 75; then delta 120 leaves 75. Passing
    /// delta 0 while a value is stored sets the slot back to 0. Every other type adds delta to its
    /// slot.
    /// </summary>
    public void AddOtherCount(Enum_CountType type, int delta)
    {
        int index = (int)type;
        switch (type)
        {
            case Enum_CountType.StageClearTime://关卡完成时间
                if (arrOtherCount[index] > 0)
                {
                    arrOtherCount[index] = (ushort)Mathf.Min(delta, arrOtherCount[index]);
                }
                else
                {
                    arrOtherCount[index] = (ushort)delta;
                }
                break;
            default:
                arrOtherCount[index] += (ushort)delta;
                break;
        }
        //防止溢出
        arrOtherCount[index] = (ushort)Mathf.Clamp(arrOtherCount[index], 0, 65535);
    }

    public ushort GetOtherCount(Enum_CountType type)
    {
        return arrOtherCount[(int)type];
    }

    public void SetOtherCount(Enum_CountType type, int num)
    {
        this.arrOtherCount[(int)type] = (ushort)num;
        //防止溢出
        arrOtherCount[(int)type] = (ushort)Mathf.Clamp(arrOtherCount[(int)type], 0, 65535);
    }

    public void ResetOtherCount(Enum_CountType type)
    {
        this.arrOtherCount[(int)type] = 0;
    }

    public void ResetOtherCount()
    {
        for (int i = 0, iLength = this.arrOtherCount.Length; i < iLength; i++)
        {
            arrOtherCount[i] = 0;
        }
    }

    /// <summary>
    /// Same "a|b|c" format as the other arrays, one value per Enum_CountType slot.
    /// </summary>
    public string GetOtherSaveData()
    {
        //保存动作
        StringBuilder sb = new StringBuilder();
        for (int i = 0, iLength = this.arrOtherCount.Length; i < iLength; i++)
        {
            sb.Append(arrOtherCount[i]);
            if (i + 1 < iLength)
                sb.Append('|');
        }
        return sb.ToString();
    }

    public void ParseOtherData(string data)
    {
        ParseSaveData(data, ref this.arrOtherCount);
    }
    #endregion


    #region 道具触发方向统计
    /// <summary>
    /// -1 is ignored; other indices must be 0–4.
    /// </summary>
    public void ItemTrigger_AddTime(int iTriggerCountType)
    {
        if (iTriggerCountType == -1) return;

        this.arrItemTriggerType[iTriggerCountType]++;
    }

    public void ItemTrigger_SetTime(int iTriggerCountType, int num)
    {
        this.arrItemTriggerType[iTriggerCountType] =(ushort) num;
    }

    public int ItemTrigger_GetTime(int iTriggerCountType)
    {
        if (iTriggerCountType == -1) return 0;

        // FullDirection also counts automatic triggers, so its reported value is its own slot plus
        // the AutoTrigger slot.
        if (iTriggerCountType == (int)Enum_TriggerCountType.FullDirection)//向左右都行的时候
        {
            return this.arrItemTriggerType[iTriggerCountType] + this.arrItemTriggerType[(int)Enum_TriggerCountType.AutoTrigger];//1234都行
        }

        return this.arrItemTriggerType[iTriggerCountType];
    }

    public void ItemTrigger_ResetTime()
    {
        for (int i = 0, iLength = (int)Enum_TriggerCountType.EnumLength; i < iLength; i++)
        {
            this.arrItemTriggerType[i] = 0;
        }
    }
    #endregion

    #region 存储
    /// <summary>
    /// 获取所有存储数据 关卡通过后调用过
    /// </summary>
    /// <returns></returns>
    public string GetAllSaveData()
    {
        // The four sections are written in this fixed order, and ParseSaveData(string) reads them
        // back by the same position, so the two methods must change together.
        string strPlayerAction = GetPlayerActionSaveData();
        string strItem = GetItemSaveData();
        string strKillEnemy = GetKillEnemySaveData();
        string strOther = GetOtherSaveData();

        StringBuilder sb = new StringBuilder();
        sb.Append(strPlayerAction);
        sb.Append('*');
        sb.Append(strItem);
        sb.Append('*');
        sb.Append(strKillEnemy);
        sb.Append('*');
        sb.Append(strOther);

        return sb.ToString();
    }

    /// <summary>
    /// 解析整体存储数据
    /// </summary>
    /// <param name="data"></param>
    public void ParseSaveData(string data)
    {
        if (string.IsNullOrEmpty(data))
        {
            return;
        }

        // An empty section is skipped and leaves its array as it was. A fifth or later section
        // falls to default and is ignored.
        string[] arr = data.Split('*');
        for (int i = 0, iLength = arr.Length; i < iLength; i++)
        {
            if (string.IsNullOrEmpty(arr[i])) continue;

            switch (i)
            {
                case 0://动作
                    ParseSaveData(arr[i], ref this.arrPlayerActionTime);
                    break;

                case 1://道具
                    ParseSaveData(arr[i], ref this.arrItemNum);
                    break;
                case 2://击杀敌人
                    ParseSaveData(arr[i], ref this.arrKillEnemy);
                    break;
                case 3://其他key
                    ParseSaveData(arr[i], ref this.arrOtherCount);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Fills the array from index 0 with as many '|'-separated values as both sides have. For
    /// example, "5|6" into a 4-slot array sets slots 0 and 1 and keeps slots 2 and 3; extra values
    /// are dropped. ushort.Parse throws on an empty field, non-digits or a value above 65535, and
    /// any slots written before that point stay changed.
    /// </summary>
    public void ParseSaveData(string data, ref ushort[] array)
    {
        string[] arr = data.Split('|');

        for (int i = 0, iLength = Mathf.Min(arr.Length, array.Length); i < iLength; i++)
        {
            array[i] = ushort.Parse(arr[i]);
        }
    }
    #endregion

    /// <summary>
    /// Also clears arrItemTriggerType, which the save string does not cover.
    /// </summary>
    public void ResetAll()
    {
        this.ResetPlayerActionTime();
        this.ResetItemNum();
        this.ResetKillEnemyNum();
        this.ResetOtherCount();
        this.ItemTrigger_ResetTime();
    }
    #region 重载
    public override bool Equals(object obj)
    {
        var tempC = obj as CollectData;
        // Equality depends only on the constructor-assigned iIndex, not on any counter values.
        return tempC != null && iIndex == tempC.iIndex;
    }
    #endregion
}
