/*
 * Author tags numbered 1 to 4, so the value 0 matches no member.
 */
namespace dradevan.Tools
{
    /// <summary>
    /// 代码作者类型，用于区分控制台的Debug显示类型
    /// </summary>
    public enum Enum_Author
    {
        OZ = 1,
        HL = 2,
        BJ = 3,
        XZ=4,
    }
}
