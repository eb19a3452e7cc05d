/*
 * Keeps one lazily created store of activity records keyed by numeric activity id. One map holds
 * raw ushort lists and backs isOpen and getData; the other holds parsed records with begin, end,
 * remaining span and extra data and backs getDataNew. Both lookups return null for an unknown id
 * instead of throwing.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text;

public class ActivityData
{
    /// <summary>
    /// The numeric values are the dictionary keys, and Active_Data_Static loops over 103 to 108 as
    /// integers and casts them back to this enum.
    /// </summary>
    public enum EActivityID : int
    {
        E_ACTIVITY_ID_103 = 103,
        E_ACTIVITY_ID_104 = 104,  //永久活动(二段弹跳)
        E_ACTIVITY_ID_105 = 105,  //永久活动(火影1000)
        E_ACTIVITY_ID_106 = 106,  //永久活动(星光)
        E_ACTIVITY_ID_107 = 107,  //活动(主线掉落)
        E_ACTIVITY_ID_108 = 108,  //活动(第一次购买赠送)
    }

    public class theAData
    {
        public DateTime begin;
        public DateTime end;
        public TimeSpan span;
        public List<ushort> extData;
    }

    private bool bInit = false;
    private Dictionary<int/*EActivityID*/, List<ushort>> _activityData;
    private Dictionary<int/*EActivityID*/, theAData> _activityDataFormat;

    private static ActivityData ins = null;

    /// <summary>
    /// Creates and initialises the instance on the first call; later calls return the same object.
    /// </summary>
    public static ActivityData Singleton()
    {
        if (ins == null)
        {
            ins = new ActivityData();
            ins.Init();
        }
        return ins;
    }

    /// <summary>
    /// An id counts as open when it is present in the raw map.
    /// </summary>
    public bool isOpen(EActivityID ID)
    {
        return _activityData.ContainsKey((int)ID);
    }

    public override string ToString()
    {
        // The output runs every id together as ID:<id>:<v>:<v>: and is also logged as an error.
        StringBuilder sb = new StringBuilder(1024);
        foreach (var id in _activityData.Keys)
        {
            sb.Append("ID:");
            sb.Append(id);
            sb.Append(":");
            foreach (var q in _activityData[id])
            {
                sb.Append(q);
                sb.Append(":");
            }
        }
        Debug.LogError(sb.ToString());
        return sb.ToString();
    }

    public List<ushort> getData(EActivityID ID)
    {
        if (_activityData.ContainsKey((int)ID))
        {
            return _activityData[(int)ID];
        }
        return null;
    }

    public theAData getDataNew(EActivityID ID)
    {
        if(_activityDataFormat.ContainsKey((int)ID))
        {
            return _activityDataFormat[(int)ID];
        }
        return null;
    }

    private void Init()
    {
        bInit = false;

        _activityData = new Dictionary<int, List<ushort>>();
        _activityDataFormat = new Dictionary<int, theAData>();
    }
}
