using System;
using dradevan.Item;
using dradevan.Tools.android;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Runs of stage 11, the items stage (Stages/Stage_11.txt), started from the stage view: the items placed on its
	/// road, the buffs they give, the bonus world, the HUD's item buttons and the relay runner. The hero runs at 20 a
	/// second from z 0, starting armoured with full energy (100), which drains by 2 a second.
	/// </summary>
	public class ItemRunTests : PlayerTest
	{
		const string RunPath = FirstScene.UIRootName + "/Pool_God/GameMainRoot_Evbelio/GameMain";
		const string HudPath = RunPath + "/GameUIRoot";
		const string RolePath = FirstScene.UIRootName + "/Camera/Layer_High/Role";
		const string BonusPath = FirstScene.UIRootName + "/Pool_God/GameMainRoot_Evbelio/HuanJingRoot(Clone)";
		const string TeachDialogPath = RunPath + "/Pool_Teach/Teach_Dialog(Clone)";
		static readonly Vector2 Centre = new Vector2(360, 640);

		static PlayerManager Hero { get { return PlayerManager.ins; } }
		static PlayerBuff Buffs { get { return PlayerManager.ins.playerBuff; } }
		static float Energy { get { return GameMainBLL.instance.fTargetEnergyValue * PlayerManager.ins.iMaxEnergy; } }
		static int Money { get { return GameMainBLL.instance.iStageMoney.attrValue; } }

		PlayerManager StartItemsStage()
		{
			BootToMenu();
			ClickStage("Stage11");
			PlayerLoop.Run(80);
			Assert.Equal("Stage_11", GameMainBLL.instance.strStageName);
			return Hero;
		}

		/// <summary>Runs frames until the hero is at z (on the stage's road) or the condition holds.</summary>
		static void RunTo(float z) { RunUntil(() => Hero.transform.position.z >= z); }

		[Fact]
		public void GemsCoinsAndEnergyAreCounted()
		{
			StartItemsStage();

			RunTo(35);
			Assert.Equal(1, GameMainBLL.instance.iStageGem.attrValue);
			// Double coins: the coin at 150 counts twice after the three the magnet brought.
			RunTo(160);
			Assert.Equal(5, Money);
			// Double energy: each bean adds 20, up to the most (100).
			RunTo(249);
			float before = Energy;
			Assert.InRange(before, 70f, 80f);
			RunTo(252);
			Assert.InRange(Energy - before, 19f, 20f);
			Assert.NotNull(Player.Find(HudPath + "/Effects/Eff_Role_EneryFly(Clone)"));
			// Capped at the most (100), less the drain of one tick (1 each half second) since it was reached.
			RunTo(265);
			Assert.InRange(Energy, 99f, 100f);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void BuffItemsLastTheirTime()
		{
			StartItemsStage();
			// The relay's tip, which stops the run until it is tapped, was seen in an earlier run.
			PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyTeachAfterJieli.ToString(), 1);

			// The magnet: its icon, and the coins of the side lanes fly to the hero; off after its 8 seconds.
			RunUntil(() => Buffs.bCiTie);
			float magnetOn = Time.time;
			Assert.NotNull(Player.Find(HudPath + "/Right/Buffs/BuffNode0"));
			RunTo(80);
			Assert.Equal(3, Money);
			Assert.Equal(0f, Hero.transform.position.x);
			RunUntil(() => !Buffs.bCiTie);
			Assert.Equal(8f, Time.time - magnetOn, 0);
			PlayerLoop.Step();
			Assert.Null(Player.Find(HudPath + "/Right/Buffs/BuffNode0"));

			// The shield (8 seconds); the clock item adds the common property's clock time, which the game reads as 0;
			// the speed-up: 28 a second for 10 seconds.
			RunTo(112);
			Assert.True(Buffs.bHudun);
			RunTo(172);
			Assert.Equal(0f, Times_CS.ins.fTime_Change_new);
			RunUntil(() => Buffs.bSpeedUp);
			float speedUp = Time.time;
			Assert.False(Buffs.bHudun);
			Assert.Equal(28f, Hero.fRunSpeed_Cur);
			RunUntil(() => !Buffs.bSpeedUp);
			Assert.Equal(10f, Time.time - speedUp, 0);
			Assert.Equal(20f, Hero.fRunSpeed_Cur);

			// The slowing bomb: 5 a second for 10 seconds. The mud: 5 a second for as long as the run lasts.
			RunTo(561);
			Assert.True(Buffs.bReduceSpeed);
			Assert.Equal(5f, Hero.fRunSpeed_Cur);
			RunUntil(() => !Buffs.bReduceSpeed);
			Assert.Equal(20f, Hero.fRunSpeed_Cur);
			RunTo(1762);
			Assert.True(Buffs.bLowSpeedInMud);
			Assert.Equal(5f, Hero.fRunSpeed_Cur);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void PadsPushAndBounceTheHeroAndAMovingCoinComesToIt()
		{
			StartItemsStage();

			// The lane pads: middle to left, left across to right, right back to middle.
			RunTo(365);
			Assert.Equal(Enum_PlayerCurrentRoad.Left, Hero.playerCurrentRoad);
			Assert.Equal(-2.55f, Hero.transform.position.x, 2);
			RunTo(395);
			Assert.Equal(Enum_PlayerCurrentRoad.Right, Hero.playerCurrentRoad);
			RunTo(425);
			Assert.Equal(Enum_PlayerCurrentRoad.Middle, Hero.playerCurrentRoad);
			// The jump pad throws the hero up and forward.
			float top = 0f;
			for (RunTo(441); Hero.eMoveState != Enum_PlayerMoveState.sprint; PlayerLoop.Step())
			{
				top = Mathf.Max(top, Hero.transform.position.y);
			}
			Assert.InRange(top, 9f, 10f);
			// The coin at 640 starts towards the hero when the hero is 40 from it, and moves 10.
			RunTo(599);
			ItemNode coin = Array.Find(Player.Find(RunPath + "/BaseView/ItemManager/Stage_11_Moves").GetComponentsInChildren<ItemNode>(), n => n.strPrefabName == "Item_Money_Move");
			Assert.Equal(640f, coin.transform.position.z, 1);
			RunTo(602);
			Assert.NotNull(coin.GetComponent<ItemMove>());
			RunUntil(() => !coin.isStartMove);
			Assert.Equal(6, Money);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheBonusWorldIsEnteredAndLeftBackOnTheSameLane()
		{
			StartItemsStage();
			RunTo(680);
			Player.Swipe(Centre, Centre + new Vector2(-300f, 0f), 6);

			RunUntil(() => GameMainBLL.viewModel == Enum_ViewModel.HuanJing);
			Assert.NotNull(Player.Find(BonusPath + "/BaseView/ItemManager/View_FS_1_Coins"));
			// The hero runs the bonus road from the world's origin, on the middle lane, and its magnet takes the coins.
			Assert.Equal(Enum_PlayerCurrentRoad.Middle, Hero.playerCurrentRoad);
			Assert.InRange(Hero.transform.position.z, 0f, 5f);
			int money = Money;
			// The wall at its end takes the hero back where it left, on the left lane.
			RunUntil(() => GameMainBLL.viewModel == Enum_ViewModel.Base);
			Assert.Equal(money + 3, Money);
			Assert.Equal(Enum_PlayerCurrentRoad.Left, Hero.playerCurrentRoad);
			Assert.Equal(-2.55f, Hero.transform.position.x, 2);
			// The way in was at 700.
			float z = Hero.transform.position.z;
			Assert.InRange(z, 699f, 701f);
			Assert.Null(Player.Find(BonusPath));
			PlayerLoop.RunSeconds(2f);
			Assert.InRange(Hero.transform.position.z, z + 39f, z + 41f);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheHudButtonsSpendItemsOnADashAGuardTheLargeFormAndASkill()
		{
			BootToMenu();
			// The player owns Lgn (paid), whose skill is a shot, and items the HUD spends.
			Player.Click(MenuPath + "/Button_Role");
			PlayerLoop.RunSeconds(1f);
			Player.Command("drag " + RolePath + "/DragArea -200 0");
			PlayerLoop.RunSeconds(1f);
			UICamera.Click(Player.Find(RolePath + "/Button_Buy"));
			AndroidManager.instance.ShowMessage1("54486792");
			PlayerLoop.Step();
			Player.Click(RolePath + "/Button_Use");
			Player.Click(RolePath + "/Button_Close");
			foreach (Enum_ItemID id in new[] { Enum_ItemID.KaiJu200, Enum_ItemID.ChaoJiBianShen, Enum_ItemID.Skill, Enum_ItemID.Revive_2, Enum_ItemID.Revive_2 })
			{
				GodBLL.publicData.ChangeItemNum(id, 1);
			}
			ClickStage("Stage11");
			PlayerLoop.Run(80);
			Assert.Equal("Role_Lgn", Hero.name);

			// The skill button needs full anger, which a run of this game never gains: nothing happens.
			Player.Click(HudPath + "/Items/Button_Skill");
			Assert.Equal(0f, Hero.angerValue);
			// The dash icon (shown for the run's first seconds) spends a 200 dash: 28 a second for 200.
			Player.Click(HudPath + "/Items/Button_ChongCi");
			Assert.True(Buffs.bChargeRunning);
			Assert.Equal(28f, Hero.fRunSpeed_Cur);
			Assert.Equal(0, GodBLL.publicData.GetItemNum(Enum_ItemID.KaiJu200));
			Assert.Null(Player.Find(HudPath + "/Items/Button_ChongCi"));
			// The skill item: Lgn's shot flies ahead and knocks the box on the right lane off the road.
			RunTo(60);
			Player.Click(HudPath + "/Items/Button_UseSkill");
			Assert.Equal(0, GodBLL.publicData.GetItemNum(Enum_ItemID.Skill));
			Assert.Equal("0", Player.Find(HudPath + "/Items/Button_UseSkill/Num").GetComponent<UILabel>().text);
			HeroSkill shot = Player.Find(RunPath + "/Skill_DJ(Clone)").GetComponent<HeroSkill>();
			ItemNode box = Array.Find(Player.Find(RunPath + "/BaseView/ItemManager/Stage_11_Buffs").GetComponentsInChildren<ItemNode>(), n => n.strPrefabName == "ZA_Box");
			RunUntil(() => shot.transform.position.z > 131f);
			Assert.False(box.objTriggerParent.activeSelf);
			Assert.True(box.GetComponent<ItemFly>().isMove || box.GetComponent<iTween>() != null);
			RunUntil(() => !Buffs.bChargeRunning);
			Assert.Equal(20f, Hero.fRunSpeed_Cur);

			// The large form: the hero grows to twice its size, runs at 28, and is back after 4 seconds.
			RunTo(230);
			Player.Click(HudPath + "/Items/Button_Large");
			Assert.True(Buffs.bLarger);
			Assert.Equal(0, GodBLL.publicData.GetItemNum(Enum_ItemID.ChaoJiBianShen));
			PlayerLoop.RunSeconds(1f);
			Assert.Equal(2f, Hero.transform.localScale.x);
			Assert.Equal(28f, Hero.fRunSpeed_Cur);
			RunUntil(() => !Buffs.bLarger);
			Assert.Equal(1f, Hero.transform.localScale.x);

			// The guard: one of the two is spent (its glow stays for the other), and the box ahead is blown away.
			RunTo(495);
			Assert.NotNull(Player.Find(RunPath + "/Role_Lgn/Eff_Role_xingyun(Clone)"));
			Player.Click(HudPath + "/Items/Button_HuDun");
			Assert.Equal(1, GodBLL.publicData.GetItemNum(Enum_ItemID.Revive_2));
			Assert.Equal("1", Player.Find(HudPath + "/Items/Button_HuDun/Num").GetComponent<UILabel>().text);
			Assert.NotNull(Player.Find(RunPath + "/Role_Lgn/Eff_Role_xingyun(Clone)"));
			ItemNode box2 = Array.Find(Player.Find(RunPath + "/BaseView/ItemManager/Stage_11_Moves").GetComponentsInChildren<ItemNode>(), n => n.strPrefabName == "ZA_Box");
			Assert.False(box2.objTriggerParent.activeSelf);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void WithItsEnergyFullAgainTheHeroHandsOverToARelayRunner()
		{
			StartItemsStage();
			Assert.True(Hero.armor);

			// The energy runs out (the light form), then the beans fill it: a second runner comes on the road ahead.
			RunUntil(() => !Hero.armor);
			Assert.Equal(0f, Energy);
			RunUntil(() => Player.Find(RunPath + "/接力者") != null);
			Assert.Equal(100f, Energy);
			PlayerManager runner = Player.Find(RunPath + "/接力者").GetComponent<PlayerManager>();
			Assert.NotSame(runner, Hero);
			Assert.False(runner.isLoadInGame);
			Assert.InRange(runner.transform.position.z - Hero.transform.position.z, 14f, 16.1f);

			// The hand-over: the hero takes the runner's place, armoured again, and the runner goes.
			// The first relay's tip stops the run until it is tapped.
			float runnerZ = runner.transform.position.z;
			RunUntil(() => Player.Find(TeachDialogPath) != null);
			Assert.Equal(0f, Time.timeScale);
			Assert.Contains("魅力指数", Player.Find(TeachDialogPath + "/Other/UserInput/Text").GetComponent<UILabel>().text);
			Player.Click(TeachDialogPath + "/Other/UserInput/Button_Continue");
			RunUntil(() => Player.Find(RunPath + "/接力者") == null);
			Assert.True(Hero.armor);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(20f, Hero.fRunSpeed_Cur);
			Assert.True(Hero.transform.position.z > runnerZ);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
