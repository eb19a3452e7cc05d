using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using dradevan.Item;
using UnityEngine;
using UnityPlayer;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The small components of the game where its prefabs, views and stages hold them: the coin arc and the enemies of
	/// stage 19, the bosses' car and bus, banners, view animations, the sky, the pause view, arrows, and the rest.
	/// </summary>
	public class ComponentTests : PlayerTest
	{
		const string GameMainPath = FirstScene.UIRootName + "/Pool_God/GameMainRoot_Evbelio/GameMain/";
		const string ItemsPath = GameMainPath + "BaseView/ItemManager/";
		const string HighPath = FirstScene.UIRootName + "/Camera/Layer_High/";

		static int Money { get { return GameMainBLL.instance.iStageMoney.attrValue; } }

		static void RunTo(float z) { RunUntil(() => PlayerManager.ins.transform.position.z >= z); }

		/// <summary>A prefab of a bundle as the project holds it (bundles that take in no files read as they are).</summary>
		static GameObject FromBundle(string bundle, string name)
		{
			string path = Path.Combine(Player.Options.Assets, "StreamingAssets", "HotData", bundle + ".assetbundle");
			return (GameObject)AssetBundle.CreateFromFile(path).Load(name, typeof(GameObject));
		}

		/// <summary>True while the sound pool has a sound of that name out (a clip without length goes back a frame on).</summary>
		static bool Playing(string sound)
		{
			PathologicalGames.SpawnPool pool;
			return PathologicalGames.PoolManager.Pools.TryGetValue("Sound", out pool) && pool.spawned.Any(t => t.name.StartsWith(sound));
		}

		static List<string> CatchLog()
		{
			var log = new List<string>();
			Application.RegisterLogCallback((text, stack, type) => log.Add(text));
			return log;
		}

		public override void Dispose()
		{
			Application.RegisterLogCallback(null);
			base.Dispose();
		}

		[Fact]
		public void Stage19sCoinArcEnemiesAndTheirCoins()
		{
			List<string> log = CatchLog();
			StartStage("Stage19");

			// The arc the stage wrote with ME_MoneyList.SerializeStream: a bridge of 8 coins, 8 long and 3.5 high.
			ME_MoneyList arc = Player.Find(ItemsPath + "Stage_19_Arc/001").GetComponent<ME_MoneyList>();
			Vector3[] row = arc.objMoneyParent.transform.Cast<Transform>().Select(t => t.localPosition).ToArray();
			Assert.Equal(8, row.Length);
			Assert.Equal(Vector3.zero, row[0]);
			Assert.Equal(new Vector3(0, 0, 8), row[7]);
			Assert.InRange(row[3].y, 3f, 3.5f);
			Assert.Equal(row[3].y, row[4].y, 3);
			// The stage's coin count takes its eight coins once each.
			Assert.Equal(8, GodBLL.iJinBi_InStage);

			// Its XML, written on a device whose decimal separator is a comma, read into another arc of the pool,
			// lays out the same row and writes the same XML.
			var doc = new XmlDocument();
			XmlElement saved = doc.CreateElement("Stage");
			CultureInfo culture = CultureInfo.CurrentCulture, comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
			comma.NumberFormat.NumberDecimalSeparator = ",";
			CultureInfo.CurrentCulture = comma;
			try { arc.Serialize(doc, saved); }
			finally { CultureInfo.CurrentCulture = culture; }
			ItemNode copyNode = ItemManager.CreateSingleItem("Item_Group");
			ME_MoneyList copy = copyNode.GetComponent<ME_MoneyList>();
			copy.Deserialize((XmlElement)saved.FirstChild, 1.15f);
			copy.UpdateInGame();
			Assert.Equal(row, copy.objMoneyParent.transform.Cast<Transform>().Select(t => t.localPosition).ToArray());
			XmlElement again = doc.CreateElement("Stage");
			copy.Serialize(doc, again);
			Assert.Equal(saved.InnerXml, again.InnerXml);
			copyNode.AddToBuffer(true);

			// Run under it: the hero takes its two ends, the six over its head stay.
			RunTo(70);
			Assert.Equal(2, Money);
			Assert.Equal(6, arc.objMoneyParent.transform.childCount);
			Assert.Contains(log, l => l.StartsWith("PlayerCollider:OnTriggerEnter"));
			// The road's light keeps to the camera (as it stood when the light's Update came, before the camera's move).
			Vector3 light = Player.Find(GameMainPath + "Light").transform.localPosition;
			Assert.InRange((GameMainBLL.instance.mainCamera.transform.localPosition - light).magnitude, 0f, 0.5f);

			// The armoured hero strikes down the enemy in its lane: it bursts into coins that fly to the hero, flies
			// off, and at the end of its flight goes back to the pool.
			ItemNode enemy = Player.Find(ItemsPath + "Stage_19_Enemies/001").GetComponent<ItemNode>();
			Animator fly = enemy.dataNew.animatorEnemy02Fly;
			RunUntil(() => fly.currentState == "Fly");
			int burst = Object.FindObjectsOfType<Money_EnemyBurst>().Count(m => m.enabled);
			Assert.InRange(burst, 3, 5);
			RunUntil(() => Money == 2 + burst);
			RunUntil(() => !enemy.gameObject.activeSelf);
			Assert.Equal("Stay", fly.currentState);

			// The enemy on the left lane hides until the hero reaches its jump-out trigger, then changes lane with its
			// effect and sound and goes back to its base action.
			Transform hidden = Player.Find(ItemsPath + "Stage_19_Enemies/002").transform;
			Assert.False(hidden.Find("Model").gameObject.activeSelf);
			RunUntil(() => hidden.Find("Model").gameObject.activeSelf);
			Animator model = hidden.Find("Model").GetComponent<Animator>();
			Assert.Equal("HMove", model.currentState);
			RunUntil(() => Playing("Sound_Eff_EnemyBianDao"));
			Assert.NotNull(hidden.Find("Model/EffectParent/Eff_3D_Enemy01_HMove(Clone)"));
			PlayerLoop.RunSeconds(1f);
			Assert.Equal("BaseAction", model.currentState);
			Assert.False(PlayerManager.ins.dead);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		// Stages 17 and 18 are played with role 0, whose hero has no skill: the skill items on the way end in the game's
		// own error (PlayerManager.DoSkill), so these runs count exceptions.

		[Fact]
		public void ZhutianTongzi2ThrowsACarThatTheHeroRunsInto()
		{
			StartStage("Stage17");
			// The fight: the boss's brain casts FarNormal1_Zhutian, a car where the boss stands, 1 up, in the hero's lane.
			RunUntil(() => Player.Find(ItemsPath + "Car(Clone)") != null);
			Transform car = Player.Find(ItemsPath + "Car(Clone)").transform;
			Assert.Equal(BasicBoss.ins.transform.position + Vector3.up, car.position);
			Assert.Equal((int)Enum_Zhutian2AnimatorState.skill_1, BasicBoss.ins.GetAnimatorState());
			// The car stays where it fell; the boss runs on, and the hero runs into the car.
			RunUntil(() => PlayerManager.ins.dead);
			Assert.InRange(car.position.z - PlayerManager.ins.transform.position.z, 0f, 2f);
		}

		[Fact]
		public void ZhutianTongzi3SendsABusOffAhead()
		{
			StartStage("Stage18");
			// The boss comes closer (MeleeNormalSkill) and does its posture, BusGo_Posture: a bus 3 ahead of it.
			RunUntil(() => Player.Find(ItemsPath + "Bus(Clone)") != null);
			Transform bus = Player.Find(ItemsPath + "Bus(Clone)").transform;
			Assert.Equal(3f, bus.position.z - BasicBoss.ins.transform.position.z, 0);
			Assert.Equal((int)Enum_Zhutian3AnimatorState.skill_2, BasicBoss.ins.GetAnimatorState());
			// The bus drives off at 100 a second (EasyMove), out of the hero's way.
			float z = bus.position.z;
			PlayerLoop.RunSeconds(1f);
			Assert.Equal(100f, bus.position.z - z, 0);
			Assert.False(PlayerManager.ins.dead);
		}

		[Fact]
		public void BannersTakeFourSlotsAndFreeThemWhenTheyEnd()
		{
			BootEmpty();
			DanMuUI.InitDanMu();
			Transform parent = new GameObject("Effects").transform;

			// Four banners take the four slots; a fifth is dropped.
			for (int i = 0; i < 5; i++) DanMuUI.Load_DanMu(Enum_Effect_DanMu_UI.Eff_DanMu_jinbi, parent);
			PlayerLoop.Step();
			AnimatorNew_TP_TS_TA[] banners = parent.GetComponentsInChildren<AnimatorNew_TP_TS_TA>();
			Assert.Equal(new[] { 0, 1, 2, 3 }, banners.Select(b => b.orderIndex).ToArray());

			// A banner slides in, its text fades out after a second, and when its tweens are over it goes.
			Assert.InRange(banners[0].transform.localPosition.x, 300f, 400f);
			PlayerLoop.RunSeconds(0.5f);
			Assert.Equal(0f, banners[0].transform.localPosition.x, 3);
			PlayerLoop.RunSeconds(1.1f);
			Assert.Equal(0, parent.childCount);

			// Their slots are free again.
			DanMuUI.Load_DanMu(Enum_Effect_DanMu_UI.Eff_DanMu_jinbi, parent);
			PlayerLoop.Step();
			Assert.Equal(0, parent.GetComponentInChildren<AnimatorNew_TP_TS_TA>().orderIndex);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheSkyCombinesItsBuildingsAndPlaysItsCloudTiles()
		{
			BootEmpty();
			GameObject sky = (GameObject)Object.Instantiate(FromBundle("Gaming", "CitySunny"));
			PlayerLoop.Step();

			// The buildings' meshes of their one material are one mesh on Buildings; the parts are off.
			Transform buildings = sky.transform.Find("Buildings");
			Assert.False(buildings.Find("Left").gameObject.activeSelf);
			Assert.False(buildings.Find("Right").gameObject.activeSelf);
			Assert.NotNull(buildings.GetComponent<MeshFilter>().sharedMesh);
			Assert.Equal("City", buildings.renderer.sharedMaterial.name);
			Assert.True(buildings.renderer.enabled);
			Assert.False(buildings.GetComponent<CombineChildren>().enabled);

			// The clouds show their texture's tiles (4 x 2, a quarter by a half) in turn, 8 a second.
			Material clouds = sky.transform.Find("Clouds").renderer.material;
			PlayerLoop.RunSeconds(0.25f);
			Assert.Equal(new Vector2(0.5f, 0.5f), clouds.GetTextureOffset("_MainTex"));
			PlayerLoop.RunSeconds(0.5f);
			Assert.Equal(new Vector2(0.5f, 0f), clouds.GetTextureOffset("_MainTex"));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheRightArrowShowsItsHintOnceAndTurnsBackToHowItStood()
		{
			BootEmpty();
			Object.Instantiate(FromBundle("Effect", "Pool_Effect"));
			ItemNode arrow = ((GameObject)Object.Instantiate(FromBundle("Item", "Item_Arrow_Up"))).GetComponent<ItemNode>();
			Transform model = arrow.transform.Find("Model");
			PlayerLoop.RunSeconds(0.5f);
			Quaternion shown = model.localRotation;

			// The hint goes on the arrow's model once, however often it is asked for.
			arrow.itemArraw.LoadRightEffect();
			arrow.itemArraw.LoadRightEffect();
			Assert.Equal(1, model.Cast<Transform>().Count(t => t.name.StartsWith("Eff_Role_jiantoutishi")));

			// The arrow spins on; it turns back to how it stood when the hint came.
			PlayerLoop.RunSeconds(0.5f);
			Assert.NotEqual(shown, model.localRotation);
			arrow.itemArraw.ResetRotation();
			Assert.Equal(shown, model.localRotation);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheQtesFirstShowPutsItsGlowOverTheRow()
		{
			BootEmpty();
			GameObject view = (GameObject)Object.Instantiate(Resources.Load("Prefabs/UI/QTE_View"));
			Transform root = view.transform.Find("Root");
			PlayerLoop.Step();
			Assert.Null(root.Find("Eff_UI_JiLuYi"));

			root.gameObject.SetActive(true);
			PlayerLoop.Step();
			Assert.Equal(new Vector3(0, 220, 0), root.Find("Eff_UI_JiLuYi").localPosition);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void MenuViewsAnimateAsTheyOpenAndClose()
		{
			List<string> log = CatchLog();
			BootToMenu();

			// The settings view zooms in as it opens, and out when it is closed; then it goes, and unloads its art.
			Player.Click(MenuPath + "/Button_Setting");
			Transform setting = Player.Find(HighPath + "Setting").transform;
			PlayerLoop.Step();
			Assert.InRange(setting.localScale.x, 0f, 0.5f);
			PlayerLoop.RunSeconds(0.25f);
			Assert.Equal(Vector3.one, setting.localScale);
			UnloadRes unload = setting.GetComponent<UnloadRes>();
			Assert.Single(unload.listTextrue);
			Player.Click(HighPath + "Setting/Button_Close");
			Assert.NotNull(Player.Find(HighPath + "Setting"));
			PlayerLoop.RunSeconds(0.25f);
			Assert.Equal(Vector3.zero, setting.localScale);
			PlayerLoop.Step();
			Assert.Null(Player.Find(HighPath + "Setting"));
			Assert.Empty(unload.listMaterials);
			Assert.Empty(unload.listTextrue);

			// The shop's pay panel slides up into place, and cancelled slides down and away.
			Player.Click(MenuPath + "/Button_Shop");
			Player.Click(HighPath + "Shop/Button_LiBao");
			Transform pay = Player.Find(HighPath + "Shop/ZhiFu").transform;
			Assert.InRange(pay.localPosition.y, -Screen.height, -Screen.height / 2f);
			PlayerLoop.RunSeconds(0.4f);
			Assert.Equal(Vector3.zero, pay.localPosition);
			Player.Click(HighPath + "Shop/ZhiFu/Button_X");
			Assert.True(pay.gameObject.activeSelf);
			PlayerLoop.RunSeconds(0.4f);
			Assert.Equal(-Screen.height, pay.localPosition.y, 0);
			Assert.False(pay.gameObject.activeSelf);

			// A demo's button runs a view animation with its callback (ViewAnimationDemo.RunAnimation).
			GameObject demo = new GameObject("Demo");
			demo.SetActive(false);
			ViewAnimation anim = demo.AddComponent<ViewAnimation>();
			anim.isRunOnStart = false;
			anim.enumAnimType = ViewAnimation.Enum_AnimationType.MoveIn;
			anim.v3StartPoint = new Vector3(0, 600, 0);
			demo.AddComponent<ViewAnimationDemo>().anim = anim;
			demo.SetActive(true);
			demo.GetComponent<ViewAnimationDemo>().RunAnimation();
			PlayerLoop.RunSeconds(0.5f);
			Assert.Equal(Vector3.zero, demo.transform.localPosition);
			Assert.Contains(">>>>>>>>>>>>Callback_Animation: [Animation finished]", log);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheSmallLoadingHintCountsItsDotsAndGivesUpAfter12Seconds()
		{
			List<string> log = CatchLog();
			BootToMenu();

			SmallLoadingBLL.Show();
			UILabel dots = Player.Find(FirstScene.UIRootName + "/Pool_God/SmallLoading(Clone)/Dots").GetComponent<UILabel>();
			PlayerLoop.Step();
			Assert.Equal(".", dots.text);
			PlayerLoop.Run(10);
			Assert.Equal("..", dots.text);

			// Asked again while it shows, it has 12 seconds from then; then the player is told and it hides.
			PlayerLoop.RunSeconds(6f);
			SmallLoadingBLL.Show();
			PlayerLoop.RunSeconds(11.5f);
			Assert.True(dots.gameObject.activeInHierarchy);
			PlayerLoop.RunSeconds(1f);
			Assert.False(dots.gameObject.activeInHierarchy);
			Assert.Contains(log, l => l.Contains("连接服务器超时，请稍后再试"));

			// Shown and hidden by the caller, it gives no toast.
			log.Clear();
			SmallLoadingBLL.Show();
			Assert.True(dots.gameObject.activeInHierarchy);
			SmallLoadingBLL.Hide();
			PlayerLoop.RunSeconds(13f);
			Assert.DoesNotContain(log, l => l.Contains("连接服务器超时"));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void TheVoidBossModelRoarsInItsShowClip()
		{
			BootToMenu();
			GameObject boss = (GameObject)Object.Instantiate(FromBundle("Item", "Boss_Void"));
			Animator model = boss.transform.Find("Model").GetComponent<Animator>();
			Assert.False(Playing("Sound_Gesture_ShouShiBoss"));

			RunUntil(() => Playing("Sound_Gesture_ShouShiBoss"));
			Assert.Equal("show", model.currentState);
			PlayerLoop.RunSeconds(1.1f);
			Assert.Equal("idle", model.currentState);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void ACameraPathTestScenesHeroBehavesAsInGameAndStandsIdle()
		{
			BootToMenu();
			// The scene's hero, awake but not started, set up as a menu's hero is (Role3D_Evbelio).
			PlayerManager hero = ((GameObject)Object.Instantiate(FromBundle("Role_Dama", "Role_Dama"))).GetComponent<PlayerManager>();
			hero.isLoadInGame = false;
			GameObject scene = new GameObject("TestCameraPath");
			scene.SetActive(false);
			scene.AddComponent<TestCameraPath>().player = hero;

			scene.SetActive(true);

			Assert.True(hero.isLoadInGame);
			Assert.Equal((int)Enum_PlayerAnimatorState.idle, hero.transform.Find("qingjia").GetComponent<Animator>().GetInteger("iAnimatorState"));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void WhileTheGameIsPausedThePauseViewsTitleAndGlowPlayOnRealTime()
		{
			BootToMenu();
			Player.Click(MenuPath + "/Button_Start");
			PlayerLoop.Run(80);
			Player.Command("back");
			Assert.Equal(0f, Time.timeScale);
			Transform pause = Player.Find(HighPath + "GamePause").transform;
			Animator title = pause.Find("Title").GetComponent<Animator>();
			ParticleSystem glow = pause.Find("Glow").GetComponent<ParticleSystem>();

			// The title's animator runs on unscaled time (Tools_Animator): its half-second show is over; the glow is
			// stepped by the real time that passed (PlayParticleWhenTime0), from the paused frame after the first.
			Assert.Equal(AnimatorUpdateMode.UnscaledTime, title.updateMode);
			PlayerLoop.Run(60);
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal("idle", title.currentState);
			Assert.Equal(59f / 60f, glow.time, 3);
			Assert.False(glow.isPlaying);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
