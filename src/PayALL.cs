/*
 * Coordinates payment requests and their results through static state. Pay_New and Pay_New_ZuanShi
 * reset everything with Init_Null, store the caller's callback and record the pay code through
 * Pay; a None code calls the failure callback instead. Pay_CallBack handles a result by running
 * Gived, the success bookkeeping in WhenSuccess_Data, the caller's callback and then UserMessage,
 * all keyed by the stored pay code. Only one payment can be pending, since each new request
 * overwrites the shared callbacks.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 支付统一控制模块 And UserMessage 统计
/// </summary>
public class PayALL 
{   // 每个支付业务方法都有  一个这个模块
    public delegate void CallBack(List<object> list, Enum_PayResult result);
    public static CallBack OnCallBack;

    public delegate void CallBack_Fail();
    public static CallBack_Fail OnCallBack_Fail;
    // 每个支付方法  都会调用 刷新方法
    public delegate void CallBack_Refresh();
    /// <summary>
    /// Invoked at most once per successful 全明星冲客 or 新手特惠 purchase and then cleared.
    /// </summary>
    public static CallBack_Refresh OnCallBack_Refresh = null;

    private static bool isGived;
    public static int ID5_Pay;


    private static SomeCode.Enum_PayCodeType ID_SomeCode = SomeCode.Enum_PayCodeType.None;
    
    private static void Pay_CallBack(List<object> list, Enum_PayResult result)
    {
        // Without a callback the result is only logged, so no bookkeeping happens either.
        if (OnCallBack != null)
        {
            // Bookkeeping runs before the caller's callback, so the callback sees the saved
            // purchase state.
            Gived(result);
            WhenSuccess_Data(result);
            OnCallBack(list, result);
            UserMessage(ID_SomeCode, result);
        }
        else
        {
            Debug.LogError(">>>>>>>>>>>>>委托没有赋值   OnCallBack");
        }
    }

    private static void WhenSuccess_Data(Enum_PayResult result)
    {
        if (result == Enum_PayResult.Success)
        {
            // Records the purchase only when activity 104 is present and the code is 全明星冲客.
            if (Active_Data_Static.ins.IsHaveActivity_Data(ActivityData.EActivityID.E_ACTIVITY_ID_104))
            {
                if (ID_SomeCode == SomeCode.Enum_PayCodeType.全明星冲客)
                {   // --- 记录 充值金额 ---
                    Active_Data_Static.ins.SaveData_PayTimes();
                }
            }


            if (Active_Data_Static.ins.IsHaveActivity_Data(ActivityData.EActivityID.E_ACTIVITY_ID_107))
            {
                Debug.Log("任意计费点----购买成功---");
            }

            if (ID_SomeCode == SomeCode.Enum_PayCodeType.全明星冲客)
            {   // --- 刷新界面  globle 提示  界面更新 没买提示购买----
                if (OnCallBack_Refresh != null)
                {
                    OnCallBack_Refresh();
                    // Cleared after one call so a later purchase does not rerun the same refresh.
                    OnCallBack_Refresh = null;
                }
            }
            else if (ID_SomeCode == SomeCode.Enum_PayCodeType.新手特惠)
            {
                Debug.Log("新手特惠  只能购买一次 保存------------");
                // 新手特惠 is saved as bought, since it can be bought only once.
                PlayerPrefsManager.LiBao_Buy_XinShouTeHui();
                if (OnCallBack_Refresh != null)
                {
                    OnCallBack_Refresh();
                    OnCallBack_Refresh = null;
                }
            }
            else if (ID_SomeCode == SomeCode.Enum_PayCodeType.超值大礼包)
            {
                // The effect is set up only when both the game and the player manager exist.
                if (GameMainBLL.instance != null && PlayerManager.ins != null)
                {
                    Debug.LogError("初始化 幸运护身符 特效");
                    PlayerManager.ins.InitXingyun_Always();
                }
            }
        }
    }

    public static void Pay(SomeCode.Enum_PayCodeType someCode)
    {
        ID_SomeCode = someCode;
    }

	
	#region UserMessage统计
	private static void UserMessage(SomeCode.Enum_PayCodeType ID_SomeCode, Enum_PayResult result)
    {

        if (result == Enum_PayResult.Success)
        {
            // The price is looked up by the enum's integer value in SomeCode.arrRMB.
            int money = SomeCode.arrRMB[(int) ID_SomeCode];
        }
        else
        {
            Debug.LogError("==========购买失败==========");
        }
    }
	#endregion

    private static void Gived(Enum_PayResult result)
    {
        if (result == Enum_PayResult.Success)
        {
            // Runs only while isGived is true, and resets it first so a repeated result does
            // nothing; the item is matched by its textName against the pay code's name or by its
            // itemId against ID5_Pay, and the first match wins.
            if (isGived)
            {
                isGived = false;
                string name = ID_SomeCode.ToString();
                DaoJu_Node_33 node = null;
                for (int i = 0; i < GodBLL.publicData.list_DaoJu_EachOf.Count; i++)
                {
                    if (name.Equals(GodBLL.publicData.list_DaoJu_EachOf[i].textName) || ID5_Pay == GodBLL.publicData.list_DaoJu_EachOf[i].itemId)
                    {
                        node = GodBLL.publicData.list_DaoJu_EachOf[i];
                        break;
                    }
                }
                // Cleared after each use so it cannot match on the next purchase.
                ID5_Pay = 0;
            }
        }
        else
        {
            Debug.LogError("==========购买失败==========");
        }
    }
	
	/// <summary>
    /// 支付(钻石)接口)--优惠促销
    /// </summary>
    /// <param name="ID_SomeCode">计费类型（我的冲客的各种冲客）</param>
    /// <param name="callBack"></param>
    /// <param name="callBack_Fail"></param>
    public static void Pay_New(SomeCode.Enum_PayCodeType ID_SomeCode, CallBack callBack, CallBack_Fail callBack_Fail = null)
    {
        // Clears all previous state and callbacks first, including OnCallBack_Refresh.
        Init_Null();
        // -- IOS上云原生购买-------不能输入ID_SomeCode
        // -- 未配置状态不能输入ID_SomeCode -------------

        if (ID_SomeCode != SomeCode.Enum_PayCodeType.None)
        {
            OnCallBack = callBack;
            Pay(ID_SomeCode);
        }
        else
        {
            // For None the failure callback is stored and called at once, and OnCallBack stays
            // null.
            OnCallBack_Fail = callBack_Fail;
            if (OnCallBack_Fail != null)
            {
                OnCallBack_Fail();
            }
        }
    }

    /// <summary>
    /// 支付接口(全汉字化--可以使用钻石作为购买道具)
    /// </summary>
    /// <param name="ID_SomeCode"></param>
    /// <param name="callBack"></param>
    public static void Pay_New_ZuanShi(SomeCode.Enum_PayCodeType ID_SomeCode, CallBack callBack, CallBack_Fail callBack_Fail = null)
    {
        Init_Null();
        if (ID_SomeCode != SomeCode.Enum_PayCodeType.None)
        {
            isGived = false;
            OnCallBack = callBack;
            Pay(ID_SomeCode);
        }
        else
        {
            OnCallBack_Fail = callBack_Fail;
            if (OnCallBack_Fail != null)
            {
                OnCallBack_Fail();
            }
        }
    }


    /// <summary>
    /// Resets the pay code to None, the flags and every static callback.
    /// </summary>
    private static void Init_Null()
    {
        ID_SomeCode = SomeCode.Enum_PayCodeType.None;
        isGived = false;
        ID5_Pay = 0;

        OnCallBack_Fail = null;
        OnCallBack = null;
        OnCallBack_Refresh = null;
    }

    private void OnDestroy()
    {
        OnCallBack_Fail = null;
        OnCallBack = null;
        OnCallBack_Refresh = null;
    }
}
