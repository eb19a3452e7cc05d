using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using dradevan.Item;
using dradevan.Road;
using dradevan.Tools;

/// <summary>
/// A group of items of a fixed stage, spawned as the "ItemGroup" prefab: reads its items from the
/// stage stream and binds itself to its straight group, which places it where the straight lies.
///
/// One item group block of the stage stream (ParentBLL reads an int16 count of them after the road):
///   int16  index of the straight group the items lie on (StraightGroup.iStraightGroupIndex)
///   string name of the group: its key in GodBLL's item-group table. A group already in the table
///          is not read again; an empty name is never kept.
///   int32  length in bytes of the data part that follows, so a kept group can be passed over
///   data part: events and items, see ItemGroupData
/// Item positions and rotations are in the space of the straight group: its first piece starts at
/// the origin and the road runs along +z.
/// </summary>
public class ItemGroup : MonoBehaviour
{
	/// <summary>
	/// Reads one item group block of the stage stream; straightList is the road's straight groups.
	/// </summary>
	public void ParseStream(BinaryReader r, List<StraightGroup> straightList)
	{
		int iStraightIndex = r.ReadInt16();
		string strName = r.ReadString();
		int iLength = r.ReadInt32();

		ItemGroupData data = string.IsNullOrEmpty(strName) ? null : GodBLL.GetItemGroupData(strName);
		if (data != null)
		{
			r.BaseStream.Seek(iLength, SeekOrigin.Current);
		}
		else
		{
			float version = RoadManager.ins != null ? RoadManager.ins.fStageVersion : 0f;
			long posEnd = r.BaseStream.Position + iLength;
			data = new ItemGroupData();
			data.ParseStream(r, version);
			if (r.BaseStream.Position != posEnd)
			{
				Print.coutForce("ItemGroup.ParseStream() group " + strName + " read " + (r.BaseStream.Position - posEnd + iLength) + " of " + iLength + " bytes", Enum_Cout_Type.Error, Enum_Author.BJ);
				r.BaseStream.Position = posEnd;
			}
			if (!string.IsNullOrEmpty(strName))
			{
				GodBLL.AddItemGroupData(strName, data);
			}
		}

		transform.name = string.IsNullOrEmpty(strName) ? iStraightIndex.ToString("000") : strName;
		StraightGroup straight = null;
		for (int i = 0; i < straightList.Count; i++)
		{
			if (straightList[i].iStraightGroupIndex == iStraightIndex)
			{
				straight = straightList[i];
				break;
			}
		}
		if (straight != null)
		{
			straight.scriptBoundItemGroup = this;
			straight.UpdateBoundDiWuGroupPosition();
		}
		else
		{
			Print.coutForce("ItemGroup.ParseStream() group " + strName + " lies on straight " + iStraightIndex + ", which the road has not", Enum_Cout_Type.Error, Enum_Author.BJ);
		}

		CreateItems(data);
	}

	/// <summary>
	/// Spawns the group's items under this object, then gives each item that shows others after a won
	/// QTE the objects of those items (by id).
	/// </summary>
	void CreateItems(ItemGroupData data)
	{
		Matrix4x4 m = transform.localToWorldMatrix;
		Hashtable tableById = new Hashtable();
		List<ItemNode> listQTENode = new List<ItemNode>();
		// The single record the following child records belong to; null before the first one and
		// after one the mode left out (its children are left out with it).
		string strParentPrefab = null;
		for (int i = 0; i < data.listItem.Count; i++)
		{
			ItemSingleNodeData item = data.listItem[i];
			ItemNode node = null;
			if (!item.isChild)
			{
				node = item.InitSingleObject(transform, data.listEvent, m);
				strParentPrefab = node != null ? item.strPrefabName : null;
				if (node != null)
				{
					tableById[item.id.ToString()] = node.gameObject;
					if (item.listEventParam != null)
					{
						listQTENode.Add(node);
					}
				}
			}
			else if (strParentPrefab != null)
			{
				node = item.InitChildObject(transform, strParentPrefab);
				if (node != null)
				{
					node.transform.position = m.MultiplyPoint3x4(item.position);
					node.iGroup = item.iGroupIndex;
					node.InitItemRoad();
				}
			}
			if (node != null)
			{
				node.InitStartPosition();
			}
		}
		for (int i = 0; i < listQTENode.Count; i++)
		{
			listQTENode[i].tableCache = tableById;
		}
	}
}
