using UnityEngine;

/// <summary>
/// The levels of one role (RoleType) or one form (NSNS_FormType): its own level and those of its
/// weapon, camail and shoes, each with its maximum. Levels start at 1 and are read from
/// PlayerPrefs under "KeyLevel_" + the role or form name (the names of Enum_PlayerPrefs_KeyEachHero),
/// and KeyWeaponLevel / KeyCamailLevel / KeyShoesLevel + "_" + the name.
/// </summary>
public class RoleData
{
	public enum RoleType
	{
		HuoYanShen,
		GuangHuiShen,
		TuoShen,
		ShuiShen,
		TianShen,
		HuiHuangDi,
		HuoShen,
	}

	/// <summary>
	/// Rows of PublicData.arrRoleAttr in this order. EnumLength means no form is chosen.
	/// </summary>
	public enum NSNS_FormType
	{
		Nvchongke,
		Dama,
		Lgn,
		Dabai,
		Xihanan,
		Newgirl,
		Nvwang,
		EnumLength,
	}

	public enum NSNS_RoleType
	{
		Human,
		Wanglele,
	}

	/// <summary>
	/// Quality steps, as GodBLL.quality holds them.
	/// </summary>
	public static class Quality
	{
		public const Enum_Quality High = Enum_Quality.High;
	}

	/// <summary>
	/// Five levels each: the level tables (PublicData.fRoleAttribute, data_LevelUp_JinBi) have five
	/// columns and every form's MaxLevel is 5.
	/// </summary>
	const int iLevelMaxDefault = 5;

	public int level = 1;
	public int levelMax = iLevelMaxDefault;
	public int levelWeapon = 1;
	public int levelCamail = 1;
	public int levelShoes = 1;
	public int iLevelWeaponMax = iLevelMaxDefault;
	public int iLevelCamailMax = iLevelMaxDefault;
	public int iLevelShoesMax = iLevelMaxDefault;

	public RoleData(RoleType type)
	{
		Load(type.ToString());
	}

	public RoleData(NSNS_FormType type)
	{
		Load(type.ToString());
	}

	void Load(string name)
	{
		level = PlayerPrefs.GetInt("KeyLevel_" + name, level);
		levelWeapon = PlayerPrefs.GetInt(Enum_PlayerPrefsKey.KeyWeaponLevel + "_" + name, levelWeapon);
		levelCamail = PlayerPrefs.GetInt(Enum_PlayerPrefsKey.KeyCamailLevel + "_" + name, levelCamail);
		levelShoes = PlayerPrefs.GetInt(Enum_PlayerPrefsKey.KeyShoesLevel + "_" + name, levelShoes);
	}
}
