// skeleton: members from the callers; behaviour to be written
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The QTE view of the game UI (prefab QTE_View): shows the arrows of a QTE at the collider's place,
/// takes the arrows the hero eats (or a miss) per group, tells whether the last QTE was won, and can
/// be paused, resumed, forced to a win, and closed (the record-instrument JLY part or all).
/// bTeachJLY marks the tutorial of the record instrument.
/// </summary>
public class QTEViewBLL : MonoBehaviour
{
	/// <summary>
	/// One QTE step: the arrow to answer and the two arrows shown left and right.
	/// </summary>
	public class QTENode
	{
		public Enum_Direction answer;
		public Enum_Direction arrowLeft;
		public Enum_Direction arrowRight;
	}

	/// <summary>
	/// True while the record instrument (JLY) is taught.
	/// </summary>
	public static bool bTeachJLY = false;

	/// <summary>
	/// The root of the view, hidden while the game pauses.
	/// </summary>
	public GameObject objRoot;

	/// <summary>
	/// True when the last QTE was won.
	/// </summary>
	[HideInInspector]
	public bool isPrevQTEWin = false;

	/// <summary>
	/// When set, the QTE counts as won.
	/// </summary>
	private bool isForceWin = false;

	/// <summary>
	/// Shows the QTE of that level with its steps at the collider's place.
	/// </summary>
	public void InitAndShow(int level, Vector3 colliderPosition, List<QTENode> listNode)
	{
		throw new System.NotImplementedException("skeleton");
	}

	/// <summary>
	/// The hero ate the arrow of that direction in that group (Length: no direction, a miss).
	/// </summary>
	public void EatArrow(Enum_Direction direction, int iGroup)
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void ClearAllArrow()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Close_View_JLY()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Close_view_all()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Pause()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void Resume()
	{
		throw new System.NotImplementedException("skeleton");
	}

	public void SetForceWinState(bool isWin)
	{
		isForceWin = isWin;
	}
}
