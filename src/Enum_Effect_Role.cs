/// <summary>
/// Effects on the role, by prefab name.
/// </summary>
public enum Enum_Effect_Role
{
    Eff_Role_GiveMeFive,
    Eff_Role_bianshen,
    Eff_Role_DieInWater,
}
