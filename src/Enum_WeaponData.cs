/// <summary>
/// Columns of the weapon data (PublicData.GetWeaponData): Hurt is the attack column.
/// </summary>
public enum Enum_WeaponData
{
    Hurt = Enum_IndexWeaponData.Index_Act,
}
