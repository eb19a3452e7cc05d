/*
 * Loads game configuration tables, given as two-dimensional string arrays, into the shared
 * GodBLL.publicData store; it also holds the game's fixed UI text and a small resource-loading
 * helper. ReadData_BTB and ReadData_Evbelio hand Read123 a callback that ends in SetDataMethod.
 * SetDataMethod picks a table by Enum_ReadType, clears that table's collection and then runs the
 * matching Init_ method. Most Init_ methods copy each row into a node's string array and either
 * append the node or store it under a key parsed from column 0 or 1. The item table (TongJi) and
 * the extra-mission table are instead parsed column by column into typed fields. Exceptions raised
 * while filling a table are caught and logged, so a bad row ends that table's load part way and
 * the rows before it stay loaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class Read_Data_33
{
    /// <summary>
    /// Every member has an explicit value, so reordering members does not change any id. Most ids
    /// run from 30000 to 30080 with a gap from 30037 to 30039, and one member sits at 40005.
    /// Casting an id from the gap gives a value with no named member.
    /// </summary>
    public enum Enum_ID_LiBao
    {
        None = 30000,
        全明星冲客 = 30001,
        复活大礼包 = 30002,
        新手礼包 = 30003,
        体验礼包 = 30004,
        新年礼包 = 30005,
        超值大礼包 = 30006,
        碎片礼包 = 30007,
        理工男礼包 = 30008,
        蓝海豚金币 = 40005,
        独家预约礼包_360 = 30009,
        新手兑换礼包 = 30010,
        安徽台独家礼包 = 30011,
        补偿礼包A = 30012,
        补偿礼包B = 30013,
        补偿礼包C = 30014,
        补偿礼包D = 30015,
        补偿礼包E = 30016,
        超值礼包_360 = 30017,
        超值礼包 = 30018,
        土豪礼包 = 30019,
        特权礼包 = 30020,
        爽快礼包 = 30021,
        快感礼包 = 30022,
        新手礼包_360 = 30023,
        独家礼包_360 = 30024,
        儿童节礼包 = 30025,
        端午节礼包 = 30026,
        开局礼包 = 30027,
        缤纷礼包 = 30028,
        夏日礼包 = 30029,
        开心礼包 = 30030,
        欢乐礼包 = 30031,
        欢享礼包 = 30032,
        极速礼包 = 30033,
        冲刺礼包 = 30034,
        狂飙礼包 = 30035,
        角色补偿礼包 = 30036,
        小角色补偿礼包 = 30040,
        补偿礼包F = 30041,
        补偿礼包G = 30042,
        补偿礼包H = 30043,
        补偿礼包I = 30044,
        专属礼包 = 30045,
        专享礼包 = 30046,
        定制礼包 = 30047,
        wifi礼包 = 30048,
        假日礼包 = 30049,
        超夯大礼包 = 30050,
        吐槽礼包 = 30051,
        欢乐复活礼包 = 30052,
        隐藏奖励 = 30053,
        高级冲刺礼包 = 30054,
        三星特权礼包 = 30055,
        终极大礼包 = 30056,
        特权礼包2 = 30057,
        特权礼包3 = 30058,
        爽快礼包2 = 30059,
        爽快礼包3 = 30060,
        快感礼包2 = 30061,
        快感礼包3 = 30062,
        补偿礼包金币 = 30063,
        补偿礼包一键满级 = 30064,
        补偿礼包角色一键满级 = 30065,
        补偿礼包钻石6元 = 30066,
        补偿礼包钻石12元 = 30067,
        补偿礼包钻石18元 = 30068,
        补偿礼包钻石30元 = 30069,
        补偿礼包钻石60元 = 30070,
        补偿礼包钻石120元 = 30071,
        解锁冲客_李教练 = 30072,
        解锁冲客_广场舞大妈 = 30073,
        解锁冲客_理工男 = 30074,
        解锁冲客_乐小白 = 30075,
        解锁冲客_嘻哈男孩 = 30076,
        解锁冲客_欢乐主播 = 30077,
        解锁冲客_兔女郎 = 30078,

        优惠礼包 = 30079,
        福利礼包 = 30080,
    }

    /// <summary>
    /// No member has an explicit value, so each value is its position with None as 0.
    /// SetDataMethod_Evbelio casts a plain int to this type, so inserting or reordering members
    /// changes which table a given int selects.
    /// </summary>
    public enum Enum_ReadType
    {
        None,
        读取道具,
        额外任务,
        关卡评星,
        活动内容,
        主线任务,
        活动掉落,
        活动转盘,
        钻石掉落,
        商城出售,
        排行积分奖励,
        欢乐商城,
        手势模式奖励,
        角色技能,
        通用技能,
        开启星级系统,
        货币商城,
        提示tip,
        提示tip内容,
        游戏内商城
    }

    /// <summary>
    /// TongJi_each casts an item's iType column to this enum, so the item-type numbers 1 to 5 map
    /// to these members in their declared order.
    /// </summary>
    public enum Enum_TypeData
    {
        None,
        道具_升级类型,
        道具_出售类型,
        道具_礼包类型,
        道具_其他类型,
        道具_试用人物
    }

    /// <summary>
    /// These hold the same '*' and ',' separators that TongJi_LiBao and the other parsers in this
    /// class write out as literals.
    /// </summary>
    private const char cut_1 = '*';

	private const char cut_2 = ',';

	public Enum_TypeData enumTypeData;

    public Read_Data_33()
	{
	}

    // 读取包内文件测试
    public void ReadData_Evbelio(byte[] data, int iType)
    {
        try
        {
            Read123.ReadBTB_Evbelio(data, SetDataMethod_Evbelio, iType);
        }
        catch (Exception exception)
        {
            Debug.LogError(exception.ToString());
        }
    }

    // 读取包内文件测试
    public void SetDataMethod_Evbelio(string[,] data, int iType)
    {
        // The cast is not range-checked. An int that matches no case in SetDataMethod's switch,
        // including 0 for None, loads nothing and logs nothing.
        Enum_ReadType type = (Enum_ReadType)iType;
        SetDataMethod(data, type);
    }

    public void ReadData_BTB(string fileName, Enum_ReadType type)
    {
        try
        {
            Read123.ReadBTB(fileName, SetDataMethod, type);
        }
        catch (Exception exception)
        {
            Debug.LogError(exception.ToString());
        }
    }

    /// <summary>
    /// For each type, the target collection is cleared before it is filled, so loading a table
    /// again replaces its contents instead of appending. An exception raised part way through
    /// leaves that collection holding only the rows read before the failure. Read types with no
    /// case, such as None, leave everything unchanged.
    /// </summary>
    public void SetDataMethod(string[,] data, Enum_ReadType type)
    {
       try
        {
            if (data != null)
            {
                switch (type)
                {
                    case Enum_ReadType.读取道具:
                        GodBLL.publicData.ClearDaoJu_List();
                        TongJi(data);
                        break;
                    case Enum_ReadType.额外任务:
                        GodBLL.publicData.ClearMission_List();
                        MissionOtherData(data);
                        break;
                    case Enum_ReadType.关卡评星:
                        GodBLL.publicData.ClearStageStar_Mission_List();
                        Init_StageStar(data);
                        break;
                    case Enum_ReadType.活动内容:
                        GodBLL.publicData.Clear_Active_Data_List();
                        Init_ActiveData(data);
                        break;
                    case Enum_ReadType.主线任务:
                        GodBLL.publicData.ClearMissionMain_List();
                        // This call runs between the clear and the fill, so it is made each time
                        // the main-mission table is loaded and before any of the new rows are
                        // added.
                        GodBLL.publicData.Have_MissionMainPlayerPrefs();
                        Init_MissionMainData(data);
                        break;
                    case Enum_ReadType.活动掉落:
                        GodBLL.publicData.Clear_Active_Data_List_Drop();
                        Init_ActiveData_New61(data);
                        break;
                    case Enum_ReadType.活动转盘:
                        GodBLL.publicData.Clear_Active_Data_List_ZhuanPan();
                        Init_ActiveData_ZhuanPan_New61(data);
                        break;
                    case Enum_ReadType.钻石掉落:
                        GodBLL.publicData.Clear_ZuanShi_Data_List_Drop();
                        Init_ZuanShiData(data);
                        break;
                    case Enum_ReadType.商城出售:
                        GodBLL.publicData.list_ShangCheng_DaoJu_Data_NB.Clear();
                        Init_ShangChengData(data);
                        break;
                    case Enum_ReadType.排行积分奖励:
                        GodBLL.publicData.list_PaiHangBang_Data.Clear();
                        Init_PaiHangBangData(data);
                        break;
                    case Enum_ReadType.欢乐商城:
                        GodBLL.publicData.list_HuanLeShangCheng_Data.Clear();
                        Init_HuanLeShangChengData(data);
                        break;
                    case Enum_ReadType.手势模式奖励:
                        GodBLL.publicData.list_Sign_DaoJu_Data.Clear();
                        Init_Sign_DaoJu_Data(data);
                        break;
                    case Enum_ReadType.角色技能:
                        GodBLL.publicData.List_Skill_Data.Clear();
                        Init_Skill_Data(data);
                        break;
                    case Enum_ReadType.通用技能:
                        GodBLL.publicData.List_Common_Data.Clear();
                        Init_Common_Data(data);
                        break;
                    case Enum_ReadType.开启星级系统:
                        GodBLL.publicData.Dic_StarOpen_Data.Clear();
                        Init_StarOpne_Data(data);
                        break;
                    case Enum_ReadType.货币商城:
                        GodBLL.publicData.Dic_ShangCheng_RMB_Data.Clear();
                        Init_ShangCheng_RMB_Data(data);
                        break;

                    case Enum_ReadType.提示tip:
                        GodBLL.publicData.list_Tips.Clear();
                        Init_Tips(data);
                        break;

                    case Enum_ReadType.提示tip内容:
                        GodBLL.publicData.dic_TipContent.Clear();
                        Init_TipsContent(data);
                        break;

                    case Enum_ReadType.游戏内商城:  //for 国内商城
                        GodBLL.publicData.Dic_Shop_Game_Data.Clear();
                        Init_Shop_Game_Data(data);
                        break;
                }

            }
            else
            {
                Debug.LogError(">>>>>>>>>>>>read data error!!!");
            }
        }
        catch (Exception exception)
        {
            Debug.LogError(exception.ToString());
        }
    }

    /// <summary>
    /// Every cell of every row is kept as a string, and rows are appended in table order. The
    /// main-mission list is cleared by the caller, so this method only adds.
    /// </summary>
    private void Init_MissionMainData(string[,] data)
    {
        for (int i = 0; i < data.GetLength(0); i++)
        {
            MissionMain_Data_Node missionMainNode = new MissionMain_Data_Node();
            missionMainNode.strMissionMainData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                missionMainNode.strMissionMainData[j] = data[i, j];
            }
            GodBLL.publicData.list_Mission_Main.Add(missionMainNode);
        }
    }

    // 活动转盘数据: 按照顺序索引构建: init活动转盘数据
    private void Init_ActiveData_ZhuanPan_New61(string[,] data)
    {
        // Rows are appended in table order, so a row's position in List_Active_Data_ZhuanPan
        // equals its row index in the table. Each row is also logged with its index and its cells
        // joined by three spaces.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Active_Data_Node node = new Active_Data_Node();
            node.strStageStarData = new string[data.GetLength(1)];
            string strTemp = string.Empty;
            for (int j = 0; j < data.GetLength(1); j++)
            {
                node.strStageStarData[j] = data[i, j];
                strTemp = strTemp + data[i, j] + "   ";
            }

            Debug.Log("转盘数据----顺序索引:" + i + " <<<>>> " + strTemp);

      
            GodBLL.publicData.List_Active_Data_ZhuanPan.Add(node);
        }
    }



    /// <summary>
    /// Rows are appended in table order without parsing any column, so later readers index
    /// strStageStarData by column position.
    /// </summary>
    private void Init_HuanLeShangChengData(string[,] data)
    {
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            GodBLL.publicData.list_HuanLeShangCheng_Data.Add(readDataNode);
        }
    }

    /// <summary>
    /// Rows are copied and appended in table order; no column is parsed here.
    /// </summary>
    private void Init_Sign_DaoJu_Data(string[,] data)
    {
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            GodBLL.publicData.list_Sign_DaoJu_Data.Add(readDataNode);
        }
    }

    //排行榜数据
    private void Init_PaiHangBangData(string[,] data)
    {
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            GodBLL.publicData.list_PaiHangBang_Data.Add(readDataNode);
        }
    }

    //初始化 角色技能
    private void Init_Skill_Data(string[,] data)
    {
        // Column 0 is parsed as the slot index, and the row is written there by indexer. A later
        // row with the same index replaces the earlier one.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            // The text k marks a cell with no value, as the column-14 check in TongJi also shows.
            // This check only logs. int.Parse on the next line still throws on such a row,
            // SetDataMethod catches the error, and the rows after it are not loaded.
            if (readDataNode.strStageStarData[0] == "k")
            {
                Debug.LogError("小明Skill表又有空行了");
            }
            int dataIndex = int.Parse(readDataNode.strStageStarData[0]);
            GodBLL.publicData.List_Skill_Data[dataIndex] = readDataNode;

        }
    }

    //初始化 国内商城数据
    private void Init_Shop_Game_Data(string[,] data)
    {
        // The key comes from column 1, not column 0. Column 2 is parsed as an item id and linked
        // to an item node.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            string tempss = string.Empty;
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
                tempss = tempss + data[i, j] + "   ";
            }
            if (readDataNode.strStageStarData[1] == "k")
            {
                Debug.LogError("小明 Shop_game表又有空行了");
            }
            // The lookup runs once, at load time. The linked node is whatever Get_DaoJu_Node
            // returns at that moment, and it is not refreshed if the item data changes later.
            readDataNode.daoJu_Node_33 = GodBLL.publicData.Get_DaoJu_Node(int.Parse(readDataNode.strStageStarData[2]));
            int dataIndex = int.Parse(readDataNode.strStageStarData[1]);
            // The row is stored by indexer, so a duplicate column-1 key keeps only the last row.
            GodBLL.publicData.Dic_Shop_Game_Data[dataIndex] = readDataNode;
        }
    }

    //初始化 商城——充值
    private void Init_ShangCheng_RMB_Data(string[,] data)
    {
        // The key is parsed from column 1. As in the other keyed tables, a k in that cell is
        // logged and then makes int.Parse throw.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            string tempss = string.Empty;
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
                tempss = tempss + data[i, j] + "   ";
            }
            if (readDataNode.strStageStarData[1] == "k")
            {
                Debug.LogError("小明SShangCheng_RMB表又有空行了");
            }
            int dataIndex = int.Parse(readDataNode.strStageStarData[1]);
            GodBLL.publicData.Dic_ShangCheng_RMB_Data[dataIndex] = readDataNode;
        }
    }

    //初始化 开启星级系统
    private void Init_StarOpne_Data(string[,] data)
    {
        // The key is parsed from column 0, and duplicate keys keep only the last row.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];

            }
            if (readDataNode.strStageStarData[0] == "k")
            {
                Debug.LogError("小明Star_Open表又有空行了");
            }
            int dataIndex = int.Parse(readDataNode.strStageStarData[0]);
            GodBLL.publicData.Dic_StarOpen_Data[dataIndex] = readDataNode;
        }
    }

    //初始化 通用技能
    private void Init_Common_Data(string[,] data)
    {
        // Rows are stored under the index parsed from column 0, and the last row for a given index
        // wins.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            if (readDataNode.strStageStarData[0] == "k")
            {
                Debug.LogError("小明Common表又有空行了");
            }
            int dataIndex = int.Parse(readDataNode.strStageStarData[0]);
            GodBLL.publicData.List_Common_Data[dataIndex] = readDataNode;

        }
    }

    //初始化商城数据
    private void Init_ShangChengData(string[,] data)
    {
        // Rows are appended in table order and no column is parsed. The caller clears
        // list_ShangCheng_DaoJu_Data_NB first.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];

            }
       
            GodBLL.publicData.list_ShangCheng_DaoJu_Data_NB.Add(readDataNode);
        }
    }

    //初始化钻石掉落数据；
    private void Init_ZuanShiData(string[,] data)
    {
        // Each row is added to List_ZuanShi_Data before ParseGemData runs on it. If parsing
        // throws, the unparsed node stays in the list and the remaining rows are skipped.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            GodBLL.publicData.List_ZuanShi_Data.Add(readDataNode);

            if (readDataNode != null)
            {
                readDataNode.ParseGemData();
            }
        }


    }
    //活动入口相关数据
    //每日奖励;
    //登陆天数奖励;
    //连续天数奖励;
    //首充礼包;
    //幸运转盘;
    //签到活动;
    private void Init_ActiveData_New61(string[,] data)
    {
        // The node is stored first and parsed second. A row that fails ParseActivityData therefore
        // stays in List_Active_Data_Drop with only its raw strings, and the rows after it are not
        // read.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Active_Data_Node node = new Active_Data_Node();
            node.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                node.strStageStarData[j] = data[i, j];
            }
            //数据存储;
            GodBLL.publicData.List_Active_Data_Drop.Add(node);
            //解析活动数据;
            node.ParseActivityData();

        }
    }

    /// <summary>
    /// Unlike Init_ActiveData_New61, this stores the raw rows only and does not call
    /// ParseActivityData.
    /// </summary>
    private void Init_ActiveData(string[,] data)
    {
        for (int i = 0; i < data.GetLength(0); i++)
        {

            Active_Data_Node node = new Active_Data_Node();
            node.strStageStarData = new string[data.GetLength(1)];

            for (int j = 0; j < data.GetLength(1); j++)
            {
                node.strStageStarData[j] = data[i, j];
            }

            GodBLL.publicData.List_Active_Data.Add(node);



        }
    }

    //初始化 提示tip数据
    private void Init_Tips(string[,] data)
    {
        // Rows are appended in table order, so a tip's list position is its row index.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
        
            GodBLL.publicData.list_Tips.Add(readDataNode);
        }
    }

    //初始化 提示tip  详细内容
    private void Init_TipsContent(string[,] data)
    {
        // Column 0 is parsed as the key. A duplicate key replaces the earlier row, and a
        // non-numeric key throws and ends the load.
        for (int i = 0; i < data.GetLength(0); i++)
        {
            Read_Data_Node readDataNode = new Read_Data_Node();
            readDataNode.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                readDataNode.strStageStarData[j] = data[i, j];
            }
            
            GodBLL.publicData.dic_TipContent[int.Parse(readDataNode.strStageStarData[0])] = readDataNode;
        }
    }

    /// <summary>
    /// Reads the id from column 0 and a count from column 8. Only ids 101 and 102 write to
    /// Active_Data_Static.ins; other ids do nothing. Both columns are parsed before the switch, so
    /// a non-numeric column 8 throws even for an id that would be ignored.
    /// </summary>
    private void SetActiveData(Active_Data_Node node)
    {
        int index_Data = int.Parse(node.strStageStarData[0]);
        int num_Data = int.Parse(node.strStageStarData[8]);
        switch (index_Data)
        {
            case 101:
                Active_Data_Static.ins.enterGameTimes_Need = num_Data;	//多次游戏的次数的变化;
                break;
            case 102:
                Active_Data_Static.ins.starsNum_Need = num_Data;
                break;
        }
    }

    /// <summary>
    /// Every row, including the first, is stored under the key parsed from column 0. The first row
    /// is also kept separately as StageStar_Node_Teach, so the order of rows in the table matters.
    /// </summary>
    private void Init_StageStar(string[,] data)
    {
        for (int i = 0; i < data.GetLength(0); i++)
        {
            StageStar_Node node = new StageStar_Node();
            node.strStageStarData = new string[data.GetLength(1)];
            for (int j = 0; j < data.GetLength(1); j++)
            {
                node.strStageStarData[j] = data[i, j];
            }
            if (i == 0)
            {
                GodBLL.publicData.StageStar_Node_Teach = node;
            }


            GodBLL.publicData.List_JiangLi_Stage[int.Parse(node.strStageStarData[0])] = node;
        }
    }

    /// <summary>
    /// MissionOtherData  额外任务;
    /// </summary>
    /// <param name="data"></param>
    private void MissionOtherData(string[,] data)
    {
        // Column 1 is never read. The columns used are 0 for the id, 2 for the type, 3 for the
        // mission type, 4 for the text template, 5 for the finish count and 6 for the index.
        int num_Row = data.GetLength(0);

        int num_Col = data.GetLength(1);

        // One builder is reused for every row and emptied with Remove after each text is built, so
        // the text of one row does not carry into the next.
        StringBuilder sb = new StringBuilder();

        for (int i = 0; i < num_Row; i++)
        {
            MissionOther_Node node = new MissionOther_Node();
            node.str_MissionId = data[i, 0];
            node.str_MissionType = data[i, 3];
            node.str_TextShow = data[i, 4];
            // The finish count must be an integer. A non-numeric cell throws, which stops this row
            // and all the rows after it.
            node.i_num_finshed = int.Parse(data[i, 5]);
            node.i_num_curr = 0;
            // The template's first X is replaced by the finish count. For example, "A X B" with a
            // count of 3 splits into "A " and " B" and becomes "A 3 B". Only the first two pieces
            // are used. A template without X gives a single piece, and words[1] then throws.
            string[] words = data[i, 4].Split('X');
            node.SetWord(words);
            node.str_TextShow = string.Empty;
            sb.Append(words[0]);
            sb.Append(node.i_num_finshed);
            sb.Append(words[1]);
            node.str_TextShow = sb.ToString();
            sb.Remove(0, sb.Length);
            node.enumType = data[i, 2];
            // Each mission starts with no progress: i_num_curr is 0 and the finish state is None.
            node.enum_finshed_type = MissionOther_Node.Enum_Finshed_Type.None;
            node.strIndex = data[i, 6];
            GodBLL.publicData.list_Mission_Other.Add(node);
        }
    }

    /// <summary>
    /// TongJi 物品道具;
    /// </summary>
    /// <param name="data"></param>
    private void TongJi(string[,] data)
    {
        // Column 14 is always read, so every row needs at least 15 columns. Type-1 rows also read
        // columns 11 and 13.
        int row = data.GetLength(0);

        int col = data.GetLength(1);

        for (int i = 0; i < row; i++)
        {
            DaoJu_Node_33 node = new DaoJu_Node_33();

            // Rows whose column 3 holds this marker are skipped before any column is parsed, so
            // they never reach the item lists. GetDaojuEnum still scans them, because it searches
            // the raw table.
            if (data[i, 3].Equals("已过期"))
            {
                continue;
            }

            node.itemId = int.Parse(data[i, 0]);
            node.textName = data[i, 1];
            node.iconName_bg = data[i, 2];
            node.iType = int.Parse(data[i, 4]);
            node.text_miaoShu = data[i, 5];
            node.text_piaoZi = data[i, 6];
            node.enum_name = data[i, 7];
            node.enumIndex = int.Parse(data[i, 10]);
            // The icon name is copied from enum_name (column 7), not from a separate column.
            node.iconName = node.enum_name;
            if (node.iType == 1)
            {
                node.jinbi_up = this.TongJi_JinBi_Up(data[i, 8]);
                node.timeDelay = this.TongJi_TimeDelay(data[i, 9]);
                // InvariantCulture makes "0.5" parse the same way whatever the device's locale is.
                node.timeDelay_LevelUp = float.Parse(data[i, 11], System.Globalization.CultureInfo.InvariantCulture);
                node.iZuanShi_LevelUp_Full = int.Parse(data[i, 13]);
            }
            if (node.iType == 5)
            {
                node.times_shiyong = int.Parse(data[i, 9]);
                node.roleType_level = data[i, 12];
                // The text in column 6 is used as a template, and its first X is replaced by the
                // count from column 9. For example, "A X B" with a count of 3 becomes "A 3 B". A
                // template without X makes arrWord[1] throw.
                string[] arrWord = node.text_piaoZi.Split('X');
                node.text_piaoZi = string.Empty;
                node.text_piaoZi = arrWord[0] + node.times_shiyong + arrWord[1];
            }
            else if (node.iType == 3)
            {
                // For type-3 rows, column 6 holds the package contents instead of display text.
                // The whole table is passed in so that each content id can be resolved.
                this.TongJi_LiBao(node, data[i, 6], data);
            }

            // For these two ids, column 9 must hold two '*'-separated integers, such as "5*10",
            // which becomes [5, 10]. This check runs after the type branches, so for a type-1 row
            // column 9 is also read as floats.
            if (node.itemId == 40023 || node.itemId == 40024)
            {
                string[] arrValues = data[i, 9].Split('*');
                node.iValueRan = new int[] { int.Parse(arrValues[0]), int.Parse(arrValues[1]) };
            }

            // A k in column 14 means there is no sell price, and iZuanShi_Sell keeps its default
            // value.
            if (!data[i, 14].Equals("k"))
            {
                node.iZuanShi_Sell = int.Parse(data[i, 14]);
            }
           
            this.TongJi_each(node);
        }
    }

    /// <summary>
    /// TongJi_LiBao;
    /// </summary>
    /// <param name="node"></param>
    /// <param name="str"></param>
    /// <param name="data"></param>
    private void TongJi_LiBao(DaoJu_Node_33 node, string str, string[,] data)
    {
        // Column 6 is a ','-separated list of id*count pairs. For example, "40001*3,40002*1" gives
        // id_libao ["40001","40002"] and num_libao [3,1], and each enum comes from GetDaojuEnum.
        // An entry without '*' makes arrStyle[1] throw.
        string[] arrLiBao;

        if (str.Split(',') == null)
        {
            arrLiBao = new string[1];
        }
        else
        {
            arrLiBao = str.Split(',');
        }
        node.id_libao = new string[arrLiBao.Length];
        node.num_libao = new int[arrLiBao.Length];
        node.enum_libao = new int[arrLiBao.Length];
        for (int i = 0; i < arrLiBao.Length; i++)
        {
            string[] arrStyle = arrLiBao[i].Split('*');
            node.id_libao[i] = arrStyle[0];
            node.num_libao[i] = int.Parse(arrStyle[1]);
            node.enum_libao[i] = this.GetDaojuEnum(arrStyle[0], data);
        }
    }

    /// <summary>
    /// 道具Enum
    /// </summary>
    /// <param name="strID"></param>
    /// <param name="data"></param>
    /// <returns></returns>
    private int GetDaojuEnum(string strID, string[,] data)
    {
        // The id 999 short-circuits to 999. Any other id is found by a linear scan of column 0,
        // and the first matching row's column 10 is returned. An id that is not found also returns
        // 999, so a caller cannot tell a missing id from the 999 id.
        if (strID.Equals("999"))
        {
            return 999;
        }
        for (int i = 0; i < data.GetLength(0); i++)
        {
            if (strID.Equals(data[i, 0]))
            {
                return int.Parse(data[i, 10]);
            }
        }
        return 999;
    }
    /// <summary>
    /// TongJi_JinBi_Up;
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private int[] TongJi_JinBi_Up(string str)
    {
        // Splits on '*' and parses each piece as an int, so "10*20*30" becomes [10, 20, 30]. An
        // empty cell splits to a single empty piece, and int.Parse then throws.
        string[] str_element = str.Split('*');
        int count = str_element.Length;
        int[] values = new int[count];
        for (int i = 0; i < count; i++)
        {
            values[i] = int.Parse(str_element[i]);
        }

        return values;
    }

    /// <summary>
    /// TongJiTimeDelay;
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    private float[] TongJi_TimeDelay(string str)
    {
        // Works like TongJi_JinBi_Up but produces floats with InvariantCulture, so "0.5*1.25"
        // becomes [0.5, 1.25] whatever the device's locale is.
        string[] str_element = str.Split('*');
        int count = str_element.Length;
        float[] values = new float[count];
        for (int i = 0; i < count; i++)
        {
            values[i] = float.Parse(str_element[i], System.Globalization.CultureInfo.InvariantCulture);
        }

        return values;
    }

    private void TongJi_each(DaoJu_Node_33 node)
    {
        // Types 1 to 3 go into their own lists. Types 4 and 5, and any number with no member, get
        // no list of their own.
        Enum_TypeData type = (Enum_TypeData)node.iType;
        switch (type)
        {
            case Enum_TypeData.道具_升级类型:
                GodBLL.publicData.list_DaoJu_ShengJi.Add(node);
                break;
            case Enum_TypeData.道具_出售类型:
                GodBLL.publicData.list_DaoJu_ChuShou.Add(node);
                break;
            case Enum_TypeData.道具_礼包类型:
                GodBLL.publicData.list_DaoJu_LiBao.Add(node);
                break;
            case Enum_TypeData.道具_其他类型:
                
                break;
            case Enum_TypeData.道具_试用人物:
                break;
         }
        // Every parsed item, whatever its type, also lands in list_DaoJu_EachOf, in table order.
        GodBLL.publicData.list_DaoJu_EachOf.Add(node);
    }
}

/// <summary>
/// Holds a material and a texture loaded by one shared name from Resources/Res/Materials and
/// Resources/Res/Texture. Resources.Load returns null when an asset is missing, so either field may
/// be null.
/// </summary>
public class ResNode
{
	public UnityEngine.Object material;

	public UnityEngine.Object texture;

	public string strName;

	public ResNode(string name)
	{
		this.strName = name;
		this.material = Resources.Load("Res/Materials/" + name);
		this.texture = Resources.Load("Res/Texture/" + name);
	}

	/// <summary>
	/// ResNode is not a MonoBehaviour, so Unity does not call this method. The owner must call it
	/// to unload both assets.
	/// </summary>
	public void OnDestroy()
	{
		Resources.UnloadAsset(this.material);
		Resources.UnloadAsset(this.texture);
	}
}

/// <summary>
/// Holds fixed UI strings and the separator characters shared by the game's screens. Strings with
/// bracketed hex colour tags closed by [-] are meant for a text renderer that reads that markup.
/// </summary>
public class Text
{
    /// <summary>
    /// This field has no initializer, so it stays null until something assigns it.
    /// </summary>
    static public string[,] arrItemText_Endless;

    /// <summary>
    /// Element 0 is empty, so the three descriptions are looked up by indices 1 to 3.
    /// </summary>
    public static string[] Text_Weapon_MiaoShu = new string[] { "" , "升级武器可以提高技能的威力","升级铠甲可以提高斗士的初始血量","升级战靴可以提高斗士的怒气恢复"};

    public const string Text_UnlockStage = "你拥有的星数足够解锁本关卡，是否现在解锁？";

    /// <summary>
    /// The X in this text is a placeholder for the required star count, in the same way the table
    /// parsers above fill X from a number.
    /// </summary>
    public const string Text_PayForUnlock = "解锁本关卡需要关卡星级X颗，是否前去获得？";
    public const string Text_HasFinished = "已完成";
    public const string Text_TouchScreen = "点击屏幕继续";
    public const string Text_TouchSkillButton = "点击右下角技能按钮";
    public const string Text_FunctionNotOpen = "功能未开启,敬请期待.";
    public const string Text_EarnItem = "获得道具:";
    public const string Text_EarnNonItem = "未中奖.";
    public const string Text_Message = "短信扣费文本信息界面";
    public const string Text_OverMission = "该等级任务已经全部完成";
    public const string Text_ErrorData = "error";
    public const string Text_Money = "金钱";
    public const string Text_UnlockRole = "去解锁";
    public const string Text_BaseName = "新宝贝儿";
    public const string Text_ZuanShi = "钻石";
    public const string Text_ZuanShiNotEnough = "您的钻石不足\n是否进入商城购买";
    public const string Text_DuiHuanMaNet = "兑换码需要在联网状态使用";
    public const string Text_DuiHuanMaHasUsed = "兑换码已使用";
    public const string Text_Earn = "获得:";
    public const string Text_Confirm = "确定";
    public const string Text_Cancel = "取消";
    /// <summary>
    /// Callers pick entries by position, so inserting or reordering entries changes what each index
    /// shows.
    /// </summary>
    public static string[] textPublic = new string[]{ "金币", "钻石", "人民币", "购买", "需要花费", "是否确定购买", "获得道具: ", "您的金币不足\n", "您的钻石不足\n"};
    public const string Text_Message_Weapon_FullLevel = "是否直接升到满级";
    public const string Text_Message_BuyRole = "您没有达到解锁冲客的条件\n是否直接购买";
    public const string Text_Message_DaoJu_Once = "需[ff0000]2元[-]确定购买?";
    public const string Text_Message_MissionOk = "跳过本任务需[ff0000]2元[-]\n确定购买?";
    public const string Text_JinBi_5000 = "是否[00ff00]2元[-]购买[00ff00]5000金币[-]";

    public const string Text_QuitGame = "是否退出游戏？";

    public const string Text_QuitToMenu = "是否返回主页？";

    public const string Text_LoginFailed = "登陆失败,请重新登陆";

    public const string Text_GetPayInfoFailed = "无法获取支付信息，请稍后再试";

    public const string Text_PayFailed = "支付失败";

    public const string Text_PayNeedLogin = "登陆后才能进行支付";

    public const string Text_GetUserInfoError = "获取用户数据失败";

    public const string Text_HappyEndlessNeedLogin = "登陆后才能进入欢乐无尽模式，是否登陆？";

    public const string Text_ConnectTimeOut = "连接服务器超时，请稍后再试";

    public const string Text_PayYanZhengFailed = "支付结果验证失败";

    public const string Text_GetDataFailed = "获取数据失败，请稍后再试";

    public const string Text_CannotConnectServer = "无法连接服务器，请稍后再试";

    public const string Text_InputAllInfo = "请填写完整信息";

    public const string Text_UploadSuccess = "数据上传成功";

    public const string Text_UploadFailed = "数据上传失败";

    public const string Text_UploadAgain = "数据上传失败\n是否重新上传？";

    public const string Text_DuiHuanFailed_NotEnought = "兑换失败\n欢乐点不足";

    public const string Text_DuiHuanFailed_WaitTime = "兑换失败\n未到刷新时间";

    public const string Text_DuiHuanFailed_HaveItem = "兑换失败\n该物品只能兑换一次\n您已经兑换过了";

    public const string Text_DuiHuanFailed = "兑换失败";

    public const string Text_DuiHuanFailed_NumNotEnought = "兑换失败\n物品已售罄，请等待刷新";

    public const string Text_EnterNumNotEnought = "今日次数已用完";

    public const string Text_ItemNumNotEnought = "道具数量不足";

    /// <summary>
    /// These characters are used as field separators, so they must not appear inside the values
    /// they separate.
    /// </summary>
    public const char strCutKey1 = '|';

    public const char strCutKey2 = '*';

    public const char strLine = '/';

    public const char strPoint = '.';

    public const string Empty = "";

    public const string Text_DataHasUpload = "数据已上传";

    public const string Text_HuoDongNotOpen = "活动已关闭";

    public const string Text_EndlessDataWrong = "您的游戏速度异常\n无法上传数据！";

    public const string Text_LostEndlessData = "是否返回主页？\n退出将[ff0000]丢失本局数据";

    public static string[] arrGongGao = new string[] { "[00ffff]全新[FF0000]手势模式[-]，打造跑酷新纪元[-]", "[00ffff]调整登陆奖励，[FF0000]次日登陆送嘻哈男孩[-][-]", "[00ffff]新增5关主线关卡[-]", "[00ffff]优化属性系统[-]", "[00ffff]新增星级奖励系统[-]", "[00ffff]增加寻宝模式奖励[-]" };

    /// <summary>
    /// Entry i is the digit i followed by "_a", so a single digit can index this array directly to
    /// get its name.
    /// </summary>
    public static string[] arrNumName_a = new string[] { "0_a","1_a","2_a","3_a","4_a","5_a","6_a","7_a","8_a","9_a"};

    /// <summary>
    /// This is a pool of short hints kept in a fixed order. Its length is the count of entries a
    /// caller can index.
    /// </summary>
    public static string[] arrLoadingInfo = new string[]{
        "使用技能可以增加游戏人物速度",
        "一键满级不受任何限制干嘛不点",
        "想要跑得更快，就要升级速度属性",
        "升级角色用一键满级比较值",
        "合理使用技能可以增加游戏乐趣",
        "当发觉速度不足时可以给升级技能冷却",
        "偷偷告诉你，没有最强的冲客",
        "寻宝模式通关可以直接获得付费道具",
        "无尽模式可以获得大量金钱奖励",
        "可以通过双击屏幕释放技能",
        "关卡内游戏时间越短评星越高",
        "点击感叹号可以查看人物属性",
        "无尽模式排行榜会定期发放奖励",
        "乐小白非常适合无尽模式",
        "记忆模式有了理工男，妈妈再也不用担心我的学习",
        "冒死告诉你们：下一个新冲客拥有多段冲刺"
    };

    public const string Text_Teach_DJJX = "点击屏幕继续";

    public const string Text_Teach_SYXYSH = "点击使用幸运守护";

    public const string Text_Teach_SFJN = "双击屏幕释放技能";

    public const string Text_JiFenQiangError_Init = "无法领取免费钻石，请稍后再试。";

    public const string Info_CheckResources = "资源检测中";
    public const string Info_ExtractResource = "资源解压中，不消耗流量";
    public const string Info_CheckUpdateResource = "检测更新中";
    public const string Info_UpdateResource = "更新中";
    public const string Info_DataInitialize = "数据初始化中";
    public const string Info_UpdateFinish = "更新完成";
    public const string Text_FontAssetBundleName = "Font";

    public const string Text_NeedConnect = "联网才能查看数据";

    public const string Text_Info_NoPayChannel = "暂时无法支付,请稍后再试.";

    /// <summary>
    /// The value ends with an underscore, so a number or name can be appended to it to form a full
    /// name.
    /// </summary>
    public const string Text_XunBaoStage_Start = "Xunbao_";

    public const string Text_GestureStage = "Stage_Gesture";

}
