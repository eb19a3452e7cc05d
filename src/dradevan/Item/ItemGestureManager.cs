// skeleton: members from the callers; behaviour to be written
using UnityEngine;

namespace dradevan.Item
{
	/// <summary>
	/// The gesture part of an item: its gesture panels (GesturePanel children) read from the item's
	/// gesture data, started when the player reaches the item's trigger and made invalid when the
	/// chance is missed. Each panel reports its gesture done; after the last rank the gesture is
	/// complete and OnceGOK_Callback (set by a boss waiting for one gesture) is told.
	/// </summary>
	public class ItemGestureManager : MonoBehaviour
	{
		public delegate void GestureOK();

		/// <summary>
		/// Called once when a gesture is complete (VoidBoss waits on it).
		/// </summary>
		public static GestureOK OnceGOK_Callback;

		/// <summary>
		/// Reads the gesture data of the item from the stage stream.
		/// </summary>
		public void SetData_Stream(byte[] data)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Shows the gestures of the item when the player reaches it.
		/// </summary>
		public void InitItemGesture()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// The gesture chance is missed: its panels no longer count.
		/// </summary>
		public void InvalidGesture()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// True when the panel now done is of the last rank, so the gesture is complete.
		/// </summary>
		public bool IsFinalRank()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// A panel's gesture was drawn right.
		/// </summary>
		public void OnGestureOK(GesturePanel panel)
		{
			throw new System.NotImplementedException("skeleton");
		}
	}
}
