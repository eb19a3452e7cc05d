using System;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Runs started from the stage view (Lua GamingBLL.Stages): stage 13 won at a distance of 700, stage 14 with an
	/// obstacle across the middle lane at 150, stage 1 the tutorial. What the run hands to Lua (the hero's end, a
	/// mission finished, the pause) opens the views of lua/DRADEVAN/Game/GamingFlow.lua.
	/// </summary>
	public class MissionRunTests : PlayerTest
	{
		const string HighPath = FirstScene.UIRootName + "/Camera/Layer_High";
		const string GameMainPath = FirstScene.UIRootName + "/Pool_God/GameMainRoot_Evbelio/GameMain";
		const string TeachDialogPath = GameMainPath + "/Pool_Teach/Teach_Dialog(Clone)";
		const string BoxOKPath = FirstScene.UIRootName + "/Pool_God/MessageBox(Clone)/ButtonOK/Button_Middle";

		// A device's next process starts its statics afresh: the back key's pause and an open message box of
		// another test's player are not this one's.
		public MissionRunTests()
		{
			ResetStatics();
		}

		public override void Dispose()
		{
			ResetStatics();
			base.Dispose();
		}

		static void ResetStatics()
		{
			GodBLL.isForcePause = false;
			MessageBox.isShow = false;
		}

		/// <summary>Starts the stage's run from the main menu that is up; the loading runs.</summary>
		static void EnterStage(string button)
		{
			ClickStage(button);
			PlayerLoop.RunSeconds(2f);
			Assert.NotNull(PlayerManager.ins);
		}

		static string Text(string path)
		{
			return Player.Find(path).GetComponent<UILabel>().text;
		}

		static string Saved(string key, int stage)
		{
			return PlayerPrefs.GetString(key).Split('|')[stage];
		}

		[Fact]
		public void JumpsFinishTheDaysJumpMissionAndTheWinSavesItAsTheStagesStar()
		{
			BootToMenu();
			// The device ends the process without the quit's save: the day's missions, loaded on the next launch
			// without their progress, still count.
			PlayerPrefs.Save();
			BootToMenu();
			MissionCondition jumps = GodBLL.missionData.arrCurrentMissionData[0];
			Assert.Equal("跳跃30次", jumps.strDescription);
			EnterStage("Stage13");

			for (int i = 0; i < 31; i++)
			{
				Player.Command("swipe up");
				PlayerLoop.Run(60);
			}
			Assert.True(jumps.attrFinish);
			Assert.False(GodBLL.missionData.arrCurrentMissionData[1].attrFinish);

			PlayerLoop.RunSeconds(10f);
			Assert.Null(GameRootBLL.ins);
			Assert.Equal("关卡 13  星星 1", Text(HighPath + "/GameWin/Stars"));
			Assert.Equal("200", Text(HighPath + "/GameWin/Award/Item1/Num"));
			Assert.Equal("1", Saved("Evbelio_StagePass", 13));
			Assert.Equal("1", Saved("Evbelio_StageStar", 13));
			Assert.Equal("1001|1|1*2001|0|0*3001|0|0", PlayerPrefs.GetString("KeyMissionID"));
			// The achievements count the jumps too (saved with the missions at the end of the run).
			Assert.StartsWith("31|", PlayerPrefs.GetString("KeyChengJiuData"));
			Assert.Null(Player.Find(HighPath + "/GameWin/Button_Share"));
			Assert.Equal(200, GodBLL.publicData.attrJinBi);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheDailyMissionsAreRenewedEachDayAndStartAgainAfterTheLastRow()
		{
			string yesterday = DateTime.Now.Date.AddDays(-1).ToShortDateString();
			BootToMenu();
			Assert.Equal(1001, GodBLL.missionData.arrCurrentMissionData[0].iID);
			Assert.Equal("2|2|2", PlayerPrefs.GetString("KeyMissionID_Order"));

			// The next day is that of the last row (4) of the order; the one after, row 1 again.
			int[] expected = { 1004, 1001 };
			PlayerPrefs.SetString("KeyMissionID_Order", "4|4|4");
			foreach (int id in expected)
			{
				PlayerPrefs.SetString("Key_PerDay_Mission_Time", yesterday);
				Player.Shutdown();
				BootToMenu();
				Assert.Equal(id, GodBLL.missionData.arrCurrentMissionData[0].iID);
			}
			Assert.Equal("2|2|2", PlayerPrefs.GetString("KeyMissionID_Order"));
		}

		[Fact]
		public void TheObstacleLosesTheRunAndGivingUpShowsTheFailView()
		{
			BootToMenu();
			EnterStage("Stage14");

			PlayerLoop.RunSeconds(8f);
			Assert.True(PlayerManager.ins.dead);
			Player.Click(TeachDialogPath + "/Revive/Button_Continue");
			PlayerLoop.Run(5);
			Player.Click(HighPath + "/Revive/Button_GiveUp");
			PlayerLoop.RunSeconds(1.5f);

			Assert.Null(GameRootBLL.ins);
			Assert.Equal("挑战失败", Text(HighPath + "/GameFail/Title"));
			Assert.False(PlayerPrefs.HasKey("Evbelio_StagePass"));
			Player.Click(HighPath + "/GameFail/Button_Back");
			Assert.NotNull(Player.Find(MenuPath));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheFirstFailureGivesARevivalWhichBringsTheHeroBackToWin()
		{
			BootToMenu();
			EnterStage("Stage14");
			PlayerLoop.RunSeconds(8f);
			Assert.True(PlayerManager.ins.dead);
			Assert.Equal(0f, Time.timeScale);

			Player.Click(TeachDialogPath + "/Revive/Button_Continue");
			PlayerLoop.Run(5);
			Assert.Equal(1, GamingReviveItems());
			Assert.True(PlayerPrefs.HasKey("KeyGameFailFirst"));
			Assert.Equal("复活道具：1", Text(HighPath + "/Revive/Num"));

			Player.Click(HighPath + "/Revive/Button_FuHuo");
			Assert.False(PlayerManager.ins.dead);
			Assert.Equal(0, GamingReviveItems());
			Assert.Equal(1, PlayerManager.ins.playerCount.attrPlayerRevive);
			float z = PlayerManager.ins.transform.position.z;
			PlayerLoop.RunSeconds(1f);
			Assert.True(PlayerManager.ins.transform.position.z > z + 10f);

			PlayerLoop.RunSeconds(14f);
			Assert.Equal("关卡 14  星星 0", Text(HighPath + "/GameWin/Stars"));
			Assert.Equal("1", Saved("Evbelio_StagePass", 14));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		static int GamingReviveItems()
		{
			return dradevan.Tools.LuaTools.GetItemNum((int)dradevan.Item.Enum_ItemID.Revive);
		}

		[Fact]
		public void TheBackKeyPausesTheRunUntilItsResumeCountsThreeTwoOne()
		{
			BootToMenu();
			EnterStage("Stage13");
			PlayerLoop.RunSeconds(1f);

			Player.Command("back");
			Assert.NotNull(Player.Find(HighPath + "/GamePause"));
			Assert.False(MessageBox.isShow);
			float z = PlayerManager.ins.transform.position.z;
			PlayerLoop.RunSeconds(3f);
			Assert.Equal(z, PlayerManager.ins.transform.position.z);

			Player.Click(HighPath + "/GamePause/Button_Resume");
			Assert.Null(Player.Find(HighPath + "/GamePause"));
			Assert.Equal("3", Text(GameMainPath + "/GameUIRoot/Pause"));
			PlayerLoop.RunSeconds(1f);
			Assert.Equal("2", Text(GameMainPath + "/GameUIRoot/Pause"));
			Assert.Equal(z, PlayerManager.ins.transform.position.z);
			PlayerLoop.RunSeconds(2.5f);
			Assert.Null(Player.Find(GameMainPath + "/GameUIRoot/Pause"));
			Assert.Equal(1f, Time.timeScale);
			z = PlayerManager.ins.transform.position.z;
			PlayerLoop.RunSeconds(1f);
			Assert.Equal(z + 20f, PlayerManager.ins.transform.position.z, 0);

			// The run's own pause button (GameMainBLL_Evbelio.PauseAndShowView) opens the same view.
			Player.Click(GameMainPath + "/GameUIRoot/Button_Pause");
			Assert.NotNull(Player.Find(HighPath + "/GamePause"));
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheTutorialIsShownOnTheFirstRunOfStageOneOnly()
		{
			BootToMenu();
			EnterStage("Stage1");
			Assert.True(PlayerManager.ins.isTeachModel);

			// The jump step: the run slows down until the player swipes up.
			PlayerLoop.RunSeconds(3f);
			Assert.NotNull(Player.Find(GameMainPath + "/GameUIRoot/Teach/Teach_Jump(Clone)"));
			Assert.Equal(0.05f, Time.timeScale);
			Player.Command("swipe up");
			Assert.Equal(1f, Time.timeScale);
			Assert.Null(Player.Find(GameMainPath + "/GameUIRoot/Teach/Teach_Jump(Clone)"));

			// The last tip (GameData.TeachDialog[2]) stops the run until it is tapped; the tutorial is then finished.
			PlayerLoop.RunSeconds(4f);
			Assert.Equal("教学完成！现在可以自由地滑动操作了", Text(TeachDialogPath + "/Other/UserInput/Text"));
			Assert.Equal(0f, Time.timeScale);
			Player.Click(TeachDialogPath + "/Other/UserInput/Button_Continue");
			PlayerLoop.RunSeconds(1f);
			Assert.False(PlayerManager.ins.isTeachModel);
			Assert.Equal(1, PlayerPrefs.GetInt("KeyFinishTeach"));

			// The first stage won shows the new player's tips (TeachBLL), the last one a gift of coins.
			PlayerLoop.RunSeconds(8f);
			Assert.Equal("1", Saved("Evbelio_StagePass", 1));
			Player.Click(BoxOKPath);
			Assert.Equal("新手礼物\n获得金币200", Text(FirstScene.UIRootName + "/Pool_God/MessageBox(Clone)/Info"));
			Player.Click(BoxOKPath);
			Assert.Equal(200, GodBLL.publicData.attrJinBi);
			Assert.Null(TeachBLL.ins);
			Player.Click(HighPath + "/GameWin/Button_Back");

			EnterStage("Stage1");
			Assert.False(PlayerManager.ins.isTeachModel);
			PlayerLoop.RunSeconds(15f);
			Assert.Null(Player.Find(GameMainPath));
			Assert.NotNull(Player.Find(HighPath + "/GameWin"));
			Assert.False(MessageBox.isShow);
			Assert.Equal(200, GodBLL.publicData.attrJinBi);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
