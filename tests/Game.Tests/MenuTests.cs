/*
 * Drives the main menu through the player with commands and clicks: the back key's quit dialog,
 * the music and quality settings, the shop and role payments, and the daily sign-in. Results are
 * read from game statics, PlayerPrefs and UILabel texts. Calling Shutdown and then BootToMenu
 * relaunches the player in the same folder, which checks that saved choices survive a restart.
 */
using dradevan.Item;
using dradevan.Tools;
using dradevan.Tools.android;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	public class MenuTests : PlayerTest
	{
		/// <summary>
		/// The message box is a clone under Pool_God, not one of the Layer_High views.
		/// </summary>
		const string BoxPath = FirstScene.UIRootName + "/Pool_God/MessageBox(Clone)";
		const string SettingPath = FirstScene.UIRootName + "/Camera/Layer_High/Setting";
		const string ShopPath = FirstScene.UIRootName + "/Camera/Layer_High/Shop";
		const string RolePath = FirstScene.UIRootName + "/Camera/Layer_High/Role";
		const string SignInPath = FirstScene.UIRootName + "/Camera/Layer_High/SignIn";
		/// <summary>
		/// The answer string the tests pass to AndroidManager.ShowMessage1 to stand for a completed
		/// payment.
		/// </summary>
		const string Paid = "54486792";

		/// <summary>
		/// Takes the first AudioSource under the SoundManager instance. It is null when none
		/// exists, which is the case after a launch with music off.
		/// </summary>
		static AudioSource Music { get { return SoundManager.instance.GetComponentInChildren<AudioSource>(); } }

		// The switches live in statics, which a device's next process starts afresh: the next test's player too.
		public override void Dispose()
		{
			SoundManager.soundOn = true;
			GodBLL.quality = Enum_Quality.High;
			base.Dispose();
		}

		[Fact]
		public void TheBackKeyShowsTheQuitDialogWhoseYesQuitsTheGame()
		{
			BootToMenu();
			// The back command stands in for the device's back key.
			Player.Command("back");
			Assert.True(MessageBox.isShow);
			Assert.Equal("确定要退出游戏吗？", Player.Find(BoxPath + "/Info").GetComponent<UILabel>().text);

			Player.Click(BoxPath + "/ButtonYesNo/Button_Left");
			// The left button is Yes, and it sets PlayerLoop.quitRequested.
			Assert.True(PlayerLoop.quitRequested);
		}

		[Fact]
		public void TheQuitDialogAnsweredNoClosesAndGivesTheGameBack()
		{
			BootToMenu();
			Player.Command("back");
			// While it is open, the quit dialog force-pauses the game.
			Assert.True(GodBLL.isForcePause);

			Player.Click(BoxPath + "/ButtonYesNo/Button_Right");
			Assert.False(MessageBox.isShow);
			Assert.False(GodBLL.isForcePause);
			Assert.Null(Player.Find(BoxPath));
			// Ten more frames show that answering No does not lead to a late quit.
			PlayerLoop.Run(10);
			Assert.False(PlayerLoop.quitRequested);
		}
	

		[Fact]
		public void MusicSwitchedOffInTheSettingsStopsAndStaysOffOnTheNextLaunch()
		{
			BootToMenu();
			// A few frames let the menu music start.
			PlayerLoop.Run(5);
			Assert.True(Music.isPlaying);
			Assert.Equal("Back_Menu", Music.clip.name);

			Player.Click(MenuPath + "/Button_Setting");
			Player.Click(SettingPath + "/Button_Music");
			Assert.False(Music.isPlaying);
			// Music off is saved as 0 under SoundBack.
			Assert.Equal(0, PlayerPrefs.GetInt("SoundBack"));
			Assert.Equal("关", Player.Find(SettingPath + "/Button_Music/State").GetComponent<UILabel>().text);

			// Boot reuses the test's folder, so PlayerPrefs written before Shutdown are still
			// there after the relaunch.
			Player.Shutdown();
			BootToMenu();
			PlayerLoop.Run(5);
			Assert.False(SoundManager.soundOn);
			Assert.Null(Music);
		}

		[Fact]
		public void QualityChangedInTheSettingsIsSavedAndLowTurnsTheFogOff()
		{
			BootToMenu();
			Player.Click(MenuPath + "/Button_Setting");
			// From the default High, one click gives Low and a second gives Medium.
			Player.Click(SettingPath + "/Button_Quality");
			Assert.Equal(Enum_Quality.Low, GodBLL.quality);
			Assert.Equal((int)Enum_Quality.Low, PlayerPrefs.GetInt("KeyQuality"));
			Assert.False(RenderSettings.fog);

			Player.Click(SettingPath + "/Button_Quality");
			Assert.Equal((int)Enum_Quality.Medium, PlayerPrefs.GetInt("KeyQuality"));
			Assert.True(RenderSettings.fog);
			// Medium turns the fog back on, starting at 60.
			Assert.Equal(60f, RenderSettings.fogStartDistance);
		}
	

		[Fact]
		public void AShopPayAnsweredUnpaidGivesNothingAndOnlyAPaidAnswerGivesTheGoods()
		{
			var log = new System.Collections.Generic.List<string>();
			// Collects log texts so the shop's pay call and its info message can be checked; the
			// callback is removed at the end.
			Application.RegisterLogCallback((text, stack, type) => log.Add(text));
			BootToMenu();
			Player.Click(MenuPath + "/Button_Shop");
			Player.Click(ShopPath + "/Button_LiBao");
			Assert.Equal("[00ff00]29[-]元", Player.Find(ShopPath + "/ZhiFu/JiaGe").GetComponent<UILabel>().text);
			Player.Click(ShopPath + "/ZhiFu/Button_OK");
			// In this player the pay call only logs its ShowMessage1 answer, and that answer is
			// not the paid one, so nothing is given.
			Assert.Contains("[Android] AndroidObject.ShowMessage1(80043099)", log);
			Assert.Contains("info 支付未完成", log);
			Assert.Equal(0, LuaTools.GetItemNum((int)Enum_ItemID.Revive_2));
			Assert.Equal(0, GodBLL.publicData.attrJinBi);

			// The test answers the gift pack's pay as paid, before the device's own answer comes.
			Player.Click(ShopPath + "/Button_LiBao");
			// Clicking through UICamera, followed by ShowMessage1(Paid) and then one Step, lets
			// the paid answer be handled first.
			UICamera.Click(Player.Find(ShopPath + "/ZhiFu/Button_OK"));
			AndroidManager.instance.ShowMessage1(Paid);
			PlayerLoop.Step();
			// Paid, the gift pack gives 3 Revive_2 and 5000 coins.
			Assert.Equal(3, LuaTools.GetItemNum((int)Enum_ItemID.Revive_2));
			Assert.Equal(5000, GodBLL.publicData.attrJinBi);
			Application.RegisterLogCallback(null);
		}
	

		[Fact]
		public void ALockedRoleStaysLockedUnpaidAndOncePaidIsChosenAndSaved()
		{
			BootToMenu();
			Player.Click(MenuPath + "/Button_Role");
			PlayerLoop.RunSeconds(1f);
			// After the view settles, a drag of -200 along x on DragArea brings Role_Lgn to the
			// stand.
			Player.Command("drag " + RolePath + "/DragArea -200 0");
			PlayerLoop.RunSeconds(1f);
			Assert.True(Role3D_Evbelio.instance.IsMyHeroStand(Player.Find(RolePath + "/Role3D/Heroes/Role_Lgn").transform));
			Assert.Equal("理工男", Player.Find(RolePath + "/Info/Name").GetComponent<UILabel>().text);

			// Unpaid, Buy unlocks nothing, Use saves nothing, and Upgrade on a locked role shows
			// no box.
			Player.Click(RolePath + "/Button_Buy");
			Player.Click(RolePath + "/Button_Use");
			Assert.False(LuaTools.IsRoleUnlocked(2));
			Assert.False(PlayerPrefs.HasKey("KeyUseForm"));
			Player.Click(RolePath + "/Button_Upgrade");
			Assert.False(MessageBox.isShow);

			// The test answers the role's pay as paid, before the device's own answer comes.
			UICamera.Click(Player.Find(RolePath + "/Button_Buy"));
			AndroidManager.instance.ShowMessage1(Paid);
			PlayerLoop.Step();
			Assert.True(LuaTools.IsRoleUnlocked(2));
			// Once the role is unlocked, its Buy button is gone.
			Assert.Null(Player.Find(RolePath + "/Button_Buy"));
			Player.Click(RolePath + "/Button_Use");
			Assert.Equal(2, PlayerPrefs.GetInt("KeyUseForm"));

			Player.Click(RolePath + "/Button_Upgrade");
			// Upgrading with no coins shows a message box that has to be closed.
			Assert.Equal("金币不足", Player.Find(BoxPath + "/Info").GetComponent<UILabel>().text);
			Player.Click(BoxPath + "/ButtonOK/Button_Middle");
			Assert.False(MessageBox.isShow);

			Player.Shutdown();
			BootToMenu();
			// After the relaunch, the saved KeyUseForm of 2 comes back as the Lgn form and as role
			// index 2.
			Assert.Equal(RoleData.NSNS_FormType.Lgn, GodBLL.formType_NSNS);
			Player.Click(MenuPath + "/Button_Role");
			Assert.Equal(2, Role3D_Evbelio.instance.GetRoleIndex());
		}
	

		/// <summary>
		/// Packs a date as Year*10000 + Month*100 + Day; for example, December 31 adds 1231 to
		/// Year*10000. The test writes Evbelio_LastSignInDate in this form.
		/// </summary>
		static int DateValue(System.DateTime d) { return d.Year * 10000 + d.Month * 100 + d.Day; }

		[Fact]
		public void TheSignInAwardIsGivenOnceADay()
		{
			BootToMenu();
			Player.Click(MenuPath + "/Button_SignIn");
			Assert.Equal("暂无活动", Player.Find(SignInPath + "/Activity").GetComponent<UILabel>().text);
			Player.Click(SignInPath + "/Button_LingQu");
			// One sign-in gives 500 coins and one Revive item, and leaves a day delta of 0.
			Assert.Equal(500, GodBLL.publicData.attrJinBi);
			Assert.Equal(1, LuaTools.GetItemNum((int)Enum_ItemID.Revive));
			Assert.Equal(0, LuaTools.GetSignInDeltaDays());

			Player.Click(SignInPath + "/Button_LingQu");
			Assert.Equal("今天已经签到过了", Player.Find(BoxPath + "/Info").GetComponent<UILabel>().text);
			Player.Click(BoxPath + "/ButtonOK/Button_Middle");
			Assert.Equal(500, GodBLL.publicData.attrJinBi);

			// A day later the award is given again; a last sign-in after today gives nothing.
			PlayerPrefs.SetInt("Evbelio_LastSignInDate", DateValue(System.DateTime.Today.AddDays(-1)));
			Player.Click(SignInPath + "/Button_LingQu");
			Assert.Equal(1000, GodBLL.publicData.attrJinBi);
			PlayerPrefs.SetInt("Evbelio_LastSignInDate", DateValue(System.DateTime.Today.AddDays(1)));
			Player.Click(SignInPath + "/Button_LingQu");
			Assert.Equal(1000, GodBLL.publicData.attrJinBi);
			Player.Click(BoxPath + "/ButtonOK/Button_Middle");
		}
	}
}
