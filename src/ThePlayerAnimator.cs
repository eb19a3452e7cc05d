using UnityEngine;

/// <summary>
/// The animator of a hero model, on the model under the hero: the hero's code sets its state
/// parameters ("iAnimatorState", "iLegOnlyLayerState"), plays states by name ("sprint.sprint",
/// "JieLi.ReadyToJieLi", ...) and changes its speed and update mode through it. myBody holds the
/// model's mount points. The clips' events arrive on the model, and are handed on to the hero.
/// </summary>
public class ThePlayerAnimator : MonoBehaviour
{
	/// <summary>
	/// Mount points of the hero model.
	/// </summary>
	[System.Serializable]
	public class Body
	{
		/// <summary>
		/// Where the guardian's heart effect is mounted.
		/// </summary>
		public Transform transGuadian_Heart;
	}

	/// <summary>
	/// The Animator of the model (this object's, if not set).
	/// </summary>
	public Animator playerAnimator;

	public Body myBody = new Body();

	void Awake()
	{
		if (playerAnimator == null)
		{
			playerAnimator = GetComponent<Animator>();
		}
	}

	public void SetInteger(string name, int value)
	{
		playerAnimator.SetInteger(name, value);
	}

	public void Play(string stateName)
	{
		playerAnimator.Play(stateName);
	}

	public void SetSpeed(float speed)
	{
		playerAnimator.speed = speed;
	}

	public void SetUpdateMode(AnimatorUpdateMode mode)
	{
		playerAnimator.updateMode = mode;
	}

	PlayerManager Hero()
	{
		return GetComponentInParent<PlayerManager>();
	}

	#region clip events of the hero's animations
	void JumpEnd() { Hero().JumpEnd(); }
	void AttackEnd() { Hero().AttackEnd(); }
	void HurtPoint() { Hero().HurtPoint(); }
	void SheathEnd() { Hero().SheathEnd(); }
	// Both runners play the hand-over clip; the running hero's ends the hand-over, the relay runner's ends nothing.
	void JieLiEnd() { if (Hero() == PlayerManager.ins) Hero().JieLiEnd(); }
	void HeroShowEnd() { Hero().HeroShowEnd(); }
	void SGShowEnd() { Hero().SGShowEnd(); }
	void CCShowEnd() { Hero().CCShowEnd(); }
	void DeadToCircle() { Hero().DeadToCircle(); }
	void SoundJiaoBu() { Hero().SoundJiaoBu(); }
	#endregion
}
