using dradevan.Item;
using dradevan.Tools;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	public class DataTests : PlayerTest
	{
		[Fact]
		public void TheBootReadsTheDataTablesIntoTheGame()
		{
			BootToMenu();

			DaoJu_Node_33 magnet = LuaTools.GetItemData(20001);
			Assert.Equal("磁铁", magnet.textName);
			Assert.Equal((int)Enum_ItemID.CiTie, magnet.enumIndex);
			Assert.Equal(new float[] { 8, 10, 12, 14, 16 }, magnet.timeDelay);
			Assert.Contains(magnet, GodBLL.publicData.list_DaoJu_ShengJi);
			Assert.Equal((int)Enum_ItemID.Revive_2, GodBLL.publicData.Get_DaoJu_Node_33_From_ID_5(30002).enum_libao[0]);
			Assert.Null(LuaTools.GetItemData(30025));

			Assert.Equal("130", GodBLL.publicData.List_JiangLi_Stage[3].strStageStarData[(int)Enum_StageStar.TimeSecond]);

			// Stage 13's star conditions (two magnets, 30 beans, a clear at full health) count what the game counts.
			// (On the menu of a fresh process: no stage entered yet.)
			ConstValue.isInStage = false;
			ConstValue.iStageIndex = 13;
			GodBLL.missionData.InitStar();
			GodBLL.missionData.AddOtherCount(CollectData.Enum_CountType.FullHpClearStageTime, 1);
			Assert.Equal("0/2", GodBLL.missionData.GetStageStarState(0));
			Assert.Equal("1/1", GodBLL.missionData.GetStageStarState(2));
		}

		[Fact]
		public void MoneyIsSavedEncodedAndReadBackOnTheNextLaunch()
		{
			BootToMenu();
			GodBLL.publicData.attrJinBi = 1234;
			Assert.NotEqual(1234, PlayerPrefs.GetInt("KeyMoneyNum"));
			// The endless high score, kept shifted in memory, is saved as it was run.
			GodBLL.instance.SaveHighScore(505);
			Assert.Equal(505, PlayerPrefs.GetInt("KeyEndlessHighScore"));

			Player.Shutdown();
			BootToMenu();
			Assert.Equal(1234, GodBLL.publicData.attrJinBi);
		}
	}
}
