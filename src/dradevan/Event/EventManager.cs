// skeleton: members from the callers; behaviour to be written
using UnityEngine;

namespace dradevan.Event
{
	/// <summary>
	/// Holds the events of the running stage; GameMainBLL keeps a reference and clears ins when the
	/// game scene ends.
	/// </summary>
	public class EventManager : MonoBehaviour
	{
		/// <summary>
		/// The event manager of the running game.
		/// </summary>
		public static EventManager ins;

		void Awake()
		{
			ins = this;
		}
	}
}
