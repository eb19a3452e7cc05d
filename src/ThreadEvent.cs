/*
 * Pairs a key with a parameter list that starts empty, not null.
 */
using System.Collections.Generic;
//线程事件

public class ThreadEvent
{
    public string Key;
    public List<object> evParams = new List<object>();
}
