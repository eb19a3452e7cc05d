// Stand-in for the iTween plug-in: iTween.Hash, iTween.MoveTo and iTween.EaseType. MoveTo adds (or reuses) an
// iTween component that moves the object in game time and then sends the "oncomplete" message.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInQuad,
		easeOutQuad,
		easeInOutQuad,
		easeOutBounce,
	}

	Vector3 from, to;
	bool isLocal;
	bool ignoreTimeScale;
	float duration, elapsed;
	EaseType easeType;
	string onComplete;
	GameObject onCompleteTarget;
	object onCompleteParams;
	bool running, finished;

	/// <summary>Builds the argument table from name, value pairs; names are not case-sensitive.</summary>
	public static Hashtable Hash(params object[] args)
	{
		var table = new Hashtable();
		if (args.Length % 2 != 0)
		{
			Debug.LogError("iTween.Hash: needs name, value pairs");
			return table;
		}
		for (int i = 0; i < args.Length; i += 2)
		{
			table[args[i].ToString().ToLowerInvariant()] = args[i + 1];
		}
		return table;
	}

	/// <summary>
	/// Moves target to "position" (world, or local with "islocal") over "time" seconds (of game time, or real
	/// time with "ignoretimescale") with "easetype", then
	/// sends "oncomplete" to "oncompletetarget" (default: target) with "oncompleteparams". A second MoveTo on the
	/// same object replaces the first.
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		if (target == null || args == null || !args.ContainsKey("position"))
		{
			Debug.LogError("iTween.MoveTo: needs a target and a position");
			return;
		}
		iTween tween = null;
		foreach (iTween other in target.GetComponents<iTween>())
		{
			if (!other.finished) tween = other;
		}
		if (tween == null) tween = target.AddComponent<iTween>();
		tween.isLocal = args.ContainsKey("islocal") && Convert.ToBoolean(args["islocal"]);
		tween.from = tween.isLocal ? target.transform.localPosition : target.transform.position;
		tween.to = (Vector3)args["position"];
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.easeType = EaseType.linear;
		if (args.ContainsKey("easetype"))
		{
			object e = args["easetype"];
			tween.easeType = e is EaseType ? (EaseType)e : (EaseType)Enum.Parse(typeof(EaseType), e.ToString(), true);
		}
		tween.onComplete = args.ContainsKey("oncomplete") ? (string)args["oncomplete"] : null;
		tween.onCompleteTarget = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
		tween.onCompleteParams = args.ContainsKey("oncompleteparams") ? args["oncompleteparams"] : null;
		tween.ignoreTimeScale = args.ContainsKey("ignoretimescale") && Convert.ToBoolean(args["ignoretimescale"]);
		tween.elapsed = 0f;
		tween.running = true;
	}

	void Update()
	{
		if (!running) return;
		elapsed += ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = duration <= 0f ? 1f : Mathf.Clamp01(elapsed / duration);
		float k = Ease(easeType, t);
		Vector3 p = from + (to - from) * k;
		if (isLocal) transform.localPosition = p;
		else transform.position = p;
		if (t < 1f) return;

		running = false;
		finished = true;
		Destroy(this);
		if (!string.IsNullOrEmpty(onComplete) && onCompleteTarget != null)
		{
			onCompleteTarget.SendMessage(onComplete, onCompleteParams);
		}
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.easeInQuad:
				return t * t;
			case EaseType.easeOutQuad:
				return t * (2f - t);
			case EaseType.easeInOutQuad:
				return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
			case EaseType.easeOutBounce:
				return BounceOut(t);
			default:
				return t;
		}
	}

	/// <summary>A falling ball: one long arc reaching 1, then three bounces of falling height, ending at 1.</summary>
	static float BounceOut(float t)
	{
		const float a = 7.5625f;
		if (t < 1f / 2.75f) return a * t * t;
		if (t < 2f / 2.75f)
		{
			t -= 1.5f / 2.75f;
			return a * t * t + 0.75f;
		}
		if (t < 2.5f / 2.75f)
		{
			t -= 2.25f / 2.75f;
			return a * t * t + 0.9375f;
		}
		t -= 2.625f / 2.75f;
		return a * t * t + 0.984375f;
	}
}
