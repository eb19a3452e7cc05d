using System.Collections.Generic;
using UnityEngine;
using dradevan.Tools;

namespace dradevan.Item
{
	/// <summary>
	/// The gesture part of an item: its gesture panels (GesturePanel children) read from the item's
	/// gesture data, started when the player reaches the item's trigger and made invalid when the
	/// chance is missed. Each panel reports its gesture done; after the last rank the gesture is
	/// complete and OnceGOK_Callback (set by a boss waiting for one gesture) is told.
	///
	/// The gesture data (ItemSingleNodeData's gesture bytes of the stage stream, at most 255):
	///   byte number of panels, then for each GesturePanel child of the item, in order:
	///     byte rank (Enum_GestureRank): the panels of a rank show once every panel of the rank
	///          before is done
	///     byte gesture (Enum_GestureType2015, the recognizer's template index)
	///     byte colour of the icon (1 white, 2 red, any other green)
	/// When the panels of the last rank are done the item flies off the road.
	/// </summary>
	public class ItemGestureManager : MonoBehaviour
	{
		public delegate void GestureOK();

		/// <summary>
		/// Called once when a gesture is complete (VoidBoss waits on it).
		/// </summary>
		public static GestureOK OnceGOK_Callback;

		private List<GesturePanel> listPanel = new List<GesturePanel>();
		private List<int> listRank = new List<int>();
		private List<int> listColor = new List<int>();

		/// <summary>
		/// The panels of the current rank still waiting for their gesture.
		/// </summary>
		private List<GesturePanel> listWaiting = new List<GesturePanel>();

		private int iCurrentRank = -1;
		private int iFinalRank = -1;

		/// <summary>
		/// Started by InitItemGesture; stays set after the gesture is complete or missed, until new
		/// data comes.
		/// </summary>
		private bool isStarted = false;

		void OnDespawned()
		{
			ClearWaiting();
			isStarted = false;
		}

		/// <summary>
		/// Reads the gesture data of the item from the stage stream.
		/// </summary>
		public void SetData_Stream(byte[] data)
		{
			ClearWaiting();
			isStarted = false;
			listPanel.Clear();
			listRank.Clear();
			listColor.Clear();
			iFinalRank = -1;
			if (data == null || data.Length == 0)
			{
				return;
			}
			GesturePanel[] panels = GetComponentsInChildren<GesturePanel>(true);
			int iNum = Mathf.Min(data[0], (data.Length - 1) / 3);
			if (iNum > panels.Length)
			{
				Print.coutForce("ItemGestureManager.SetData_Stream() " + iNum + " gestures for " + panels.Length + " panels", Enum_Cout_Type.Warning, Enum_Author.BJ);
				iNum = panels.Length;
			}
			for (int i = 0; i < iNum; i++)
			{
				GesturePanel panel = panels[i];
				panel.theParent = this;
				panel.eGestureType = (Enum_GestureType2015)data[1 + i * 3 + 1];
				listPanel.Add(panel);
				listRank.Add(data[1 + i * 3]);
				listColor.Add(data[1 + i * 3 + 2]);
				iFinalRank = Mathf.Max(iFinalRank, data[1 + i * 3]);
			}
		}

		/// <summary>
		/// Shows the gestures of the item when the player reaches it.
		/// </summary>
		public void InitItemGesture()
		{
			if (isStarted || listPanel.Count == 0)
			{
				return;
			}
			isStarted = true;
			iCurrentRank = -1;
			ShowNextRank();
		}

		/// <summary>
		/// The gesture chance is missed: its panels no longer count.
		/// </summary>
		public void InvalidGesture()
		{
			ClearWaiting();
		}

		/// <summary>
		/// True when the panel now done is of the last rank, so the gesture is complete.
		/// </summary>
		public bool IsFinalRank()
		{
			return iCurrentRank == iFinalRank && listWaiting.Count <= 1;
		}

		/// <summary>
		/// A panel's gesture was drawn right.
		/// </summary>
		public void OnGestureOK(GesturePanel panel)
		{
			if (!listWaiting.Remove(panel) || listWaiting.Count > 0)
			{
				return;
			}
			if (iCurrentRank < iFinalRank)
			{
				ShowNextRank();
				return;
			}
			// Complete: the obstacle no longer hurts and flies off the road.
			ItemNode node = GetComponentInParent<ItemNode>();
			if (node != null)
			{
				node.ItemFly_Run();
			}
			if (OnceGOK_Callback != null)
			{
				GestureOK callback = OnceGOK_Callback;
				OnceGOK_Callback = null;
				callback();
			}
		}

		/// <summary>
		/// Shows and registers the panels of the next rank that has any.
		/// </summary>
		void ShowNextRank()
		{
			while (listWaiting.Count == 0 && iCurrentRank < iFinalRank)
			{
				iCurrentRank++;
				for (int i = 0; i < listPanel.Count; i++)
				{
					if (listRank[i] != iCurrentRank)
					{
						continue;
					}
					listPanel[i].AttachGesture(listColor[i]);
					GameMainBLL.instance.AddGestureToPool(listPanel[i]);
					listWaiting.Add(listPanel[i]);
				}
			}
		}

		/// <summary>
		/// Takes the waiting panels' icons off and out of the recognizer's pool.
		/// </summary>
		void ClearWaiting()
		{
			GesturePanel[] panels = listWaiting.ToArray();
			listWaiting.Clear();
			// Without the game scene (it is being unloaded) there is no pool left to leave.
			if (GameMainBLL.instance == null)
			{
				return;
			}
			for (int i = 0; i < panels.Length; i++)
			{
				if (panels[i] != null)
				{
					panels[i].RemoveGesture();
				}
			}
		}
	}
}
