/*
 * Boots to the main menu twice, checking that the first boot extracts resources and the second
 * boot skips that step. The first boot must leave files.txt and the bundles in the data path and
 * save the resource version under "ExtractResource". A Setting click must reach Lua and open its
 * view. The second test checks that two loads of one view keep its bundle until both are released.
 */
using System.IO;
using dradevan.framework;
using dradevan.lua.framework;
using dradevan.Tools;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	public class BootTests : PlayerTest
	{
		[Fact]
		public void BootsToTheMainMenuAndItsButtonsReachLua()
		{
			var log = new System.Collections.Generic.List<string>();
			Application.RegisterLogCallback((text, stack, type) => log.Add(text));
			BootToMenu();
			Assert.Contains(">>> run step >> Step1_ExtractResource", log);

			Assert.True(File.Exists(AppTools.DataPath + "files.txt"));
			Assert.True(File.Exists(AppTools.DataPath + "zip_MainMenu.assetbundle"));
			// Split('\n')[1] is the bundle text's second line.
			Assert.StartsWith("prefab MainMenu", File.ReadAllText(AppTools.DataPath + "MainMenu.assetbundle").Split('\n')[1]);
			Assert.Equal(AppTools.fResourceVersion, PlayerPrefs.GetFloat("ExtractResource"));
			Assert.NotNull(GodBLL.publicData);

			Player.Click(MenuPath + "/Button_Setting");
			Assert.Contains("MainMenu._OnClick_Controller 4 Setting", log);
			Assert.NotNull(Player.Find(FirstScene.UIRootName + "/Camera/Layer_High/Setting"));

			Player.Shutdown();
			log.Clear();
			// After Shutdown, the second boot must start at Step2_CheckConnect with no
			// Step1_ExtractResource.
			BootToMenu();
			Assert.Contains(">>> run step >> Step2_CheckConnect", log);
			Assert.DoesNotContain(">>> run step >> Step1_ExtractResource", log);
			Application.RegisterLogCallback(null);
		}

		[Fact]
		public void AViewHoldsItsBundleUntilItIsReleased()
		{
			BootToMenu();
			Manager_Memory memory = Manager_Memory.instance;
			Assert.False(memory.ContainsRes("Setting"));

			LuaFramework_BLL first = Manager_BLL.LoadViewByName("Setting", null, false, null, null);
			LuaFramework_BLL second = Manager_BLL.LoadViewByName("Setting", null, false, null, null);
			Assert.True(memory.ContainsRes("Setting"));

			Manager_BLL.ReleaseView(first);
			// Twenty frames give the release time to act; the bundle stays because the second view
			// still holds it.
			PlayerLoop.Run(20);
			Assert.True(memory.ContainsRes("Setting"));
			// A Unity object converts to true until it is destroyed, so true here means the second
			// view is still alive.
			Assert.True(second);

			Manager_BLL.ReleaseView(second);
			PlayerLoop.Run(20);
			Assert.False(memory.ContainsRes("Setting"));
			// The first view's release has destroyed it by now.
			Assert.False(first);
		}
	}
}
