using System.Collections.Generic;
using System.IO;
using dradevan.Event;
using dradevan.Item;

/// <summary>
/// The parsed data of an item group, kept by GodBLL under its name so a group is read once.
/// Reset clears what one run changed (the events that have run).
///
/// The data part of an item group block (see ItemGroup for the whole block):
///   int16 number of events, then for each event (an EventNodeData):
///     int16 index (what items refer to), bool repeat,
///     byte number of conditions, each: byte Enum_ConditionType, string param1, string param2,
///     byte number of actions, each: byte Enum_ActionType, string param1, string param2
///   int16 number of items, then for each item one ItemSingleNodeData record (its ParseStream).
///     A child record (isChild) belongs to the nearest single record before it and is spawned with
///     that record's prefab (an enemy child names its own), at its own place; its group index becomes
///     the item's iGroup. When the stage mode leaves a single item out, its children stay out too.
/// </summary>
public class ItemGroupData
{
	public List<EventNode> listEvent = new List<EventNode>();

	public List<ItemSingleNodeData> listItem = new List<ItemSingleNodeData>();

	/// <summary>
	/// Reads the data part of an item group block from a stream of that version.
	/// </summary>
	public void ParseStream(BinaryReader r, float version)
	{
		listEvent.Clear();
		listItem.Clear();
		int iEventNum = r.ReadInt16();
		for (int i = 0; i < iEventNum; i++)
		{
			EventNodeData data = new EventNodeData();
			data.iIndex = r.ReadInt16();
			data.isRepeat = r.ReadBoolean();
			data.listCondition = new List<ConditionNodeData>();
			int iNum = r.ReadByte();
			for (int j = 0; j < iNum; j++)
			{
				ConditionNodeData condition = new ConditionNodeData();
				condition.conditionType = (Enum_ConditionType)r.ReadByte();
				condition.strParam1 = r.ReadString();
				condition.strParam2 = r.ReadString();
				data.listCondition.Add(condition);
			}
			data.listAction = new List<ActionNodeData>();
			iNum = r.ReadByte();
			for (int j = 0; j < iNum; j++)
			{
				ActionNodeData action = new ActionNodeData();
				action.actionType = (Enum_ActionType)r.ReadByte();
				action.strParam1 = r.ReadString();
				action.strParam2 = r.ReadString();
				data.listAction.Add(action);
			}
			listEvent.Add(new EventNode(data));
		}
		int iItemNum = r.ReadInt16();
		for (int i = 0; i < iItemNum; i++)
		{
			ItemSingleNodeData item = new ItemSingleNodeData();
			item.ParseStream(r, version);
			listItem.Add(item);
		}
	}

	public void Reset()
	{
		for (int i = 0; i < listEvent.Count; i++)
		{
			listEvent[i].Reset();
		}
	}
}
