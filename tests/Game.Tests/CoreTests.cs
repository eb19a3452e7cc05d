/*
 * Checks two boot-level paths from an empty player. A pooled prefab is despawned through
 * ObjectManager and handed back as the same instance. A Lua script calls ActivationSequenceData
 * and its answer reaches C# intact.
 */
using System.IO;
using dradevan.Tools;
using PathologicalGames;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class CoreTests : PlayerTest
	{
		[Fact]
		public void ObjectManagerHandsBackADespawnedInstance()
		{
			BootEmpty();
			var prefab = new GameObject("Coin");
			prefab.SetActive(false);
			var poolObject = new GameObject("Pool_Item");
			// The pool object stays inactive until its name and prefab list are set, so the
			// SpawnPool's activation-time setup sees them.
			poolObject.SetActive(false);
			SpawnPool pool = poolObject.AddComponent<SpawnPool>();
			pool.poolName = "Item";
			pool.prefabList.Add(prefab.transform);
			poolObject.SetActive(true);

			Transform first = ObjectManager.LoadPrefab("Item", "Coin");
			ObjectManager.Destroy("Item", first);
			Assert.False(first.gameObject.activeSelf);
			Assert.False(ObjectManager.CheckContains("Item", first));

			Transform second = ObjectManager.LoadPrefab("Item", "Coin");
			// The pool reuses the despawned instance instead of making a second one.
			Assert.Same(first, second);
			Assert.True(second.gameObject.activeSelf);
			Assert.True(ObjectManager.CheckContains("Item", second));
		}

		[Fact]
		public void ActivationCodesAreRefusedThroughTheLuaSurface()
		{
			BootEmpty();
			Directory.CreateDirectory(AppTools.DataPath + "lua/Test");
			File.WriteAllText(AppTools.DataPath + "lua/Test/Activation.lua",
				"Activation = {}\nfunction Activation.Check(code) local a = ActivationSequenceData.New() return a:IsOurActivation(code) end\n");
			AppTools.InitLua();
			AppTools.luaMgr.DoFile("Test/Activation");

			object[] ret = AppTools.CallLuaFunction("Activation", "Check", "A1B2-C3D4");

			// Lua numbers come back as double, so the int constant is cast before comparing.
			Assert.Equal((double)ActivationSequenceData.iNotOurs, ret[0]);
		}
	}
}
