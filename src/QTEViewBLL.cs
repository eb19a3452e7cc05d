using System.Collections.Generic;
using UnityEngine;
using dradevan.Tools;

/// <summary>
/// The QTE view of the game UI (prefab QTE_View): shows the arrows of a QTE at the collider's place,
/// takes the arrows the hero eats (or a miss) per group, tells whether the last QTE was won, and can
/// be paused, resumed, forced to a win, and closed (the record-instrument JLY part or all).
/// bTeachJLY marks the tutorial of the record instrument.
/// The QTE is a memory training: the row of arrows (one child of objRoot per step, each with a
/// UISprite named after its direction) shows the answers for fShowTime seconds, then hides them; the
/// hero then eats, group by group, the arrow of the answer on the road. All groups right wins; a wrong
/// arrow or a miss loses at once, and so does reaching the end of the QTE (Close_view_all) with groups
/// left. The result stays shown for fResultTime seconds, then the view closes and the game goes on
/// (the game clock and the left panel that QTE_SetView stopped, the hero's QTE state).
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

	private enum Enum_QTEState
	{
		None,
		/// <summary>The answers are shown, to be remembered.</summary>
		Show,
		/// <summary>The answers are hidden; the hero eats the arrows.</summary>
		Answer,
		/// <summary>Won or lost; the result is shown until the view closes.</summary>
		End,
	}

	/// <summary>
	/// True while the record instrument (JLY) is taught: the instrument keeps the answers shown.
	/// </summary>
	public static bool bTeachJLY = false;

	/// <summary>
	/// The root of the view, hidden while the game pauses. Its children are the arrow slots, in order.
	/// </summary>
	public GameObject objRoot;

	/// <summary>
	/// Seconds the answers stay shown before they hide.
	/// </summary>
	public float fShowTime = 3f;

	/// <summary>
	/// Seconds the result stays shown before the view closes.
	/// </summary>
	public float fResultTime = 1f;

	/// <summary>
	/// True when the last QTE was won.
	/// </summary>
	[HideInInspector]
	public bool isPrevQTEWin = false;

	/// <summary>
	/// When set, the QTE counts as won. It holds until the QTE it applies to closes.
	/// </summary>
	private bool isForceWin = false;

	/// <summary>
	/// Sprite names of the arrows: the head and a direction (QTE_Arrow_Up …), or the hidden arrow.
	/// </summary>
	private const string strArrowSprite = "QTE_Arrow_";
	private const string strArrowHidden = "QTE_Arrow_Hide";

	private Enum_QTEState state = Enum_QTEState.None;
	private bool isPause = false;
	/// <summary>
	/// Seconds left of the answers shown (Show) or of the result shown (End), in real time: the view
	/// keeps its times while the game runs slower, and Pause holds them.
	/// </summary>
	private float fTimer = 0f;

	private List<QTENode> listNode = new List<QTENode>();
	private List<UISprite> listArrow = new List<UISprite>();
	private bool[] arrAnswered = new bool[0];
	private int iAnswered = 0;

	/// <summary>
	/// Shows the QTE of that level with its steps at the collider's place. Without steps the QTE gets
	/// level random ones (at least one, at most one per arrow slot).
	/// </summary>
	public void InitAndShow(int level, Vector3 colliderPosition, List<QTENode> listNode)
	{
		if (state != Enum_QTEState.None)
		{
			// A new QTE ends the one still shown.
			CloseView();
		}

		listArrow.Clear();
		if (objRoot != null)
		{
			for (int i = 0; i < objRoot.transform.childCount; i++)
			{
				UISprite sprite = objRoot.transform.GetChild(i).GetComponent<UISprite>();
				if (sprite != null)
				{
					listArrow.Add(sprite);
				}
			}
		}
		if (listArrow.Count == 0)
		{
			ConstTools.LogError("QTEViewBLL:InitAndShow() no arrow under objRoot");
			return;
		}

		this.listNode.Clear();
		if (listNode == null)
		{
			this.listNode.AddRange(CreateNodes(Mathf.Clamp(level, 1, listArrow.Count)));
		}
		else
		{
			this.listNode.AddRange(listNode);
			if (this.listNode.Count > listArrow.Count)
			{
				Print.coutForce("QTEViewBLL:InitAndShow() " + this.listNode.Count + " steps for " + listArrow.Count + " arrows, the rest left out", Enum_Cout_Type.Warning, Enum_Author.BJ);
				this.listNode.RemoveRange(listArrow.Count, this.listNode.Count - listArrow.Count);
			}
		}

		arrAnswered = new bool[this.listNode.Count];
		iAnswered = 0;
		isPrevQTEWin = false;
		for (int i = 0; i < listArrow.Count; i++)
		{
			bool isUsed = i < this.listNode.Count;
			listArrow[i].gameObject.SetActive(isUsed);
			if (isUsed)
			{
				SetArrow(i, this.listNode[i].answer, Color.white);
			}
		}

		objRoot.SetActive(true);
		isPause = false;
		state = Enum_QTEState.Show;
		fTimer = fShowTime;
		Print.coutForce("QTEViewBLL:InitAndShow() level " + level + ", " + this.listNode.Count + " arrows, at " + colliderPosition, Enum_Cout_Type.Info, Enum_Author.BJ);
	}

	/// <summary>
	/// The hero ate the arrow of that direction in that group (Length: no direction, a miss).
	/// Only the first arrow of a group counts.
	/// </summary>
	public void EatArrow(Enum_Direction direction, int iGroup)
	{
		if (state != Enum_QTEState.Show && state != Enum_QTEState.Answer)
		{
			return;
		}
		if (iGroup < 0 || iGroup >= listNode.Count)
		{
			Print.coutForce("QTEViewBLL:EatArrow() no group " + iGroup, Enum_Cout_Type.Warning, Enum_Author.BJ);
			return;
		}
		if (arrAnswered[iGroup])
		{
			return;
		}
		arrAnswered[iGroup] = true;
		iAnswered++;

		bool isRight = direction == listNode[iGroup].answer;
		// The slot shows what was eaten, green or red; a miss shows the answer in red.
		SetArrow(iGroup, direction < Enum_Direction.Length ? direction : listNode[iGroup].answer, isRight ? Color.green : Color.red);

		if (!isRight && !isForceWin)
		{
			Judge(false);
		}
		else if (iAnswered >= listNode.Count)
		{
			Judge(true);
		}
	}

	/// <summary>
	/// Hides every arrow of the row.
	/// </summary>
	public void ClearAllArrow()
	{
		for (int i = 0; i < listArrow.Count; i++)
		{
			if (listArrow[i] != null)
			{
				listArrow[i].gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Closes the view at once (the hero revived): a QTE not yet decided is lost.
	/// </summary>
	public void Close_View_JLY()
	{
		if (state == Enum_QTEState.None)
		{
			return;
		}
		if (state != Enum_QTEState.End)
		{
			Judge(false);
		}
		CloseView();
	}

	/// <summary>
	/// The hero reached the end of the QTE: groups not eaten lose it; the view closes at once, without
	/// waiting for the result time.
	/// </summary>
	public void Close_view_all()
	{
		Close_View_JLY();
	}

	public void Pause()
	{
		isPause = true;
	}

	public void Resume()
	{
		isPause = false;
	}

	public void SetForceWinState(bool isWin)
	{
		isForceWin = isWin;
	}

	void Update()
	{
		if (state == Enum_QTEState.None || state == Enum_QTEState.Answer || isPause)
		{
			return;
		}
		fTimer -= Time.unscaledDeltaTime;
		if (fTimer > 0f)
		{
			return;
		}
		if (state == Enum_QTEState.Show)
		{
			state = Enum_QTEState.Answer;
			if (!bTeachJLY)
			{
				for (int i = 0; i < listNode.Count; i++)
				{
					if (!arrAnswered[i])
					{
						listArrow[i].spriteName = strArrowHidden;
					}
				}
			}
		}
		else
		{
			CloseView();
		}
	}

	/// <summary>
	/// Won (or forced to a win) or lost; the result shows until the view closes.
	/// </summary>
	private void Judge(bool isWin)
	{
		isPrevQTEWin = isWin || isForceWin;
		state = Enum_QTEState.End;
		fTimer = fResultTime;
		Print.coutForce("QTEViewBLL: QTE " + (isPrevQTEWin ? "won" : "lost") + ", " + iAnswered + " of " + listNode.Count + " groups eaten", Enum_Cout_Type.Info, Enum_Author.BJ);
	}

	/// <summary>
	/// Hides the view, and gives back what the QTE stopped: the game clock and the left panel
	/// (GameUIRootBLL.QTE_SetView) and the hero's QTE state (PlayerManager's QTEStart).
	/// </summary>
	private void CloseView()
	{
		state = Enum_QTEState.None;
		isPause = false;
		isForceWin = false;
		ClearAllArrow();
		if (objRoot != null)
		{
			objRoot.SetActive(false);
		}

		if (GameMainBLL.instance != null && GameMainBLL.instance.uiRootBLL != null)
		{
			GameMainBLL.instance.uiRootBLL.Resume_TimeGame_Curr();
			GameMainBLL.instance.uiRootBLL.QTE_Hide_Left(true);
		}
		if (PlayerManager.ins != null)
		{
			PlayerManager.ins.QTEFinish();
		}
	}

	private void SetArrow(int index, Enum_Direction direction, Color color)
	{
		listArrow[index].spriteName = strArrowSprite + direction.ToString();
		listArrow[index].color = color;
	}

	/// <summary>
	/// Random steps: a random answer, shown on a random side next to a different random arrow.
	/// </summary>
	private List<QTENode> CreateNodes(int iCount)
	{
		List<QTENode> list = new List<QTENode>();
		int iDirections = (int)Enum_Direction.Length;
		for (int i = 0; i < iCount; i++)
		{
			QTENode node = new QTENode();
			node.answer = (Enum_Direction)ConstTools.RandomExceptMax(0, iDirections);
			Enum_Direction other = (Enum_Direction)(((int)node.answer + ConstTools.RandomInRange(1, iDirections - 1)) % iDirections);
			if (ConstTools.RandomExceptMax(0, 2) == 0)
			{
				node.arrowLeft = node.answer;
				node.arrowRight = other;
			}
			else
			{
				node.arrowLeft = other;
				node.arrowRight = node.answer;
			}
			list.Add(node);
		}
		return list;
	}
}
