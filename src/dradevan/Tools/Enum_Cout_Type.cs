/*
 * Log severities in rising order: Info is 0, Warning is 1 and Error is 2.
 */
namespace dradevan.Tools
{
    /// <summary>
    /// Cout输出打印类型
    /// </summary>
    public enum Enum_Cout_Type
    {
        Info,
        Warning,
        Error
    }
}
