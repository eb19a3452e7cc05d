/*
 * On Awake, sets the active state of a target object according to the chosen condition. Only
 * Channel_EGame_ThreeNet depends on runtime state, the SIM type held by the AndroidManager
 * singleton; the other cases set a fixed state, and EGame_Hide and None leave it unchanged.
 */
using UnityEngine;
using dradevan.Tools.android;

[AddComponentMenu("DRADEVAN/ConditionShow")]
public class ConditionShow : MonoBehaviour 
{
	public enum Enum_Condition
	{
		None = -1,
		Channel_EGame_ThreeNet,			//Q点渠道或者三网同步的渠道展示
		EGame_Hide,						//Q点隐藏
		Channel_CPMI_Show,				//CMPI展示
		Show_HaveNetSDK,				//联网SDK展示
		IOS_Hide,						//苹果隐藏
		Show_HaveJiFenQiang,			//有积分墙展示
	}

	public GameObject objTarget;

	public Enum_Condition enumCondition = Enum_Condition.None;

	void Awake()
	{
		// Falls back to this component's own GameObject so the switch never acts on a null target.
		if (objTarget == null) 
		{
			objTarget = this.gameObject;
		}
		
		switch(enumCondition)
		{
			//Q点、三网同步展示
		case Enum_Condition.Channel_EGame_ThreeNet:
		{
			// Shown only when the manager exists and its SIM type is not CTCC; a missing manager
			// also hides the target.
			if(AndroidManager.instance != null && AndroidManager.instance.enumSimType != Android_Tools.Enum_SimType.CTCC)
			{
				objTarget.SetActive(true);
			}
			else
			{
				objTarget.SetActive(false);
			}
		}
		break;
			
		case Enum_Condition.EGame_Hide:
		{
			
		}
		break;
			
		case Enum_Condition.Channel_CPMI_Show:
		{
			objTarget.SetActive(false);
		}
		break;
			
		case Enum_Condition.Show_HaveNetSDK:
		{
			objTarget.SetActive(false);
		}
		break;
			
		case Enum_Condition.IOS_Hide:
		{
			objTarget.SetActive(true);
		}
		break;
		case Enum_Condition.Show_HaveJiFenQiang:
		{
            objTarget.SetActive(false);
		}
		break;
		}
	}

	void Start ()
	{
	
	}
	

}
