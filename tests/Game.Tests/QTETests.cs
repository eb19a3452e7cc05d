using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class QTETests : PlayerTest
	{
		/// <summary>The QTE_View prefab as the view reads it: the view, its root, an arrow sprite per slot.</summary>
		static QTEViewBLL MakeView(int iSlots)
		{
			var view = new GameObject("QTE_View").AddComponent<QTEViewBLL>();
			var root = new GameObject("Root");
			root.transform.parent = view.transform;
			for (int i = 0; i < iSlots; i++)
			{
				new GameObject("Arrow" + i).AddComponent<UISprite>().transform.parent = root.transform;
			}
			root.SetActive(false);
			view.objRoot = root;
			return view;
		}

		static List<QTEViewBLL.QTENode> Nodes(params Enum_Direction[] answers)
		{
			var list = new List<QTEViewBLL.QTENode>();
			foreach (Enum_Direction d in answers)
			{
				list.Add(new QTEViewBLL.QTENode { answer = d, arrowLeft = d, arrowRight = Enum_Direction.Down });
			}
			return list;
		}

		[Fact]
		public void WinsOnlyWhenEveryGroupIsEatenRight()
		{
			BootEmpty();
			QTEViewBLL view = MakeView(4);

			// Every group right: won; the result shows, then the view closes by itself.
			view.InitAndShow(3, Vector3.zero, Nodes(Enum_Direction.Up, Enum_Direction.Left, Enum_Direction.Right));
			Assert.True(view.objRoot.activeSelf);
			view.EatArrow(Enum_Direction.Up, 0);
			view.EatArrow(Enum_Direction.Down, 0);	// a second arrow of a group does not count
			view.EatArrow(Enum_Direction.Left, 1);
			Assert.False(view.isPrevQTEWin);
			view.EatArrow(Enum_Direction.Right, 2);
			Assert.True(view.isPrevQTEWin);
			PlayerLoop.RunSeconds(1.5f);
			Assert.False(view.objRoot.activeSelf);

			// A wrong arrow loses at once; later arrows change nothing.
			view.InitAndShow(3, Vector3.zero, Nodes(Enum_Direction.Up, Enum_Direction.Left, Enum_Direction.Right));
			view.EatArrow(Enum_Direction.Up, 0);
			view.EatArrow(Enum_Direction.Down, 1);
			view.EatArrow(Enum_Direction.Right, 2);
			Assert.False(view.isPrevQTEWin);

			// The end of the QTE with groups left loses, and closes the view at once.
			view.InitAndShow(2, Vector3.zero, Nodes(Enum_Direction.Up, Enum_Direction.Left));
			view.EatArrow(Enum_Direction.Up, 0);
			view.Close_view_all();
			Assert.False(view.isPrevQTEWin);
			Assert.False(view.objRoot.activeSelf);

			// Forced to a win, a wrong arrow does not lose.
			view.SetForceWinState(true);
			view.InitAndShow(2, Vector3.zero, Nodes(Enum_Direction.Up, Enum_Direction.Left));
			view.EatArrow(Enum_Direction.Down, 0);
			view.EatArrow(Enum_Direction.Left, 1);
			Assert.True(view.isPrevQTEWin);
		}
	}
}
