/// <summary>
/// Names of the player's animator states, as ThePlayerAnimator.Play takes them.
/// </summary>
public static class Enum_PlayerAnimatorStateName
{
    public const string win = "win";
}
