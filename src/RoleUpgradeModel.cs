/*
 * Fills the level, attribute, name and description labels of a role panel and sets a row of heart
 * sprites. Both setters share SetHeart, which lights the first heartNum hearts and darkens the
 * rest.
 */
using UnityEngine;

public class RoleUpgradeModel : MonoBehaviour {

    public UISprite[] spriteHeart;
    public UILabel labelLevel;
    public UILabel labelAttribute;

    public UISprite spriteHead;
    public UILabel labelName;
    public UILabel labelDes;

	// Use this for initialization
	void Start () {
	
	}
	
    public void Set_UpgradeInfo(int heartNum,int level, int attributeValue)
    {
        labelLevel.text = level.ToString();
        labelAttribute.text = attributeValue.ToString();

        SetHeart(heartNum);
    }

    public void Set_SelectRoleInfo(int heartNum, int level, string name, string des)
    {
        labelName.text = name;
        labelDes.text = des;

        labelLevel.text = level.ToString();

        SetHeart(heartNum);
    }

    /// <summary>
    /// Example: heartNum 3 with 5 sprites gives sprites 0-2 "xin" and 3-4 "xin_black"; 0 or less
    /// darkens all of them.
    /// </summary>
    void SetHeart(int heartNum)
    {
        int length = spriteHeart.Length;
        string tmp = null;
        for (int i = 0; i < length; i++)
        {
            if (i < heartNum)
            {
                tmp = "xin";
            }
            else
            {
                tmp = "xin_black";
            }
            spriteHeart[i].spriteName = tmp;
        }
    }

    public void SetHead(string headName)
    {
        if (spriteHead != null)
        {
            spriteHead.spriteName = headName;
            // Resizes the sprite to the native size of the new image.
            spriteHead.MakePixelPerfect();
        }
    }
}
