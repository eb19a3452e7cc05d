/*
 * Pairs a UISprite with a UILabel on the same object for showing pay-point text. Init adds a
 * hidden outlined label when a sprite exists and otherwise reuses an existing label. Set stores
 * the label type, pay code and font size and then calls Change, which Start also calls when
 * isRunOnStart is set. SetShowHide switches the display back to the sprite.
 */
using UnityEngine;

using dradevan.Tools;

public class SpriteToLabel : MonoBehaviour
{
    public enum EnumLabelType
    {
        元购买 = 1, 元升级 = 2, 元满级 = 3, 元复活 = 4
    }

    /// <summary>
    /// 要显示的计费点类型
    /// </summary>
    public SomeCode.Enum_PayCodeType payCode = SomeCode.Enum_PayCodeType.None;
    /// <summary>
    /// 要显示的文本类型
    /// </summary>
    public EnumLabelType labelType = EnumLabelType.元购买;
    /// <summary>
    /// 字体大小
    /// </summary>
    public int fontSize = 36;

    public bool isRunOnStart = false;
    public bool isConnectPayCode = false;

    private UISprite sprite = null;
    private UILabel label = null;
    private SpriteToLabel spriteToLabel;

    void Awake()
    {
        // Holds this component, so SetShowHide can disable it.
        spriteToLabel = gameObject.GetComponent<SpriteToLabel>();
    }

    void Start()
    {
        if (isRunOnStart)
        {
            Change();
        }
    }

    void Init()
    {
        sprite = GetComponent<UISprite>();
        if (sprite == null)
        {
            label = GetComponent<UILabel>();
        }
        else
        {
            // The added label starts disabled, so the sprite stays visible until the display is
            // switched; its font comes from GodBLL.
            label = gameObject.AddComponent<UILabel>();
            label.bitmapFont = GodBLL.instance.font;
            label.effectStyle = UILabel.Effect.Outline;
            label.overflowMethod = UILabel.Overflow.ResizeFreely;
            label.fontSize = fontSize;
            label.depth = 60;
            label.enabled = false;
        }
    }

    /// <summary>
    /// Shows the sprite instead of the label and turns this script off; the sprite is looked up here
    /// if Init has not run.
    /// </summary>
    public void SetShowHide()
    {
        if (sprite == null)
        {
            sprite = GetComponent<UISprite>();
        }
        if (sprite != null)
        {
            sprite.enabled = true;
        }
        if (label != null)
        {
            label.enabled = false;
        }
        spriteToLabel.enabled = false;
    }

    public void Set(EnumLabelType type, SomeCode.Enum_PayCodeType payCode, int fontSize)
    {
        labelType = type;
        this.payCode = payCode;
        this.fontSize = fontSize;
        Change();
    }

    private void Change()
    {
    }
}
