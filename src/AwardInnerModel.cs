/*
 * Fills one award slot: Set writes the icon sprite, name and count text, and ShowHide turns
 * objShowHide on or off.
 */
using UnityEngine;

public class AwardInnerModel : MonoBehaviour
{
    public GameObject objShowHide;
    public UISprite spriteIcon;
    public UILabel labelNum;
    public UILabel labelName;

    // Use this for initialization
    void Start()
    {

    }

    public void Set(string name, string iconName, string num)
    {
        this.spriteIcon.spriteName = iconName;
        this.labelName.text = name;
        this.labelNum.text = num.ToString();
    }
    public void ShowHide(bool isShow)
    {
        this.objShowHide.SetActive(isShow);
    }
    
}
