/*
 * Modal dialog loaded through ObjectManager under the God pool name. A static ShowMessageBox
 * overload loads it, and Init picks which button group and close button are visible; then the
 * caller's text and callbacks are attached. The static SetMessageBox methods relabel or recolour
 * the buttons of a shown box, found through its Transform. A click runs the matching callbacks in
 * both the list-parameter and parameterless forms. DestroySelf then clears the callbacks and
 * static state and hands the object back to ObjectManager. The static isShow flag marks whether a
 * box is open.
 */
using UnityEngine;
using dradevan.Tools;
using System.Collections.Generic;

//不需要import
public class MessageBox : MonoBehaviour
{
    /// <summary>
    /// Parents of the two-button group, the single OK button and the close button; Init switches
    /// these three on and off.
    /// </summary>
    public GameObject objButtonYesNo;
    public GameObject objButtonOK;
    public GameObject objButtonClose;
    public UILabel labelInfo;
    public UISprite spriteButtonLeft;
    public UISprite spriteButtonRight;
    public UISprite spriteButtonMiddle;
    public UISprite spriteButtonClose;
    public UILabel labelButtonLeft;
    public UILabel labelButtonRight;
    public UILabel labelButtonMiddle;
    public ButtonController conLeft;
    public ButtonController conRight;
    public ButtonController conMiddle;
    public ButtonController conClose;
    public GameObject obj_Left;
    public GameObject obj_Right;
    public GameObject obj_Middle;
    /// <summary>
    /// Static, so it is shared by every box; DestroySelf resets it to ButtonNone.
    /// </summary>
    public static Enum_XianShi_Type xianShi_type;
    /// <summary>
    /// Set by Init. The SetMessageBox methods read it to choose which labels to change.
    /// </summary>
    Enum_Type type;

    /// <summary>
    /// Passed to OnButtonYesEvent or OnButtonNoEvent on click. Only the list-style ShowMessageBox
    /// overload sets these.
    /// </summary>
    List<System.Object> listYesParam = null;
    List<System.Object> listNoParam = null;

    /// <summary>
    /// There are two callback styles. A box can hold both, and a click runs both handlers on the
    /// matching side.
    /// </summary>
    public delegate void ButtonYesEvent(List<object> listParam);
    public delegate void ButtonNoEvent(List<object> listParam);
    public ButtonYesEvent OnButtonYesEvent;
    public ButtonNoEvent OnButtonNoEvent;

    public delegate void ButtonYesEvent1();
    public delegate void ButtonNoEvent1();
    public ButtonYesEvent1 OnButtonYesEvent1;
    public ButtonNoEvent1 OnButtonNoEvent1;

    /// <summary>
    /// Set true when a box is shown and false by DestroySelf on any click. It is a single static
    /// bool, so it does not count boxes.
    /// </summary>
    public static bool isShow = false;

    static SpriteToLabel spriteToLabel;

    /// <summary>
    /// Used by SetMessageBox on Yes/No boxes. ButtonLeft changes only the left label and
    /// ButtonRight only the right; Both or None change both.
    /// </summary>
    public enum Enum_ButtonFlash
    {
        None = 0,
        ButtonLeft = 1,
        ButtonRight = 2,
        Both = 3,
    }

    public enum Enum_Type
    {
        ButtonOK = 0,
        ButtonYesNo = 1,
        ButtonOK_Close = 2,
        ButtonYesNo_Close = 3,
    }

    /// <summary>
    /// Member names are shown on screen: labels take their text from ToString(), so renaming a
    /// member changes the visible button text. EnumLength equals the member count.
    /// </summary>
    public enum Enum_Word_Type
    {
        None = -1,
        确定 = 0,
        取消 = 1,
        返回 = 2,
        购买 = 3,
        是 = 4,
        否 = 5,
        解锁 = 6,
        进入 = 7,
        升级 = 8,
        升级角色 = 9,
        随机 = 10,
        一键满级 = 11,
        左键背景_1 = 12,
        右键背景_1 = 13,
        左键背景_2 = 14,
        右键背景_2 = 15,
        是_灰色 = 16,
        否_灰色 = 17,
        立即前往 = 18,
        领取_黄色 = 19,
        中键背景 = 20,
        元购买 = 21,
        左键背景_green = 22,
        右键背景_green = 23,
        元复活 = 24,
        购买复活 = 25,
        立刻兑换 = 26,
        主页 = 27,
        再来一次 = 28,
        确认上传 = 29,
        变得更强 = 30,
        放弃 = 31,
        左键背景_blue = 32,
        右键背景_blue = 33,
        EnumLength = 34,
    }

    public enum Enum_XianShi_Type
    {
        ButtonNone = 0,
        ButtonLeft = 1,
        ButtonRight = 2,
        ButtonMiddle = 3,
        ButtonLeftRight = 4,
    }

    void Start()
    {

    }

    /// <summary>
    /// Each ShowMessageBox overload fills only one callback pair. Clearing all four here stops an
    /// object that is shown again from running handlers left from an earlier use.
    /// </summary>
    private void DestroySelf()
    {
        this.OnButtonYesEvent = null;
        this.OnButtonNoEvent = null;
        this.OnButtonYesEvent1 = null;
        this.OnButtonNoEvent1 = null;
        this.listNoParam = null;
        this.listYesParam = null;
        xianShi_type = Enum_XianShi_Type.ButtonNone;

        // Hands the object back under the God pool name; the rest of the reset runs after this
        // call.
        ObjectManager.Destroy(Enum_PoolName.God.ToString(), this.transform, 0, false);
        isShow = false;
        spriteToLabel = null;
    }

    /// <summary>
    /// List handlers run first, then parameterless ones, and the box closes afterwards.
    /// </summary>
    public void ClickButtonYes()
    {
        if (OnButtonYesEvent != null)
        {
            this.OnButtonYesEvent(this.listYesParam);
        }

        if (OnButtonYesEvent1 != null)
        {
            this.OnButtonYesEvent1();
        }
        this.DestroySelf();
    }

    /// <summary>
    /// Mirrors ClickButtonYes for the no side: list handler, then parameterless handler, then
    /// close.
    /// </summary>
    public void ClickButtonNo()
    {
        if (OnButtonNoEvent != null)
        {
            this.OnButtonNoEvent(this.listNoParam);
        }

        if (OnButtonNoEvent1 != null)
        {
            this.OnButtonNoEvent1();
        }

        this.DestroySelf();

    }

    /// <summary>
    /// Same as ClickButtonYes: an OK click fires the yes callbacks.
    /// </summary>
    public void ClickButtonOK()
    {
        if (OnButtonYesEvent != null)
        {
            this.OnButtonYesEvent(this.listYesParam);
        }

        if (OnButtonYesEvent1 != null)
        {
            this.OnButtonYesEvent1();
        }

        this.DestroySelf();
    }

    /// <summary>
    /// Closes without running any callback.
    /// </summary>
    public void ClickButtonClose()
    {
        this.DestroySelf();
    }

    /// <summary>
    /// Must run before any custom labels are set, because each case overwrites the button labels
    /// with the defaults 确定 and 取消.
    /// </summary>
    private void Init(Enum_Type type)
    {
        this.type = type;
        switch (type)
        {
            case Enum_Type.ButtonOK:
                this.objButtonYesNo.SetActive(false);
                this.objButtonOK.SetActive(true);
                this.objButtonClose.SetActive(false);
                this.labelButtonMiddle.text = Enum_Word_Type.确定.ToString();
                break;
            case Enum_Type.ButtonYesNo:
                this.objButtonYesNo.SetActive(true);
                this.objButtonOK.SetActive(false);
                this.objButtonClose.SetActive(false);
                this.labelButtonLeft.text = Enum_Word_Type.确定.ToString();
                this.labelButtonRight.text = Enum_Word_Type.取消.ToString();
                break;
            case Enum_Type.ButtonOK_Close:
                this.objButtonYesNo.SetActive(false);
                this.objButtonOK.SetActive(true);
                this.objButtonClose.SetActive(true);
                this.labelButtonMiddle.text = Enum_Word_Type.确定.ToString();
                break;
            case Enum_Type.ButtonYesNo_Close:
                this.objButtonYesNo.SetActive(true);
                this.objButtonOK.SetActive(false);
                this.objButtonClose.SetActive(true);
                this.labelButtonLeft.text = Enum_Word_Type.确定.ToString();
                this.labelButtonRight.text = Enum_Word_Type.取消.ToString();
                break;
        }
    }

    /// <summary>
    /// 修改MessageBox里按钮上的文字
    /// </summary>
    /// <param name="trans">MessageBox对象</param>
    /// <param name="flashType">左键和右键都需要修改时，填Both,左键时填ButtonLeft,右键时填ButtonRight</param>
    /// <param name="leftMiddleText">左键或中键需要修改的文字</param>
    /// <param name="rightText">右键需要修改的文字</param>
    public static void SetMessageBox(Transform trans, Enum_ButtonFlash flashType, string leftMiddleText, string rightText, string leftMiddleImage1, string leftMiddleImage2, string rightImage1, string rightImage2)
    {
        if (trans == null)
        {
            return;
        }

        MessageBox messageBox = trans.GetComponent<MessageBox>();
        if (messageBox == null)
        {
            return;
        }

        // OK types change only the middle label and ignore flashType and rightText. For Yes/No
        // types, ButtonLeft updates only the left label, ButtonRight only the right, and Both or
        // None update both.
        switch (messageBox.type)
        {
            case Enum_Type.ButtonOK:
            case Enum_Type.ButtonOK_Close:
                messageBox.labelButtonMiddle.text = leftMiddleText;
                break;
            case Enum_Type.ButtonYesNo:
            case Enum_Type.ButtonYesNo_Close:
                if (flashType != Enum_ButtonFlash.ButtonRight)
                {
                    messageBox.labelButtonLeft.text = leftMiddleText;
                }
                if (flashType != Enum_ButtonFlash.ButtonLeft)
                {
                    messageBox.labelButtonRight.text = rightText;
                }
                break;
        }
    }

    /// <summary>
    /// 修改MessageBox里的文字和背景
    /// </summary>
    /// <example>
    /// MessageBox.SetMessageBox_2(trans, MessageBox.Enum_Word_Type.确定, MessageBox.Enum_Word_Type.None, MessageBox.Enum_Word_Type.左键背景_1, MessageBox.Enum_Word_Type.None);
    /// </example>
    public static void SetMessageBox_2(Transform trans, Enum_Word_Type word_left_middle, Enum_Word_Type word_right, Enum_Word_Type keyBg_left_middle, Enum_Word_Type keyBg_right)
    {
        if (trans == null)
        {
            return;
        }

        MessageBox messageBox = trans.GetComponent<MessageBox>();
        if (messageBox == null)
        {
            return;
        }

        switch (messageBox.type)
        {
            case Enum_Type.ButtonOK:
            case Enum_Type.ButtonOK_Close:
                // For OK boxes, any non-None background selects "huang" for the middle button;
                // word_right and keyBg_right are ignored.
                if (keyBg_left_middle != Enum_Word_Type.None)
                {
                    messageBox.spriteButtonMiddle.spriteName = "huang";
                    messageBox.spriteButtonMiddle.MakePixelPerfect();
                }
                messageBox.labelButtonMiddle.text = word_left_middle.ToString();
                break;
            case Enum_Type.ButtonYesNo:
            case Enum_Type.ButtonYesNo_Close:
                if (keyBg_left_middle != Enum_Word_Type.None)
                {
                    // 左键背景_2 selects the "hui" sprite; any other non-None value, such as 左键背景_1,
                    // selects "huang". The right side follows the same rule with 右键背景_2.
                    if (keyBg_left_middle == Enum_Word_Type.左键背景_2)
                    {
                        messageBox.spriteButtonLeft.spriteName = "hui";
                    }
                    else
                    {
                        messageBox.spriteButtonLeft.spriteName = "huang";
                    }
                    messageBox.spriteButtonLeft.MakePixelPerfect();
                }
                if (keyBg_right != Enum_Word_Type.None)
                {
                    if (keyBg_right == Enum_Word_Type.右键背景_2)
                    {
                        messageBox.spriteButtonRight.spriteName = "hui";
                    }
                    else
                    {
                        messageBox.spriteButtonRight.spriteName = "huang";
                    }
                    messageBox.spriteButtonRight.MakePixelPerfect();
                }

                // Grey variants are shown as the plain words: 是_灰色 becomes 是 and 否_灰色 becomes 否.
                // For example, the default Yes/No box passes 否_灰色 with 右键背景_2, which gives a right
                // button on the "hui" sprite labelled 否.
                if (word_left_middle.ToString().Equals(Enum_Word_Type.是_灰色.ToString()))
                {
                    word_left_middle = Enum_Word_Type.是;
                }
                else if (word_left_middle.ToString().Equals(Enum_Word_Type.否_灰色.ToString()))
                {
                    word_left_middle = Enum_Word_Type.否;
                }

                if (word_right.ToString().Equals(Enum_Word_Type.是_灰色.ToString()))
                {
                    word_right = Enum_Word_Type.是;
                }
                else if (word_right.ToString().Equals(Enum_Word_Type.否_灰色.ToString()))
                {
                    word_right = Enum_Word_Type.否;
                }

                messageBox.labelButtonLeft.text = word_left_middle.ToString();
                // Passing None as word_right on a Yes/No box sets the right label to the text
                // "None".
                messageBox.labelButtonRight.text = word_right.ToString();
                break;
        }
    }


    /// <summary>
    /// 修改MessageBox里的文字和背景(需支付时使用)
    /// </summary>
    public static void SetMessageBox_2(Transform trans, Enum_Word_Type word_left_middle, Enum_Word_Type word_right, 
        Enum_Word_Type keyBg_left_middle, Enum_Word_Type keyBg_right,SomeCode.Enum_PayCodeType payCode)
    {
        if (trans == null)
        {
            return;
        }

        MessageBox messageBox = trans.GetComponent<MessageBox>();
        if (messageBox == null)
        {
            return;
        }

        // Sets the same sprites and labels as the four-argument overload, except that the middle
        // sprite is not passed through MakePixelPerfect.
        switch (messageBox.type)
        {
            case Enum_Type.ButtonOK:
            case Enum_Type.ButtonOK_Close:
                if (keyBg_left_middle != Enum_Word_Type.None)
                {
                    messageBox.spriteButtonMiddle.spriteName = "huang";
                }
                messageBox.labelButtonMiddle.text = word_left_middle.ToString();
                break;
            case Enum_Type.ButtonYesNo:
            case Enum_Type.ButtonYesNo_Close:
                if (keyBg_left_middle != Enum_Word_Type.None)
                {
                    if (keyBg_left_middle == Enum_Word_Type.左键背景_2)
                    {
                        messageBox.spriteButtonLeft.spriteName = "hui";
                    }
                    else
                    {
                        messageBox.spriteButtonLeft.spriteName = "huang";
                    }
                    messageBox.spriteButtonLeft.MakePixelPerfect();
                }
                if (keyBg_right != Enum_Word_Type.None)
                {
                    if (keyBg_right == Enum_Word_Type.右键背景_2)
                    {
                        messageBox.spriteButtonRight.spriteName = "hui";
                    }
                    else
                    {
                        messageBox.spriteButtonRight.spriteName = "huang";
                    }
                    messageBox.spriteButtonRight.MakePixelPerfect();
                }

                if (word_left_middle.ToString().Equals(Enum_Word_Type.是_灰色.ToString()))
                {
                    word_left_middle = Enum_Word_Type.是;
                }
                else if (word_left_middle.ToString().Equals(Enum_Word_Type.否_灰色.ToString()))
                {
                    word_left_middle = Enum_Word_Type.否;
                }

                if (word_right.ToString().Equals(Enum_Word_Type.是_灰色.ToString()))
                {
                    word_right = Enum_Word_Type.是;
                }
                else if (word_right.ToString().Equals(Enum_Word_Type.否_灰色.ToString()))
                {
                    word_right = Enum_Word_Type.否;
                }
                messageBox.labelButtonLeft.text = word_left_middle.ToString();
                messageBox.labelButtonRight.text = word_right.ToString();
                break;
        }

    }


    void ShowXianShi()
    {
    }

    public static Transform ShowMessageBox(Enum_Type type, string info, ButtonYesEvent yesEvent, ButtonNoEvent noEvent, List<object> yesParam, List<object> noParam, bool isBaseType)
    {
        // The box is placed at local (250, 250, 0). If the prefab has no MessageBox component, the
        // text and callbacks are not attached and isShow is left unchanged.
        Transform thisTrans = ObjectManager.LoadPrefab(Enum_PoolName.God.ToString(), "MessageBox");

        if (thisTrans != null)
        {
            thisTrans.localPosition = new Vector3(250, 250, 0);
            MessageBox messageBox = thisTrans.GetComponent<MessageBox>();
            if (messageBox != null)
            {
                // Init runs before anything else touches the labels, so it cannot overwrite the
                // caller's changes.
                messageBox.Init(type);

                messageBox.labelInfo.text = info;
                messageBox.OnButtonYesEvent = yesEvent;
                messageBox.OnButtonNoEvent = noEvent;
                messageBox.listYesParam = yesParam;
                messageBox.listNoParam = noParam;

                messageBox.ShowXianShi();
                isShow = true;
            }

            // Default styling covers only ButtonOK and ButtonYesNo; the _Close types keep the
            // labels Init gave them.
            if (isBaseType)
            {
                switch (type)
                {
                    case Enum_Type.ButtonOK:
                        MessageBox.SetMessageBox_2(thisTrans, Enum_Word_Type.确定, Enum_Word_Type.None, Enum_Word_Type.左键背景_1, Enum_Word_Type.None);
                        break;
                    case Enum_Type.ButtonYesNo:
                        MessageBox.SetMessageBox_2(thisTrans, Enum_Word_Type.是, Enum_Word_Type.否_灰色, Enum_Word_Type.左键背景_1, Enum_Word_Type.右键背景_2);
                        break;
                }
            }

        }
        return thisTrans;
    }

   
    public static Transform ShowMessageBox(Enum_Type type, string info, ButtonYesEvent yesEvent, ButtonNoEvent noEvent, List<object> yesParam, List<object> noParam)
    {
        // Shorthand that skips the default styling.
        return ShowMessageBox(type,info,yesEvent,noEvent,yesParam,noParam,false);
    }

    /// <summary>
    /// Same steps as the list-based overload, but it stores parameterless callbacks, uses
    /// ResetToBeginning for the default styling, and records the result in GodBLL.transMessageBox.
    /// </summary>
    public static Transform ShowMessageBox(Enum_Type type, string info, ButtonYesEvent1 yesEvent, ButtonNoEvent1 noEvent, bool isBaseType)
    {
        Transform thisTrans = ObjectManager.LoadPrefab(Enum_PoolName.God.ToString(), "MessageBox");

        if (thisTrans != null)
        {
            thisTrans.localPosition = new Vector3(250, 250, 0);
            MessageBox messageBox = thisTrans.GetComponent<MessageBox>();
            if (messageBox != null)
            {
                messageBox.Init(type);

                messageBox.labelInfo.text = info;
                messageBox.OnButtonYesEvent1 = yesEvent;
                messageBox.OnButtonNoEvent1 = noEvent;

                messageBox.ShowXianShi();
                isShow = true;
            }

            if (isBaseType)
            {
                MessageBox.ResetToBeginning(thisTrans, type);
            }

        }
        // Assigned even when loading failed, so this can become null here.
        GodBLL.transMessageBox = thisTrans;
        return thisTrans;
    }


    public static Transform ShowMessageBox(Enum_Type type, string info, ButtonYesEvent1 yesEvent, ButtonNoEvent1 noEvent = null)
    {
        // noEvent defaults to null, so the No or Close path only closes the box.
        return ShowMessageBox(type, info, yesEvent, noEvent, false);
    }


    /// <summary>
    /// Default look: an OK box gets 确定 on a "huang" middle button, and a Yes/No box gets 是 on
    /// "huang" and 否 on "hui". Other types stay as Init set them.
    /// </summary>
    static void ResetToBeginning(Transform trans, Enum_Type type)
    {
        switch (type)
        {
            case Enum_Type.ButtonOK:
                MessageBox.SetMessageBox_2(trans, Enum_Word_Type.确定, Enum_Word_Type.None, Enum_Word_Type.左键背景_1, Enum_Word_Type.None);
                break;
            case Enum_Type.ButtonYesNo:
                MessageBox.SetMessageBox_2(trans, Enum_Word_Type.是, Enum_Word_Type.否_灰色, Enum_Word_Type.左键背景_1, Enum_Word_Type.右键背景_2);
                break;
        }
    }
    private static string GetSpriteName(string strText)
    {
        int iEnumLength = (int)Enum_Word_Type.EnumLength;
        string strSpriteName = string.Empty;
        for (int i = 0; i < iEnumLength; i++)
        {
            string strName = ((Enum_Word_Type)i).ToString();
            if (strName.Equals(strText))
            {
                strSpriteName = i.ToString();
            }
        }
        return strSpriteName;
    }
  
}
