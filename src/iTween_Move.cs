// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// Moves of UI panels done with iTween: a panel slides to a place and, for Method_EndCall, calls a
/// method on a target object when it gets there.
/// </summary>
public static class iTween_Move
{
	/// <summary>
	/// Moves obj to v3Target.
	/// </summary>
	public static void Method_Move(Vector3 v3Target, GameObject obj)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// Moves obj to v3Target, then calls strMethod on target.
	/// </summary>
	public static void Method_EndCall(Vector3 v3Target, GameObject obj, GameObject target, string strMethod)
	{
		throw new System.NotImplementedException("skeleton");
	}
}
