/// <summary>
/// Roles compared with GodBLL.roleTypeInGame: the standard role is the first one, the role a game
/// starts with.
/// </summary>
public static class Enum_RoleTypeInGame
{
    public const RoleData.RoleType StandardRole = RoleData.RoleType.HuoYanShen;
}
