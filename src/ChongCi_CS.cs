/*
 * Offers the player one dash item at the start of a run. InitDataIconNum picks the highest tier
 * the player owns, checking 500, then 200, then 100. It shows that item's count, name and icon,
 * and schedules the offer to hide after 5 seconds. ClickIcon uses one item: it sets iType_chongci
 * on the UI root, starts the charge through BuffManager, lowers the count and hides. The
 * gift-pack, shop and payment callbacks close the start countdown, set chongci_Mi and ItemID
 * themselves, and then reuse ClickIcon. While chongci_Mi is zero, nothing can be used.
 */
using UnityEngine;
using System.Collections;
using dradevan.Item;
using dradevan.Tools;
using dradevan.framework;
using System.Collections.Generic;

public class ChongCi_CS : MonoBehaviour {

    public UISprite spriteIcon;
    public UILabel labelNum;
    public UILabel labelShuoMing;

    int chongci_Mi;

    string[] iconName = new string[] { "KaiJu100", "KaiJu200", "KaiJu500" };

    Enum_ItemID ItemID = Enum_ItemID.KaiJu500;


	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitDataIconNum()
    {


        // The effect is added only if it is missing, so calling this again does not stack effect
        // children.
        if (this.transform.FindChild("Eff_UI_Chongci500") == null)
        {
            ConstTools.NewPrefab_Effect("Eff_UI_Chongci500", this.transform);
        }

        int bishuICe = GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu100);
        int bishuILe = GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu200);
        int bishuIWu = GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu500);

        string name = string.Empty;

        chongci_Mi = 0;
        // Example: with 0 of the 500 item, 3 of the 200 item and 5 of the 100 item, the label
        // shows 3, the icon is KaiJu200 and chongci_Mi is 200.
        if (bishuIWu > 0)
        {
            labelNum.text = bishuIWu + string.Empty;

             name = iconName[2];
             chongci_Mi = 500;

            ItemID = Enum_ItemID.KaiJu500;
        }
        else if (bishuILe > 0)
        {
            labelNum.text = bishuILe + string.Empty;
            name = iconName[1];
            chongci_Mi = 200;


            ItemID = Enum_ItemID.KaiJu200;
        }
        else if (bishuICe > 0)
        {
            labelNum.text = bishuICe + string.Empty;
            name = iconName[0];
            chongci_Mi = 100;

            ItemID = Enum_ItemID.KaiJu100;
        }
        else
        {
            // When no item is owned, the 500 icon is shown with a count of 0. Because chongci_Mi
            // stays 0, clicking does nothing.
            labelNum.text = "0";
            name = iconName[2];
            chongci_Mi = 0;

            ItemID = Enum_ItemID.KaiJu500;
        }



        labelShuoMing.text = GodBLL.publicData.Get_DaoJu_Name_CHN((int)ItemID);

        spriteIcon.spriteName = name;


        //5秒钟自动取消掉
        StartCoroutine(DelayDestroy());
    }

    /// <summary>
    /// 点击图片
    /// </summary>
    public void ClickIcon()
    {
        // Zero means no owned item is selected, or the offer is already hidden or used.
        if (chongci_Mi > 0)
        {
            // 使用技能道具
            GameMainBLL.instance.uiRootBLL.iType_chongci = chongci_Mi;
            BuffManager.ins.ChargeRunning_StartGame(chongci_Mi);


            chongci_Mi = 0;

            GodBLL.publicData.ChangeItemNum(ItemID, -1);


            // The label is lowered from its own text rather than read again from the data.
            // InitDataIconNum always writes an integer there.
            labelNum.text = (int.Parse(labelNum.text) - 1).ToString();

            Hide();
        }


    }

    /// <summary>
    /// Starts a charge of the given value without checking or using up any item.
    /// </summary>
    public void Gaming_ChongCi(int iValue)
    {
        GameMainBLL.instance.uiRootBLL.iType_chongci = iValue;
        BuffManager.ins.ChargeRunning_StartGame(iValue);
    }

    //礼包取消
    void OnCallBack_From_LiBao_Canle()
    {
        GodBLL.gameState = Enum_GameState.Game_Running;
        GodBLL.isGameStartView = false;

        //关闭倒计时
        GameMainBLL.instance.JumpDaoJiShi();
    }

    //快速礼包
    void OnCallBack_From_LiBao()
    {
        GodBLL.gameState = Enum_GameState.Game_Running;
        GodBLL.isGameStartView = false;

        //关闭倒计时
        GameMainBLL.instance.JumpDaoJiShi();

        //判断个数
        int bishuICe = GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu100);
        int bishuILe = GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu200);
        int bishuIWu = GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu500);

        Debug.LogError( bishuICe + "  " + bishuILe + "  " + bishuIWu);




        // Uses the same tier order as InitDataIconNum. If nothing is owned, the countdown is
        // already closed but no dash starts.
        chongci_Mi = 0;
        if (bishuIWu > 0)
        {
            chongci_Mi = 500;

            ItemID = Enum_ItemID.KaiJu500;

            ClickIcon();
        }
        else if (bishuILe > 0)
        {
            chongci_Mi = 200;


            ItemID = Enum_ItemID.KaiJu200;
            ClickIcon();
        }
        else if (bishuICe > 0)
        {
            chongci_Mi = 100;

            ItemID = Enum_ItemID.KaiJu100;
            ClickIcon();
        }

    }

    //势力商城
    void OnCallBack_From_ShangCheng()
    {
        GodBLL.isGameStartView = false;
        //关闭倒计时
        GameMainBLL.instance.JumpDaoJiShi();

        //点击成功购买道具，自动拥有并自动使用
        chongci_Mi = 100;
        // chongci_Mi must be set before ClickIcon, because ClickIcon ignores a zero value.
        ItemID = Enum_ItemID.KaiJu100;
        ClickIcon();
    }

    void OnCallBack(List<object> list, Enum_PayResult result)
    {
        if (result == Enum_PayResult.Success)//点击开始不买购买后判断下一步操作
        {
            ItemID = Enum_ItemID.KaiJu100;
            // A successful payment grants ConstValue.numGroup of the 100 item. ClickIcon then uses
            // one of them.
            GodBLL.publicData.ChangeItemNum(ItemID, ConstValue.numGroup);

            GodBLL.isGameStartView = false;
            //关闭倒计时
            GameMainBLL.instance.JumpDaoJiShi();
            //点击成功购买道具，自动拥有并自动使用
            chongci_Mi = 100;
            ClickIcon();
        }
        else
        {
            Debug.Log("----------------购买失败");
            return;
        }
    }



    IEnumerator DelayDestroy()
    {
        // WaitForSeconds counts scaled time, so the wait stalls while Time.timeScale is 0.
        yield return new WaitForSeconds(5);

        Hide();
    }

    private void Hide()
    {
        if (this.gameObject != null)
        {
            // After this, a later click on the hidden icon does nothing.
            chongci_Mi = 0;
            this.gameObject.SetActive(false);

            StopCoroutine("DelayDestroy");
        }
    }
}
