// Stand-in for NGUI (the tweens: UITweener, TweenAlpha, TweenPosition, TweenScale, TweenRotation, UIPlayTween).
// While enabled, a tween moves its value from `from` to `to` over `duration` seconds after `delay`, in game time.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public Style style = Style.Once;
	/// <summary>Maps the time factor (0..1) to the value factor; linear by default.</summary>
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
	public bool ignoreTimeScale = true;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	float mFactor;
	int mDirection = 1;
	float mWaited;

	/// <summary>Where the tween is, 0 (from) to 1 (to).</summary>
	public float tweenFactor
	{
		get { return mFactor; }
		set { mFactor = Mathf.Clamp01(value); Sample(mFactor, false); }
	}

	void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (mWaited < delay)
		{
			mWaited += delta;
			if (mWaited < delay) return;
			delta = mWaited - delay;
		}

		mFactor += mDirection * (duration > 0f ? delta / duration : 1f);

		if (style == Style.Once)
		{
			if (mDirection > 0 ? mFactor < 1f : mFactor > 0f)
			{
				Sample(mFactor, false);
				return;
			}
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			EventDelegate.Execute(onFinished);
			return;
		}

		if (style == Style.Loop)
		{
			mFactor -= Mathf.Floor(mFactor);
		}
		else
		{
			if (mFactor > 1f) { mFactor = 2f - mFactor; mDirection = -mDirection; }
			if (mFactor < 0f) { mFactor = -mFactor; mDirection = -mDirection; }
		}
		Sample(mFactor, false);
	}

	/// <summary>Applies the value at time factor f, through the curve.</summary>
	public void Sample(float f, bool isFinished)
	{
		f = Mathf.Clamp01(f);
		float v = animationCurve != null && animationCurve.length > 0 ? animationCurve.Evaluate(f) : f;
		OnUpdate(v, isFinished);
	}

	/// <summary>Sets the tween's value for value factor f (0 = from, 1 = to).</summary>
	protected abstract void OnUpdate(float f, bool isFinished);

	public void PlayForward() { Play(true); }

	public void PlayReverse() { Play(false); }

	/// <summary>Plays from where the tween is, towards `to` (forward) or `from`.</summary>
	public void Play(bool forward)
	{
		mDirection = forward ? 1 : -1;
		enabled = true;
	}

	/// <summary>Back to the start of the play direction, the delay to wait again.</summary>
	public void ResetToBeginning()
	{
		mWaited = 0f;
		mFactor = mDirection < 0 ? 1f : 0f;
		Sample(mFactor, false);
	}

	/// <summary>The finish callbacks become this one.</summary>
	public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

	/// <summary>The tween of type T on go (added if missing), rewound to play forward over duration.</summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.mDirection = 1;
		comp.mWaited = 0f;
		comp.mFactor = 0f;
		comp.enabled = true;
		return comp;
	}

	protected static float Lerp(float a, float b, float f) { return a * (1f - f) + b * f; }

	protected static Vector3 Lerp(Vector3 a, Vector3 b, float f) { return a * (1f - f) + b * f; }
}

/// <summary>Tweens the alpha of the widget or panel on its object.</summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	public float value
	{
		get { UIRect rect = GetComponent<UIRect>(); return rect != null ? rect.alpha : 1f; }
		set { UIRect rect = GetComponent<UIRect>(); if (rect != null) rect.alpha = value; }
	}

	protected override void OnUpdate(float f, bool isFinished) { value = Lerp(from, to, f); }

	/// <summary>Fades go from its alpha now to alpha over duration seconds.</summary>
	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = comp.value;
		comp.to = alpha;
		if (duration <= 0f)
		{
			comp.Sample(1f, true);
			comp.enabled = false;
		}
		return comp;
	}
}

/// <summary>Tweens the local position.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f, bool isFinished) { transform.localPosition = Lerp(from, to, f); }
}

/// <summary>Tweens the local scale.</summary>
public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float f, bool isFinished) { transform.localScale = Lerp(from, to, f); }
}

/// <summary>Tweens the local rotation, between two sets of Euler angles.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float f, bool isFinished) { transform.localRotation = Quaternion.Euler(Lerp(from, to, f)); }
}

/// <summary>Plays the tweens of a target object (its own by default).</summary>
public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public bool includeChildren;
	/// <summary>Each play starts the tweens from their beginning.</summary>
	public bool resetOnPlay;

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>(true) : go.GetComponents<UITweener>();
		foreach (UITweener tw in tweens)
		{
			tw.Play(forward);
			if (resetOnPlay) tw.ResetToBeginning();
		}
	}
}
