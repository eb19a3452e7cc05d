// Stand-in for the China Mobile game-base billing SDK's Unity wrapper (CmBillingAndroid): logs each call and
// answers as the device does, through the callback the game names, on the next frame (as a message from the
// Java side arrives): every billing request unpaid, the exit dialog cancelled.
using System;
using UnityEngine;

public class CmBillingAndroid
{
	/// <summary>Billing result status for a failed payment (the game reads "1" as paid).</summary>
	const string BillingFailed = "2";
	/// <summary>Exit dialog result for "cancel" (the game reads "1" as quit).</summary>
	const string ExitCancelled = "0";

	static CmBillingAndroid instance;

	public static CmBillingAndroid Instance
	{
		get { return instance ?? (instance = new CmBillingAndroid()); }
	}

	public void InitializeApp()
	{
		Debug.Log("[CmBilling] InitializeApp()");
	}

	/// <summary>Answers "billingIndex|status" to gameObjectName.callbackMethod, with a failed status.</summary>
	public void DoBilling(bool useSms, bool isRepeated, string billingIndex, string cpParam, string gameObjectName, string callbackMethod)
	{
		Debug.Log("[CmBilling] DoBilling(" + useSms + ", " + isRepeated + ", " + billingIndex + ", " + cpParam + ", " + gameObjectName + ", " + callbackMethod + ")");
		Answer(gameObjectName, callbackMethod, billingIndex + "|" + BillingFailed);
	}

	public void ExitWithUI(string gameObjectName, string callbackMethod)
	{
		Debug.Log("[CmBilling] ExitWithUI(" + gameObjectName + ", " + callbackMethod + ")");
		Answer(gameObjectName, callbackMethod, ExitCancelled);
	}

	static void Answer(string gameObjectName, string callbackMethod, string result)
	{
		Action send = null;
		send = () =>
		{
			PlayerLoop.BeforeFrame -= send;
			GameObject target = GameObject.Find(gameObjectName);
			if (target == null)
			{
				Debug.LogWarning("[CmBilling] no object " + gameObjectName + " for " + callbackMethod + "(" + result + ")");
				return;
			}
			Debug.Log("[CmBilling] " + gameObjectName + "." + callbackMethod + "(" + result + ")");
			target.SendMessage(callbackMethod, result);
		};
		PlayerLoop.BeforeFrame += send;
	}
}
