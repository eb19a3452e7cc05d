/*
 * Extra collider parameter kinds: None is 0 and BoundItemID is 1.
 */
using UnityEngine;

namespace dradevan.Item
{
    //拓展参数，吃道具的时候用来判断做什么事情
    public enum Enum_ColliderExpandParam
    {
        None,
        BoundItemID,//绑定物体的ItemID
    }
}
