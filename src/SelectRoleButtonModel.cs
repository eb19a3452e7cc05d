/*
 * Drives a purchase button: it toggles one child object and shows a price, and a null or empty
 * icon name leaves the current sprite in place.
 */
using UnityEngine;

public class SelectRoleButtonModel : MonoBehaviour {

    public GameObject objShowHide;

    public UILabel labelPrice;
    public UISprite spriteExpendIcon;
    

	// Use this for initialization
	void Start () {
	    
	}
	
    public void ShowHideObject(bool show)
    {
        objShowHide.SetActive(show);
    }

    public void Set(int price,string icon)
    {
        labelPrice.text = price.ToString();
        if (!string.IsNullOrEmpty(icon))
        {
            spriteExpendIcon.spriteName = icon;
        }
    }
}
