using System.IO;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Runs started from the stage view on the stages of bosses, gesture mode, QTE and camera paths.
	/// </summary>
	public class BossRunTests : PlayerTest
	{
		const string GameMainPath = FirstScene.UIRootName + "/Pool_God/GameMainRoot_Evbelio/GameMain";

		[Fact]
		public void TheIntroPathIsSkippedAndTheEndPathShowsTheWin()
		{
			StartStage("Stage12");
			Camera camera = GameMainBLL.instance.mainCamera;

			// The intro path plays: the camera flies, the hero waits, the skip button shows.
			Vector3 from = camera.transform.position;
			PlayerLoop.Run(30);
			Assert.Equal(Enum_GameState.Game_UI_Pause, GodBLL.gameState);
			Assert.NotEqual(from, camera.transform.position);
			Assert.True(PlayerManager.ins.transform.position.z < -80f);

			// Skipped: the run starts.
			Player.Click(GameMainPath + "/Button_Skip");
			Assert.Equal(Enum_GameState.Game_Running, GodBLL.gameState);
			Assert.Null(Player.Find(GameMainPath + "/Button_Skip"));
			float z = PlayerManager.ins.transform.position.z;
			PlayerLoop.Run(60);
			Assert.Equal(20f, PlayerManager.ins.transform.position.z - z, 1);

			// The win trigger at 80 loads the end path; at its end the hero shows its win.
			PlayerLoop.RunSeconds(8f);
			Assert.NotNull(Player.Find(GameMainPath + "/CameraPathEnd(Clone)"));
			Assert.False(PlayerManager.ins.attrPlayerCamera.enabled);
			PlayerLoop.RunSeconds(3f);
			Animator model = PlayerManager.ins.GetComponentInChildren<ThePlayerAnimator>().playerAnimator;
			Assert.Equal((int)Enum_PlayerAnimatorState.Idle2Win, model.GetInteger("iAnimatorState"));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	

		[Fact]
		public void AQTEIsWonByTheRightArrowAndLostByTheWrongOne()
		{
			StartStage("Stage16");
			GameUIRootBLL ui = GameMainBLL.instance.uiRootBLL;
			QTEViewBLL view = ui.GetComponentInChildren<QTEViewBLL>();
			UISprite arrow = view.objRoot.transform.Find("Arrow0").GetComponent<UISprite>();

			// The QTE at 40 shows its arrow, Up; the hero answers by going to the left lane, where Up stands.
			PlayerLoop.RunSeconds(2.5f);
			Assert.True(view.objRoot.activeSelf);
			Assert.True(PlayerManager.ins.bQTE_Process);
			Assert.Equal("QTE_Arrow_Up", arrow.spriteName);
			Player.Swipe(new Vector2(360, 640), new Vector2(60, 640), 6);
			PlayerLoop.RunSeconds(4f);
			Assert.True(ui.QTE_GetPrevResult());
			Assert.Equal(Color.green, arrow.color);

			// The second QTE has Up on the right: the hero, still on the left, eats Down and loses it.
			PlayerLoop.RunSeconds(9f);
			Assert.False(ui.QTE_GetPrevResult());
			Assert.Equal("QTE_Arrow_Down", arrow.spriteName);
			Assert.Equal(Color.red, arrow.color);
			PlayerLoop.RunSeconds(1.5f);
			Assert.False(view.objRoot.activeSelf);
			Assert.False(PlayerManager.ins.bQTE_Process);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	

		[Fact]
		public void InGestureModeAStrokeOfTheShownGestureClearsTheObstacleAndTheVoidBossWaitsForIt()
		{
			StartStage("StageGesture");
			GameMainBLL game = GameMainBLL.instance;
			// The hero cannot be steered; the recognizer follows the strokes.
			Assert.True(game.theRecognizer.gameObject.activeSelf);

			// At 30 the obstacle shows its gesture and the void boss shows itself; half a second on the game stops
			// and the tutorial hand draws the gesture.
			PlayerLoop.RunSeconds(4f);
			dradevan.Item.ItemNode obstacle = game.itemManager.transform.Find("Stage_Gesture_Items/001").GetComponent<dradevan.Item.ItemNode>();
			Assert.NotNull(obstacle.transform.Find("Panel/Gesture_V_Big(Clone)"));
			Assert.IsType<VoidBoss>(BasicBoss.ins);
			Assert.Equal(0f, Time.timeScale);
			Assert.True(game.uiRootBLL.theHandDraw.gameObject.activeSelf);

			// A straight stroke is no V: refused, the game still waits.
			Player.Stroke(new Vector2(200, 800), new Vector2(520, 800));
			Assert.Equal(0f, Time.timeScale);
			Assert.False(obstacle.isLockHurt);

			// A V is recognised: the obstacle flies off the road, the game goes on, the hand goes.
			Player.Stroke(new Vector2(200, 900), new Vector2(360, 500), new Vector2(520, 900));
			Assert.True(obstacle.isLockHurt);
			Assert.Equal(0, game.mLine.positions.Length);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(game.uiRootBLL.theHandDraw.gameObject.activeSelf);

			// The boss's show ends: it is gone and the hero runs on past the obstacle.
			PlayerLoop.RunSeconds(3f);
			Assert.Null(BasicBoss.ins);
			Assert.False(game.itemManager.transform.Find("Stage_Gesture_Items/002").gameObject.activeSelf);
			PlayerLoop.RunSeconds(5f);
			Assert.True(PlayerManager.ins.transform.position.z > 75f);
			Assert.False(PlayerManager.ins.dead);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	

		[Fact]
		public void AnEndlessBossShowsFightsTakesTheSkillHitsAndDies()
		{
			// A device whose player uses the role Dama (its skill Skill_X) and whose standard role is at level 3
			// (a skill hurts 5).
			Directory.CreateDirectory(Path.Combine(dir, "persistent"));
			File.WriteAllText(Path.Combine(dir, "persistent", "PlayerPrefs.txt"), "KeyUseForm\tint\t1\nKeyLevel_HuoYanShen\tint\t3\n");
			StartStage("StageEndless");
			GameMainBLL game = GameMainBLL.instance;
			GameUIRootBLL ui = game.uiRootBLL;

			// The hero meets the boss's BossActive: the boss camera shows the boss, the hero waits.
			PlayerLoop.RunSeconds(4f);
			ZhutianTongzi boss = Assert.IsType<ZhutianTongzi>(BasicBoss.ins);
			Assert.True(game.bossCamera.activeSelf);
			Assert.Equal(0f, PlayerManager.ins.fRunSpeed_Cur);

			// The show is over: the boss fights ahead of the hero, which runs at the boss's speed; its brain wakes
			// with the health bar and the boss's time.
			PlayerLoop.RunSeconds(3.5f);
			Assert.False(game.bossCamera.activeSelf);
			Assert.True(boss.IsActive());
			Assert.Equal(15f, PlayerManager.ins.fRunSpeed_Cur);
			PlayerLoop.RunSeconds(3.2f);
			Assert.True(boss.myAI.IsActive());
			Assert.True(ui.objBossBlood.activeSelf);
			Assert.Equal(1f, ui.spriteBossBlood.fillAmount);
			Assert.Equal("[11631b]00:19[-]", ui.label_DaoJiShi.text);

			// The hero eats the skill items, each skill shot takes 5 of its 15; meanwhile its brain casts its
			// strike (the boss comes at the hero), which the next hit stops.
			PlayerLoop.RunSeconds(2.9f);
			Assert.Equal(10f / 15f, ui.spriteBossBlood.fillAmount, 3);
			Assert.False(boss.myAI.bIdle);
			PlayerLoop.RunSeconds(0.75f);
			Assert.Equal(5f / 15f, ui.spriteBossBlood.fillAmount, 3);
			Assert.True(boss.myAI.bIdle);
			PlayerLoop.RunSeconds(1f);

			// The third kills it: the bar and the time go, its death shows, then it goes back to the pool and the
			// hero runs on.
			Assert.False(BasicBoss.AliveAndActive());
			Assert.False(ui.objBossBlood.activeSelf);
			Assert.Single(GodBLL.curEndlessData.lstSectionKillBoss);
			Assert.True(game.bossCamera.activeSelf);
			PlayerLoop.RunSeconds(3.2f);
			Assert.Null(BasicBoss.ins);
			Assert.False(boss.gameObject.activeSelf);
			Assert.Equal(15f, PlayerManager.ins.fRunSpeed_Cur);
			Assert.False(PlayerManager.ins.dead);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
