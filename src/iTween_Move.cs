using UnityEngine;

/// <summary>
/// Moves of UI panels done with iTween: a panel slides to a place and, for Method_EndCall, calls a
/// method on a target object when it gets there. Places are local (TranslatePostion sets the panel's
/// localPosition before it moves). Panels also slide while the game is paused, as NGUI's tweens do.
/// </summary>
public static class iTween_Move
{
	/// <summary>
	/// Seconds a slide takes.
	/// </summary>
	const float fMoveTime = 0.3f;

	/// <summary>
	/// Moves obj to v3Target.
	/// </summary>
	public static void Method_Move(Vector3 v3Target, GameObject obj)
	{
		iTween.MoveTo(obj, iTween.Hash("position", v3Target, "islocal", true, "time", fMoveTime, "easetype", iTween.EaseType.easeOutQuad, "ignoretimescale", true));
	}

	/// <summary>
	/// Moves obj to v3Target, then calls strMethod on target.
	/// </summary>
	public static void Method_EndCall(Vector3 v3Target, GameObject obj, GameObject target, string strMethod)
	{
		iTween.MoveTo(obj, iTween.Hash("position", v3Target, "islocal", true, "time", fMoveTime, "easetype", iTween.EaseType.easeOutQuad, "ignoretimescale", true,
			"oncomplete", strMethod, "oncompletetarget", target));
	}
}
