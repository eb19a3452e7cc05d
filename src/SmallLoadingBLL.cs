/*
 * Shows a loading indicator during network requests, animating dots on a label and hiding itself
 * with a toast after a timeout. The static Show loads the prefab when no instance has registered
 * itself in Awake, otherwise reactivates it, and schedules ShowOnTimeOut with TimeCounter; Hide
 * deactivates it and clears that timer.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 这个级别必须要在god上
/// 用来显示网络请求中状态提示
/// </summary>
public class SmallLoadingBLL : MonoBehaviour
{
    private static SmallLoadingBLL ins = null;
    /// <summary>
    /// label时长
    /// </summary>
    private int iCounter = 0;
    private int iStep = 10;
    private int iNum = 0;
    /// <summary>
    /// 显示点的label
    /// </summary>
    public UILabel label = null;

    /// <summary>
    /// 如果超时
    /// </summary>
    private int iOvertime = 12;

    /// <summary>
    /// 计时索引
    /// </summary>
    private int iTimeCounterIndex = 0;

    void Awake()
    {
        ins = this;
    }

    void Start()
    {
        iOvertime = 12;
    }

    void Update()
    {
        // Every iStep (10) frames the dot count moves through 1, 2, 3, 0, showing ".", "..", "..."
        // and then an empty label.
        if (iCounter % iStep == 0)
        {
            iNum++;
            iNum = iNum < 4 ? iNum : 0;
            string s = string.Empty;
            switch (iNum)
            {
                case 1:
                    s = ".";
                    break;
                case 2:
                    s = "..";
                    break;
                case 3:
                    s = "...";
                    break;
            }
            label.text = s;
        }
        iCounter++;
        // Wraps at 100000, a multiple of 10, so the dot rhythm continues unbroken.
        iCounter = iCounter < 100000 ? iCounter : 0;
    }
    /// <summary>
    /// 如果到期，显示给用户
    /// </summary>
    private void ShowOnTimeOut(List<object> list)
    {
        dradevan.Tools.android.AndroidManager.Toast("连接服务器超时，请稍后再试");
        Hide();
    }

    /// <summary>
    /// 显示(里面主动连接预制体，无需修改预制--父节点地址不变)
    /// </summary>
    public static void Show()
    {
        if (ins == null)
        {
            //没有创建的时候才创建
             ObjectManager.LoadPrefab("God", "SmallLoading");
        }
        else
        {
            ins.gameObject.SetActive(true);
        }
        // If ins is still null after loading, no timeout is scheduled.
        if (ins != null)
        {
            //计算开启超时保护（重复开启不影响）
            float timer = TimeCounter.GetReleaseTime(ins.iTimeCounterIndex);
            // Subtracts the time already recorded on the current timer index from iOvertime (12),
            // and passes that index back so repeated Show calls reuse it.
            float time = ins.iOvertime - timer;
            ins.iTimeCounterIndex = TimeCounter.AddTimeData(time, ins.ShowOnTimeOut, null, true, null, ins.iTimeCounterIndex);
        }
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    public static void Hide()
    {
        if (ins != null)
        {
            ins.gameObject.SetActive(false);
            //清除计时
            TimeCounter.ClearTimeData(ins.iTimeCounterIndex);
        }
    }
}
