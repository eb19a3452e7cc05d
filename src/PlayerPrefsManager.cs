using UnityEngine;

/// <summary>
/// Purchase records kept in PlayerPrefs, under the names of Enum_PlayerPrefsKey.
/// </summary>
public static class PlayerPrefsManager
{
	/// <summary>
	/// The newcomer offer (新手特惠) can be bought once: this records that it was bought (1).
	/// </summary>
	public static void LiBao_Buy_XinShouTeHui()
	{
		PlayerPrefs.SetInt(Enum_PlayerPrefsKey.Key_Buy_XinShouTeHui.ToString(), 1);
		PlayerPrefs.Save();
	}
}
