//推送数据
public class NotiData
{
    public string evName;
    public object evParam;

    /// <summary>
    /// Stores name and param as given; neither is checked for null.
    /// </summary>
    public NotiData(string name, object param)
    {
        evName = name;
        evParam = param;
    }


}
