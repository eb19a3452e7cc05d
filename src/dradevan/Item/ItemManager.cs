// skeleton: members from the callers; behaviour to be written
using System.Collections.Generic;
using UnityEngine;

namespace dradevan.Item
{
	/// <summary>
	/// The items of a stage: spawns item prefabs from the Item pool (groups, single items, gesture
	/// icons, drops of bosses and obstacles), keeps the moving items, and takes finished items back
	/// into its buffer to be deleted. One per game scene (ins).
	/// </summary>
	public class ItemManager : MonoBehaviour
	{
		/// <summary>
		/// The item manager of the running game; GameRootBLL keeps and restores it, GameMainBLL clears it.
		/// </summary>
		public static ItemManager ins;

		/// <summary>
		/// The pool the items are spawned from.
		/// </summary>
		public static string strPoolName = Enum_PoolName.Item.ToString();

		/// <summary>
		/// Counts the mission-target enemies seen; every third one shows its marker.
		/// </summary>
		[HideInInspector]
		public int iMissionTargetCount = 0;

		/// <summary>
		/// The items that move by themselves (ItemMove), added when they start moving.
		/// </summary>
		private List<ItemMove> listMoveItem = new List<ItemMove>();

		void Awake()
		{
			ins = this;
		}

		/// <summary>
		/// Spawns the item prefab of that name from the Item pool under parent.
		/// </summary>
		public static Transform GetItem(string prefabName, Transform parent)
		{
			return ObjectManager.LoadPrefab(strPoolName, prefabName, parent);
		}

		/// <summary>
		/// Creates one standalone item (a drop, a boss's car or bus) by prefab name.
		/// </summary>
		public static ItemNode CreateSingleItem(string prefabName)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Creates one standalone item by prefab name; the flag is false for the activity and gem drops
		/// that the caller places itself.
		/// </summary>
		public static ItemNode CreateSingleItem(string prefabName, bool flag)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Puts a finished item into the buffer of items to delete (forceDelete: at once).
		/// </summary>
		public static void AddNode2Buff(ItemNode node, bool flag, bool forceDelete)
		{
			throw new System.NotImplementedException("skeleton");
		}

		public void AddMoveItem(ItemMove item)
		{
			listMoveItem.Add(item);
		}
	}
}
