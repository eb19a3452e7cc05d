using System.Collections.Generic;
using UnityEngine;
using dradevan.Tools;

namespace dradevan.Item
{
	/// <summary>
	/// The items of a stage: spawns item prefabs from the Item pool (groups, single items, gesture
	/// icons, drops of bosses and obstacles), keeps the moving items, and takes finished items back
	/// into its buffer to be deleted. One per game scene (ins).
	/// Buffered items go back to the pool at the end of the frame they were buffered in (LateUpdate),
	/// so an item can be finished from inside its own trigger or fly callbacks.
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
		/// The items that move by themselves (ItemMove), added when they start moving; an item leaves
		/// the list when its move is removed.
		/// </summary>
		private List<ItemMove> listMoveItem = new List<ItemMove>();

		/// <summary>
		/// The finished items waiting to go back to the pool, with whether each goes back under the
		/// pool's group.
		/// </summary>
		private List<ItemNode> listBufferNode = new List<ItemNode>();
		private List<bool> listBufferResetParent = new List<bool>();

		void Awake()
		{
			ins = this;
		}

		void LateUpdate()
		{
			if (listBufferNode.Count == 0)
			{
				return;
			}
			// Items buffered while these are returned wait for the next frame.
			ItemNode[] nodes = listBufferNode.ToArray();
			bool[] resetParents = listBufferResetParent.ToArray();
			listBufferNode.Clear();
			listBufferResetParent.Clear();
			for (int i = 0; i < nodes.Length; i++)
			{
				// A node already returned (or taken again) meanwhile is left alone.
				if (nodes[i] != null && nodes[i].enumDeleteState == Enum_DeleteState.Prepare)
				{
					ObjectManager.Destroy(strPoolName, nodes[i].transform, resetParents[i]);
				}
			}
		}

		/// <summary>
		/// Spawns the item prefab of that name from the Item pool under parent.
		/// </summary>
		public static Transform GetItem(string prefabName, Transform parent)
		{
			return ObjectManager.LoadPrefab(strPoolName, prefabName, parent);
		}

		/// <summary>
		/// Creates one standalone item (a drop, a boss's car or bus) by prefab name, under the item
		/// manager.
		/// </summary>
		public static ItemNode CreateSingleItem(string prefabName)
		{
			return CreateSingleItem(prefabName, true);
		}

		/// <summary>
		/// Creates one standalone item by prefab name; the flag is false for the activity and gem drops
		/// that the caller places itself (the item then stays in the pool's group until it does).
		/// </summary>
		public static ItemNode CreateSingleItem(string prefabName, bool flag)
		{
			Transform parent = (flag && ins != null) ? ins.transform : null;
			Transform trans = GetItem(prefabName, parent);
			if (trans == null)
			{
				Print.coutForce("ItemManager.CreateSingleItem() no item " + prefabName, Enum_Cout_Type.Error, Enum_Author.BJ);
				return null;
			}
			ItemNode node = trans.GetComponent<ItemNode>();
			if (node == null)
			{
				Print.coutForce("ItemManager.CreateSingleItem() " + prefabName + " is not an item", Enum_Cout_Type.Error, Enum_Author.BJ);
				ObjectManager.Destroy(strPoolName, trans);
				return null;
			}
			node.Reset();
			return node;
		}

		/// <summary>
		/// Puts a finished item into the buffer of items to delete (forceDelete: at once). The flag
		/// sends it back under the pool's group; without it the item stays under its parent.
		/// </summary>
		public static void AddNode2Buff(ItemNode node, bool flag, bool forceDelete)
		{
			if (node == null)
			{
				return;
			}
			node.enumDeleteState = Enum_DeleteState.Prepare;
			if (forceDelete || ins == null)
			{
				ObjectManager.Destroy(strPoolName, node.transform, flag);
				return;
			}
			if (!ins.listBufferNode.Contains(node))
			{
				ins.listBufferNode.Add(node);
				ins.listBufferResetParent.Add(flag);
			}
		}

		public void AddMoveItem(ItemMove item)
		{
			if (item == null || listMoveItem.Contains(item))
			{
				return;
			}
			listMoveItem.Add(item);
			item.OnRemoveMoveItem = RemoveMoveItem;
		}

		void RemoveMoveItem(ItemMove item)
		{
			listMoveItem.Remove(item);
		}
	}
}
