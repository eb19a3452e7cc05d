/// <summary>
/// Quality steps compared with GodBLL.quality.
/// </summary>
public static class QuailtyType
{
    public const Enum_Quality LOW = Enum_Quality.Low;
}
