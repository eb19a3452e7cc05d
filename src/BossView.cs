using UnityEngine;
using dradevan.Item;

/// <summary>
/// The boss view of the Zhutian bosses, shown a second after the boss is set up; it holds the boss's
/// cars (items under it) and knocks them all flying when the boss's cars are destroyed.
/// </summary>
public class BossView : MonoBehaviour
{
	/// <summary>
	/// Knocks the boss's cars flying: each car under the view loses its triggers, so it hurts no
	/// one on the way, and flies off.
	/// </summary>
	public void KnockFly()
	{
		ItemNode[] cars = GetComponentsInChildren<ItemNode>();
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i].HideTriggers();
			cars[i].ItemFly_Run();
		}
	}
}
