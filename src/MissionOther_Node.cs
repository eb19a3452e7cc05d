/// <summary>
/// 任务结点 
/// </summary>
public class MissionOther_Node
{
    public string str_MissionId;
    public string str_MissionType;
    public string str_TextShow;
    public int i_num_finshed;//攻略次数
    public int i_num_curr;//当前进度
    public string enumType;
    public float f_time_curr;//当前消灭怪物时间
    public string strIndex;
    public string strStartWord;
    public string strEndWord;


    public enum Enum_Finshed_Type
    {
        None,
        未完成,
        进行中,
        已完成,
        失败
    }

    /// <summary>
    /// Starts at None until a state is assigned.
    /// </summary>
    public Enum_Finshed_Type enum_finshed_type = Enum_Finshed_Type.None;

    /// <summary>
    /// Takes the first two entries as start and end words; an array shorter than two leaves both
    /// fields as they were, and entries past the second are ignored.
    /// </summary>
    public void SetWord(string[] arr)
    {
        if (arr.Length >= 2)
        {
            strStartWord = arr[0];
            strEndWord = arr[1];
        }
    }
}
