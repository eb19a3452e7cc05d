// skeleton: members from the callers; behaviour to be written
using UnityEngine;

namespace dradevan.Event
{
	/// <summary>
	/// One event of a stage (the runtime form of EventNodeData): items refer to it by iIndex; when its
	/// conditions hold, ItemEvent runs its actions on the item's object, which may add to a count.
	/// </summary>
	public class EventNode
	{
		/// <summary>
		/// The index items use to refer to this event.
		/// </summary>
		public int iIndex;

		/// <summary>
		/// True when every condition of the event holds now.
		/// </summary>
		public bool CheckCondition()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Runs the actions of the event on the item's object; num is the count the actions change.
		/// </summary>
		public void DoAction(ref int num, GameObject obj)
		{
			throw new System.NotImplementedException("skeleton");
		}
	}
}
