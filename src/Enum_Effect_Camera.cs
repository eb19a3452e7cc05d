/// <summary>
/// Effects on the camera, by prefab name.
/// </summary>
public enum Enum_Effect_Camera
{
    Eff_Camera_DieInWater,
}
