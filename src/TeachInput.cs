using UnityEngine;
using dradevan.Tools;

/// <summary>
/// The input of the tutorial, added to the hero in teach mode, where the hero's own input is off.
/// When a teach trigger slows the run and waits (PlayerManager.waitForInput), AimAction is the
/// action the player is asked to do: only a swipe that way goes through, as the hero's command,
/// and the tutorial is told the step succeeded (TeachSuccess). Other swipes, and any swipe while
/// nothing waits, are dropped. Turned off when the tutorial ends.
/// </summary>
public class TeachInput : MonoBehaviour
{
	/// <summary>
	/// The action the tutorial waits for.
	/// </summary>
	[HideInInspector]
	public Enum_PlayerAction AimAction;

	// The swipe of the current touch; cleared once it gave a direction.
	private bool bSwiping = false;
	private Vector2 v2Start;
	private float fStartTime;

	void Update()
	{
		PlayerManager player = PlayerManager.ins;
		if (player == null || Input.touchCount == 0)
		{
			return;
		}
		Touch touch = Input.touches[0];
		if (touch.phase == TouchPhase.Began)
		{
			bSwiping = true;
			v2Start = touch.position;
			// The wait slows the game to 5%, so the swipe is timed in real time.
			fStartTime = Time.realtimeSinceStartup;
			return;
		}
		if (!bSwiping)
		{
			return;
		}
		bool bEnded = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
		if (!bEnded && (touch.phase != TouchPhase.Moved || Time.realtimeSinceStartup - fStartTime <= player.fTime_MinMove))
		{
			return;
		}
		Enum_PlayerAction eAction;
		if (!AnalyzeSwipe(touch.position - v2Start, player.iPixel_Click, out eAction))
		{
			// A tap ends the touch without a swipe.
			if (bEnded)
			{
				bSwiping = false;
			}
			return;
		}
		bSwiping = false;
		if (!player.waitForInput || eAction != AimAction)
		{
			return;
		}
		Print.coutForce("TeachInput: " + eAction + " done");
		switch (eAction)
		{
			case Enum_PlayerAction.Jump:
				player.AddCommand(player.CommandUp);
				break;
			case Enum_PlayerAction.Slide:
				player.AddCommand(player.CommandDown);
				break;
			case Enum_PlayerAction.MoveLeft:
				player.AddCommand(player.CommandLeft);
				break;
			case Enum_PlayerAction.MoveRight:
				player.AddCommand(player.CommandRight);
				break;
		}
		player.TeachSuccess();
	}

	/// <summary>
	/// The action of a swipe, as the hero's input reads one: a move of at most iPixel_Click pixels
	/// on both axes is a tap, and the longer axis gives the direction (up on a tie).
	/// </summary>
	private static bool AnalyzeSwipe(Vector2 delta, int iPixel_Click, out Enum_PlayerAction eAction)
	{
		eAction = Enum_PlayerAction.Length;
		if (Mathf.Abs(delta.x) <= iPixel_Click && Mathf.Abs(delta.y) <= iPixel_Click)
		{
			return false;
		}
		if (Mathf.Abs(delta.y) >= Mathf.Abs(delta.x))
		{
			eAction = delta.y > 0 ? Enum_PlayerAction.Jump : Enum_PlayerAction.Slide;
		}
		else
		{
			eAction = delta.x > 0 ? Enum_PlayerAction.MoveRight : Enum_PlayerAction.MoveLeft;
		}
		return true;
	}
}
