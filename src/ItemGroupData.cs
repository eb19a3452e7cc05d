/// <summary>
/// The parsed data of an item group, kept by GodBLL under its name so a group is read once.
/// Reset clears what one run changed.
/// </summary>
public class ItemGroupData
{
	public void Reset()
	{
	}
}
