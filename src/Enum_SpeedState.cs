/// <summary>
/// Speed states compared with PlayerManager.eSpeedState: none is the speed with no buff on it.
/// </summary>
public static class Enum_SpeedState
{
    public const Enum_PlayerSpeedState none = Enum_PlayerSpeedState.normal;
}
