using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The animation of a banner (DanMu) effect (its position, scale and alpha over time: the
/// TweenPosition, TweenScale and TweenAlpha on it and its children). A banner that takes one of
/// DanMuUI's slots gets the slot as orderIndex and OnDestroyMyCall, which it calls with orderIndex
/// when it goes, so the slot is free again. The banner goes when its tweens have played once.
/// </summary>
public class AnimatorNew_TP_TS_TA : MonoBehaviour
{
	public delegate void DestroyMyCall(int index);

	/// <summary>
	/// The DanMuUI slot of this banner.
	/// </summary>
	[HideInInspector]
	public int orderIndex;

	/// <summary>
	/// Told orderIndex when the banner goes.
	/// </summary>
	public DestroyMyCall OnDestroyMyCall;

	/// <summary>
	/// The tweens that play once; the banner goes when all of them have finished. Looping tweens
	/// (a glow, a shake) play on until then.
	/// </summary>
	private List<UITweener> listTweenOnce = new List<UITweener>();

	private bool isEnd = false;

	void Start()
	{
		// DanMuUI sets orderIndex and OnDestroyMyCall right after the banner is made, so the tweens
		// start here, from their beginning.
		UITweener[] tweens = GetComponentsInChildren<UITweener>(true);
		for (int i = 0; i < tweens.Length; i++)
		{
			tweens[i].ResetToBeginning();
			tweens[i].PlayForward();
			if (tweens[i].style == UITweener.Style.Once)
			{
				listTweenOnce.Add(tweens[i]);
			}
		}
	}

	void Update()
	{
		if (isEnd)
		{
			return;
		}
		for (int i = 0; i < listTweenOnce.Count; i++)
		{
			// A tween that plays once turns itself off when it ends.
			if (listTweenOnce[i] != null && listTweenOnce[i].enabled)
			{
				return;
			}
		}
		isEnd = true;
		Destroy(gameObject);
	}

	/// <summary>
	/// However the banner goes (its tweens ended, or its parent went), its slot is freed once.
	/// </summary>
	void OnDestroy()
	{
		if (OnDestroyMyCall != null)
		{
			DestroyMyCall call = OnDestroyMyCall;
			OnDestroyMyCall = null;
			call(orderIndex);
		}
	}
}
