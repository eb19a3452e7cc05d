/*
 * Holds one activity table row as strings and turns its drop columns into a weighted item draw.
 * ParseActivityData must run first: it reads the row's stage mode and builds a two-row table of
 * rates and item ids. GetActivityDropID then uses that table to pick one item when the current
 * stage mode matches, or returns 0.
 */
using System;
using dradevan.Tools;
using UnityEngine;


public class Active_Data_Node {
    /// <summary>
    /// Column positions in strStageStarData for an activity row; 长度数量 is last, so its value equals
    /// the number of columns before it.
    /// </summary>
    public enum Enum_Active_Data_Index {
        活动ID,
        活动类型,
        类型说明,
        活动期限,
        活动名称,
        图标ICON,
        完成内容说明,
        完成需求UI显示,
        需求数量,
        奖励道具,
        奖励金币,
        长度数量,
    }

    /// <summary>
    /// Column positions for a drop row; ParseActivityData reads only 关卡模式, 掉落道具 and 掉落几率.
    /// </summary>
    public enum Enum_Active_Data_Index_Drop {
        起始时间,
        截至时间,
        关卡模式,
        掉落道具,
        掉落几率,
        长度数量,
    }

    public enum Enum_Active_Data_ZhuanPan {
        转盘宝箱ID,
        对应宝箱特效等级,
        抽选宝箱概率,
        宝箱内道具组,
        对应权重,
        道具枚举,
        长度数量,

    }

    public enum Enum_Active_Finished {
        None,
        进行中,
        完成未领取,
        已领取,
        已经过期,
        长度数量,
    }

    public Enum_Active_Finished enum_Active_Finished;
    public string[] strStageStarData;
    public int TypeActive;

    //需要内存解读
    private int[,]  arrActivityDrop;
    public Enum_StageMode enumActivityDropMode;

    public void ParseActivityData() {
        // Enum.Parse throws when the column text is not an Enum_StageMode name, so the drop table
        // is then never built.
        enumActivityDropMode = (Enum_StageMode)Enum.Parse(typeof(Enum_StageMode), strStageStarData[(int)Enum_Active_Data_Index_Drop.关卡模式]);

        //掉落道具
        string[] itemsdrop = strStageStarData[(int)Enum_Active_Data_Index_Drop.掉落道具].Split('*');
        string[] rate = strStageStarData[(int)Enum_Active_Data_Index_Drop.掉落几率].Split('*');
        // Row 0 holds rates and row 1 item ids, paired by position: items "201*202" with rates
        // "30*70" give [[30,70],[201,202]].
        arrActivityDrop = new int[2, itemsdrop.Length];
        for (int i = 0; i < itemsdrop.Length; i++) {
            arrActivityDrop[0, i] = int.Parse(rate[i]);
            arrActivityDrop[1, i] = int.Parse(itemsdrop[i]);
        }
    }

    /// <summary>
    /// 判断关卡进度值，是否可以开启当前活动组掉落
    /// </summary>
    /// <returns></returns>
    public int  GetActivityDropID() {
        // Any other stage mode skips the draw and returns 0.
        if (ConstValue.attrStageMode == enumActivityDropMode) {

            int countList = arrActivityDrop.GetLength(1);
            int iiii = 0;
            int rand = 0;
            int half = 0;

            // arrInts starts as 0..n-1 and is shuffled in place, so the items are tried in a new
            // random order on each call.
            int[] arrInts = new int[countList];
            for (iiii = 0; iiii < arrInts.Length; iiii++) {
                arrInts[iiii] = iiii;
            }

            // Fisher–Yates shuffle from the end: each position iiii is swapped with one drawn by
            // RandomExceptMax(0, iiii + 1), with half as the swap temporary.
            for (iiii = arrInts.Length - 1; iiii > 0; iiii--) {//i为数组长度
                                                               //随机位置和最后位置交换
                rand = ConstTools.RandomExceptMax(0, iiii + 1);
                half = arrInts[rand];
                arrInts[rand] = arrInts[iiii];
                arrInts[iiii] = half;
            }

            string pp = string.Empty;
            for (iiii = 0; iiii < arrInts.Length; iiii++) {
                pp = pp + arrInts[iiii] + " ";
            }

            int rat = ConstTools.RandomInRange(0, 100);
            ConstTools.LogError("random num " + rat);
            int sum = 0;
            // The shuffled order is walked while summing rates, and the first item whose running
            // sum reaches rat wins. With rates 30 and 70, order [1,0] and rat 50, the sum is
            // already 70, so item 202 is returned; if rat exceeds every sum, 0 is returned.
            for (iiii = 0; iiii < countList; iiii++) {
                sum += arrActivityDrop[0, arrInts[iiii]];
                if (rat <= sum) {
                    return arrActivityDrop[1, arrInts[iiii]];
                }
            }

        }


        return 0;

    }
}
