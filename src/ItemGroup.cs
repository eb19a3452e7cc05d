// skeleton: members from the callers; behaviour to be written
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using dradevan.Road;

/// <summary>
/// A group of items of a fixed stage, spawned as the "ItemGroup" prefab: reads its items from the
/// stage stream and binds itself to its straight group, which places it where the straight lies.
/// </summary>
public class ItemGroup : MonoBehaviour
{
	/// <summary>
	/// Reads one item group block of the stage stream; straightList is the road's straight groups.
	/// </summary>
	public void ParseStream(BinaryReader r, List<StraightGroup> straightList)
	{
		throw new System.NotImplementedException("skeleton");
	}
}
