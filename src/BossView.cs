// skeleton: members from the callers; behaviour to be written
using UnityEngine;

/// <summary>
/// The boss view of the Zhutian bosses, shown a second after the boss is set up; it holds the boss's
/// cars and knocks them all flying when the boss's cars are destroyed.
/// </summary>
public class BossView : MonoBehaviour
{
	/// <summary>
	/// Knocks the boss's cars flying.
	/// </summary>
	public void KnockFly()
	{
		throw new System.NotImplementedException("skeleton");
	}
}
