using UnityEngine;

/// <summary>
/// The animator of a hero model, on the model under the hero: the hero's code sets its state
/// parameters ("iAnimatorState", "iLegOnlyLayerState"), plays states by name ("sprint.sprint",
/// "JieLi.ReadyToJieLi", ...) and changes its speed and update mode through it. myBody holds the
/// model's mount points.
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
}
