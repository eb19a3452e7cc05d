/// <summary>
/// The commands of the player AI, one for each of Random.Range(0, 4).
/// </summary>
public enum Enum_AICommand
{
    up,
    down,
    left,
    right,
}
