/// <summary>
/// Scene effects, by prefab name.
/// </summary>
public enum Enum_Effect
{
    HuanjingCiTie,
    Eff_3D_DoLarge01,
    Eff_3D_DoLarge02,
}
