// Starts a fresh player (the start's own boot) in a folder of its own for each test.
using System;
using System.IO;
using UnityPlayer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public abstract class PlayerTest : IDisposable
	{
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "player-test-" + Guid.NewGuid().ToString("N"));

		protected void Boot(string server = null)
		{
			Player.Boot(new PlayerOptions { PlayerDir = dir, Frames = 100000, Server = server });
		}

		/// <summary>A player with its folders and Lua but no scene: for a test that builds the objects it needs,
		/// as their prefab would hold them.</summary>
		protected void BootEmpty()
		{
			Boot();
			UnityEngine.PlayerLoop.Reset();
			TimeCounter.Clear(true);
		}

		/// <summary>Boots through the game's own steps until the first view, MainMenu, is up.</summary>
		protected void BootToMenu(string server = null)
		{
			Boot(server);
			for (int i = 0; i < 600 && Player.Find(MenuPath) == null; i++) UnityEngine.PlayerLoop.Step();
			Assert.NotNull(Player.Find(MenuPath));
		}

		protected const string MenuPath = FirstScene.UIRootName + "/Camera/Layer_Low/MainMenu";
		protected const string StagesPath = FirstScene.UIRootName + "/Camera/Layer_High/SelectStage/";

		/// <summary>Opens the stage view from the main menu and clicks the stage's button; the loading runs.</summary>
		protected void StartStage(string button)
		{
			// A fresh device's process: a quit dialog an earlier test left open in this process leaves the game's
			// static pause flag set (GodBLL.isForcePause), which a new run would start with.
			GodBLL.isForcePause = false;
			BootToMenu();
			ClickStage(button);
			UnityEngine.PlayerLoop.Run(20);
			Assert.NotNull(PlayerManager.ins);
		}

		/// <summary>Opens the stage view from the main menu and clicks the stage's button.</summary>
		protected static void ClickStage(string button)
		{
			Player.Click(MenuPath + "/Button_Stages");
			Player.Click(StagesPath + button);
		}

		/// <summary>Runs frames until the condition holds.</summary>
		protected static void RunUntil(System.Func<bool> done)
		{
			for (int i = 0; i < 20000 && !done(); i++) UnityEngine.PlayerLoop.Step();
			Assert.True(done());
		}

		public virtual void Dispose()
		{
			try { Directory.Delete(dir, true); } catch (IOException) { }
		}
	}
}
