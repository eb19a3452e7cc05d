/*
 * Shows a payment confirmation panel for one pay code: InitData_ZhiFu fills the item name and
 * price labels from the code and activates the panel, and both buttons hide it again.
 */
using UnityEngine;


public class ZhiFu_View : MonoBehaviour {

    private int ID;

    public UILabel label_mingCheng;
    public UILabel label_gongYingShang;
    public UILabel label_shangPin;
    public UILabel label_jiaGe;
    public UILabel label_shuLiang;
    public UILabel label_zhiFuJinE;
    private int jiaGe;

    private string shangPin;

    // -- 禁止购买错误商品-----
    private SomeCode.Enum_PayCodeType ID_SomeCode = SomeCode.Enum_PayCodeType.冲关大礼包;

	// Use this for initialization
	void Start () {
	
	}

    public void InitData_ZhiFu(SomeCode.Enum_PayCodeType ID_SomeCode)
    {
        if (string.IsNullOrEmpty(ID_SomeCode.ToString()))
        {
            return;
        }

        this.ID_SomeCode = ID_SomeCode;
        shangPin = ID_SomeCode.ToString();
        // The price comes from SomeCode.arrRMB at the enum's integer value and is shown in green,
        // followed by 元, in both the price and total labels.
        jiaGe = SomeCode.arrRMB[(int)ID_SomeCode];
        
        label_shangPin.text = dradevan.Tools.ConstValue.strColor_green + shangPin + "[-]";
        label_jiaGe.text = dradevan.Tools.ConstValue.strColor_green + jiaGe + "[-]元";
        label_zhiFuJinE.text = dradevan.Tools.ConstValue.strColor_green + jiaGe + "[-]元";
        ShowHideSelf(true);
    }

    private void ShowHideSelf(bool show)
    {
        this.gameObject.SetActive(show);
    }
    /// <summary>
    /// --- 取消支付 ------  
    /// 设置仍为灰色的状态    释放所有
    /// </summary>
    public void ClickX()
    {
        ShowHideSelf(false);
    }

    /// <summary>
    /// Confirming only hides the panel, the same as ClickX.
    /// </summary>
    public void ClickOK()
    {
        ClickX();
    }


}
