using System.Linq;
using dradevan.Road;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// A run started from the main menu's Start button (Lua's MainMenu.OnStart steps Tools_LoadingGame), played
	/// on the shipped stage 2: three straight pieces and a right corner, then a straight that goes on without
	/// end; coins in the middle lane at 30, 34 and 38 along the road.
	/// </summary>
	public class RunTests : PlayerTest
	{
		const string StartPath = MenuPath + "/Button_Start";
		static readonly Vector2 Centre = new Vector2(360, 640);

		/// <summary>Clicks Start and runs until the loading is over and the hero has landed on the road.</summary>
		PlayerManager StartRun()
		{
			BootToMenu();
			Player.Click(StartPath);
			PlayerLoop.Run(80);
			Assert.NotNull(PlayerManager.ins);
			return PlayerManager.ins;
		}

		static void Swipe(Vector2 direction)
		{
			Player.Swipe(Centre, Centre + direction * 300f, 6);
		}

		[Fact]
		public void TheStartButtonStartsARun()
		{
			PlayerManager player = StartRun();

			Assert.NotNull(GameRootBLL.ins);
			Assert.Null(Player.Find(MenuPath));
			Assert.Equal(Enum_GameState.Game_Running, GodBLL.gameState);
			Assert.Equal("Stage_2", GameMainBLL.instance.strStageName);
			Assert.Equal(Enum_PlayerMoveState.sprint, player.eMoveState);
			Assert.True(player.GetOnSurface());
			float z = player.transform.position.z;
			PlayerLoop.Run(60);
			// The hero runs at the stage's base speed, 20 a second.
			Assert.Equal(20f, player.transform.position.z - z, 1);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void SwipesChangeLaneJumpAndSlide()
		{
			PlayerManager player = StartRun();

			Swipe(new Vector2(-1, 0));
			PlayerLoop.Run(30);
			Assert.Equal(Enum_PlayerCurrentRoad.Left, player.playerCurrentRoad);
			// The lane is 2.55 to the hero's left; the road runs along +z, so that is -x.
			Assert.Equal(-2.55f, player.transform.position.x, 3);

			Swipe(Vector2.right);
			PlayerLoop.Run(30);
			Assert.Equal(Enum_PlayerCurrentRoad.Middle, player.playerCurrentRoad);
			Assert.Equal(0f, player.transform.position.x, 3);

			float ground = player.transform.position.y;
			Swipe(Vector2.up);
			Assert.Equal(Enum_PlayerMoveState.jump, player.eMoveState);
			float top = ground;
			for (int i = 0; i < 90; i++)
			{
				PlayerLoop.Step();
				top = Mathf.Max(top, player.transform.position.y);
			}
			Assert.InRange(top - ground, 4f, 5f);
			Assert.Equal(ground, player.transform.position.y, 2);
			Assert.Equal(Enum_PlayerMoveState.sprint, player.eMoveState);

			CapsuleCollider body = player.GetComponent<CapsuleCollider>();
			Swipe(new Vector2(0, -1));
			Assert.Equal(Enum_PlayerMoveState.crouch, player.eMoveState);
			Assert.Equal(1.8f - 2 * player.fDownCenter, body.height, 3);
			PlayerLoop.RunSeconds(player.fCrouchTime + 0.2f);
			Assert.Equal(Enum_PlayerMoveState.sprint, player.eMoveState);
			Assert.Equal(1.8f, body.height, 3);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void RoadPiecesAreMadeAheadAndTheCornerTurnsTheHero()
		{
			PlayerManager player = StartRun();
			StraightGroup loop = RoadManager.ins.scriptStraightManager.GetStraightList().Single(g => g.isLoop);
			int pieces = loop.transform.childCount;

			// Past the corner (at 167.7) the hero runs along +x on the loop straight.
			PlayerLoop.RunSeconds(20f);
			Assert.Equal(90f, player.transform.eulerAngles.y, 1);
			Assert.Same(loop.transform, player.currentRoadNode.transform.parent);
			Assert.True(loop.transform.childCount > pieces);
			RoadNode last = loop.GetLastNode();
			Assert.True(last.transform.position.x - player.transform.position.x > 100f);
			Assert.Equal(Enum_PlayerMoveState.sprint, player.eMoveState);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void CoinsMetAreCountedInTheRunsMoney()
		{
			StartRun();

			PlayerLoop.RunSeconds(2.5f);

			Assert.Equal(3, GameMainBLL.instance.iStageMoney.attrValue);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
