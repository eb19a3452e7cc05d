using UnityEngine;

/// <summary>
/// The game's log calls, passed on to Unity's log.
/// </summary>
public static class Debuger
{
	public static void Log(string info)
	{
		Debug.Log(info);
	}

	public static void LogError(string info)
	{
		Debug.LogError(info);
	}
}
