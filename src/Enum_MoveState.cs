/// <summary>
/// Move states compared with PlayerManager.eMoveState: _run is running straight on.
/// </summary>
public static class Enum_MoveState
{
    public const Enum_PlayerMoveState _run = Enum_PlayerMoveState.sprint;
}
