using UnityEngine;
/// <summary>
/// 游戏中的教程
/// 一个教程一个组, 一组多个步骤
///     每步实际上由每步的所有教程物体的活跃搜索, 没有活跃的忽略; 按照步骤数运行
///    例如:
///    1.GiveMoney
///    2.Button
///    3.Dialog
/// </summary>
[AddComponentMenu("DRADEVAN/TeachInfo")]
public class TeachInfo : MonoBehaviour
{
    public enum TeachType
    {
        GiveMoney, //给钱 标识点击继续 不检查状态
        Button, //教学按钮
        Dialog, //对话 标识点击继续
        Button_3D, //教学按钮_3D图形按钮
    }

    public enum HandOffsetType
    {
        Base, //作用是: 手指点击按钮中间位置 (基础教学用的)
        PlayerSet, //玩家自定义了手指偏移峰值(教学状态手指指向状态)
    }

    public Enum_TeachGroup group;
    public int step;
    public HandOffsetType handType;
    public TeachType type;

    public int iGiveMoneyNum; //给钱数量

    public Vector3 v3HandOffset = new Vector3();
    public Vector3 v3HandRotate = new Vector3();
    /// <summary>
    /// Camera that renders this object in its own layer; it is used to map the object's screen
    /// position into the tutorial camera.
    /// </summary>
    public Camera cameraSelf;

    /// <summary>
    /// For GiveMoney this must be "line1|line2", and the amount is appended. Dialog steps show it
    /// unchanged.
    /// </summary>
    public string strGiveMoneyInfo = string.Empty;

    public string strDescribe = string.Empty;
    public Vector2 v2DescribeOffset = new Vector2();

    public System.Collections.Generic.List<GameObject> objNeedShow;
    /// <summary>
    /// 0 to 255 scale. 0 keeps the default dim of 0.67.
    /// </summary>
    public int iBlackRate;

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {

    }
}
