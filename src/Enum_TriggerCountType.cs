using dradevan.Item;

/// <summary>
/// Indices of CollectData.arrItemTriggerType, the counts of Enum_ItemTriggerCountType: the count of
/// single items stomped (FullDirection) also takes those stomped all at once (AutoTrigger).
/// </summary>
public enum Enum_TriggerCountType
{
    FullDirection = Enum_ItemTriggerCountType.Down_SingleItem,
    AutoTrigger = Enum_ItemTriggerCountType.Down_SingleItem_All,
    EnumLength = Enum_ItemTriggerCountType.Length,
}
