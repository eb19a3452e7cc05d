/// <summary>
/// Steps of GameRootBLL.LoadPool: NONE loads nothing, then roads, items, effects, the camera path
/// pool, an empty step and the lightmaps.
/// </summary>
public enum LASTGame_LoadStep
{
    NONE,
    STEP_1,
    STEP_2,
    STEP_3,
    STEP_4,
    STEP_5,
    STEP_6,
}
