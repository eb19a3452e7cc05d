namespace dradevan.Item
{
    /// <summary>
    /// Delete states of an item node as numbers (Enum_DeleteState): Free is a node not being
    /// deleted.
    /// </summary>
    public enum Enum_ItemNodeDeleteState : ushort
    {
        Free = Enum_DeleteState.None,
    }
}
