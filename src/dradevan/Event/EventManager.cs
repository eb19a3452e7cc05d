using UnityEngine;

namespace dradevan.Event
{
	/// <summary>
	/// The event object of the game scene: GameMainBLL keeps a reference and clears ins when the game
	/// scene ends. The events themselves live with the item groups that read them (ItemGroupData).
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
