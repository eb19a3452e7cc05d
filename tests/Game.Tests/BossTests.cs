using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using PathologicalGames;
using dradevan.Item;
using dradevan.Road;
using dradevan.Tools;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Job 14: an endless-mode boss fight. The hero runs into the boss item's BossActive trigger; the
	/// boss shows its camera intro, fights (health bar, timer), takes the hero's skill hits through its
	/// HitBoss trigger, dies with its death show and is taken away, as BasicBoss computes.
	/// </summary>
	public class BossTests : PlayerTest
	{
		GameMainBLL gameMain;
		GameUIRootBLL uiRoot;
		PlayerManager hero;

		[Fact]
		public void BossShowsItsCameraTakesHitsAndEndsItsFight()
		{
			BootEmpty();
			ConstValue.isEndless = true;
			GodBLL.curEndlessData.Reset();
			BuildScene();
			ZhutianTongzi boss = BuildBoss();
			hero.ChangePlayerSpeedType(Enum_PlayerSpeedState.normal);
			BossAI ai = boss.transform.FindChild("skill").GetComponent<BossAI>();
			BossAnimator animator = boss.transform.FindChild("shudun").GetComponent<BossAnimator>();
			PlayerLoop.Step();

			// The hero runs into the boss item's BossActive trigger: the intro starts.
			MoveHero(new Vector3(0, 0, 5));
			PlayerLoop.Step();
			Assert.Same(boss, BasicBoss.ins);
			Assert.True(gameMain.bossCamera.activeSelf);
			Assert.True(animator.bossAnimator.gameObject.activeSelf);
			Assert.Equal((int)Enum_ZhutianAnimatorState.bossShow, animator.GetAnimatorID());
			Assert.False(boss.IsActive());
			Assert.Equal(0f, hero.fRunSpeed_Cur);

			// Halfway, the boss camera stays on the boss.
			PlayerLoop.RunSeconds(1.5f);
			Assert.Equal(boss.transform.position + new Vector3(0, 3, 8), gameMain.bossCamera.transform.position);

			// The intro is over: the hero runs at the boss's speed and the boss fights; its brain wakes
			// fTime_ActiveAi later with the health bar and the timer.
			PlayerLoop.RunSeconds(1.7f);
			Assert.False(gameMain.bossCamera.activeSelf);
			Assert.True(boss.IsActive());
			Assert.Equal(15f, hero.fRunSpeed_Cur);
			Assert.False(ai.IsActive());
			PlayerLoop.RunSeconds(3.1f);
			Assert.True(ai.IsActive());
			Assert.True(uiRoot.objBossBlood.activeSelf);
			Assert.Equal("[11631b]01:30[-]", uiRoot.label_DaoJiShi.text);
			PlayerLoop.RunSeconds(1.1f);
			Assert.Equal("[11631b]01:29[-]", uiRoot.label_DaoJiShi.text);

			// Two skill hits of 10 leave a third of its life.
			HeroSkillHits(boss);
			HeroSkillHits(boss);
			Assert.Equal(10f / 30f, uiRoot.spriteBossBlood.fillAmount, 3);
			Assert.Equal((int)Enum_ZhutianAnimatorState.attacked, animator.GetAnimatorID());

			// The third one kills it in the first time section: the death show starts.
			HeroSkillHits(boss);
			Assert.False(BasicBoss.AliveAndActive());
			Assert.False(ai.IsActive());
			Assert.False(uiRoot.objBossBlood.activeSelf);
			Assert.False(uiRoot.label_DaoJiShi.gameObject.activeSelf);
			Assert.Equal(new List<Enum_BossTimeSection> { Enum_BossTimeSection.First }, GodBLL.curEndlessData.lstSectionKillBoss);
			Assert.True(gameMain.bossCamera.activeSelf);
			Assert.Equal("dead", animator.bossAnimator.currentState);

			// After the death show the boss is taken away and the hero runs on.
			PlayerLoop.RunSeconds(3.2f);
			Assert.False(gameMain.bossCamera.activeSelf);
			Assert.True(boss == null);
			Assert.Null(BasicBoss.ins);
			Assert.Equal(15f, hero.fRunSpeed_Cur);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		public override void Dispose()
		{
			ConstValue.isEndless = false;
			PlayerManager.ins = null;
			base.Dispose();
		}

		/// <summary>
		/// The smallest real objects of a running stage the boss code reaches: the God pool with the
		/// boss camera and the shadow, the main camera, GameMainBLL and its UI root (Awake only: their
		/// Start loads a whole stage), the road manager, and the hero.
		/// </summary>
		void BuildScene()
		{
			GameObject bossCameraPrefab = Inactive("BossCamera");
			bossCameraPrefab.AddComponent<Camera>();
			GameObject shadowPrefab = Inactive("Shadow");
			GameObject godPool = Inactive("Pool_God");
			SpawnPool pool = godPool.AddComponent<SpawnPool>();
			pool.poolName = Enum_PoolName.God.ToString();
			pool.prefabList.Add(bossCameraPrefab.transform);
			pool.prefabList.Add(shadowPrefab.transform);
			godPool.SetActive(true);

			GameObject mainCamera = new GameObject("Main Camera");
			mainCamera.tag = "MainCamera";
			mainCamera.AddComponent<Camera>();
			mainCamera.transform.position = new Vector3(0, 4, -6);

			GameObject ui = Inactive("UIRoot");
			uiRoot = ui.AddComponent<GameUIRootBLL>();
			uiRoot.enabled = false;
			uiRoot.objBossBlood = Child(ui, "BossBlood");
			uiRoot.objBossBlood.SetActive(false);
			uiRoot.spriteBossBlood = uiRoot.objBossBlood.AddComponent<UISprite>();
			uiRoot.objDaoJiShi = Child(ui, "DaoJiShi");
			uiRoot.label_DaoJiShi = Child(uiRoot.objDaoJiShi, "Label").AddComponent<UILabel>();
			ui.SetActive(true);

			GameObject main = Inactive("GameMain");
			gameMain = main.AddComponent<GameMainBLL>();
			gameMain.enabled = false;
			gameMain.mainCamera = mainCamera.GetComponent<Camera>();
			gameMain.uiRootBLL = uiRoot;
			main.SetActive(true);
			// As GameMainBLL.Start: the boss camera comes from the God pool, hidden.
			gameMain.bossCamera = ObjectManager.LoadPrefab("God", "BossCamera", gameMain.transform).gameObject;
			gameMain.bossCamera.SetActive(false);

			new GameObject("RoadManager").AddComponent<RoadManager>();

			// The hero, as GameMainBLL.LoadHero sets it up; isLoadInGame false keeps its Start to the
			// model and the shadow, so the run's Start (Lua data, role data) is left out.
			GameObject body = Inactive("Hero");
			body.tag = "Player";
			body.AddComponent<CapsuleCollider>();
			Rigidbody rigidbody = body.AddComponent<Rigidbody>();
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
			PlayerCamera playerCamera = body.AddComponent<PlayerCamera>();
			playerCamera.cameraObject = mainCamera;
			playerCamera.enabled = false;
			GameObject model = Child(body, "qingjia");
			model.AddComponent<Animator>();
			model.AddComponent<ThePlayerAnimator>();
			hero = body.AddComponent<PlayerManager>();
			hero.isLoadInGame = false;
			hero.playerView = Child(body, "PlayerView").AddComponent<PlayerView>();
			// The kill counter stays asleep: its Awake sets up the mission counters from the game's Lua
			// data, and the boss's kill is not counted (BuildBoss).
			hero.playerCount = Child(Inactive("Count"), "PlayerCount").AddComponent<PlayerCount>();
			body.SetActive(true);
			PlayerManager.ins = hero;
			BuffManager.ins = hero.buffManager;
			// The input the run's Start makes.
			PlayerInput input = new PlayerInput();
			input.Start();
			typeof(PlayerManager).GetField("playerInput", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(hero, input);
		}

		/// <summary>
		/// The boss item as its prefab holds it: ItemNode, ZhutianTongzi and its camera shows; the model
		/// "shudun" with its animator; "skill" with the brain and a skill; the item's triggers.
		/// </summary>
		ZhutianTongzi BuildBoss()
		{
			GameObject obj = Inactive("Boss_ZhutianTongzi");
			obj.transform.position = new Vector3(0, 0, 30);
			ItemNode node = obj.AddComponent<ItemNode>();
			node.type = Enum_ItemType.Enemy;
			node.enemyType = Enum_EnemyType.Boss_ZhutianTongzi;
			// Not counted as a kill: counting runs the mission checks, which need the game's mission data.
			node.dataNew.isUseEnumEnemyID = false;
			node.dataNew.iEnemyID = -1;
			ZhutianTongzi boss = obj.AddComponent<ZhutianTongzi>();
			boss.fBossMaxLife = 30;
			boss.bossEffects = new List<GameObject>();
			obj.AddComponent<BossCamera>().cameraName = "bossShow";
			obj.AddComponent<BossCamera>().cameraName = "bossDead";

			GameObject model = Child(obj, "shudun");
			model.AddComponent<BossAnimator>().bossAnimator = model.AddComponent<Animator>();
			GameObject skill = Child(obj, "skill");
			skill.AddComponent<BossAI>();
			skill.AddComponent<MeleeStrikeSkill>();

			GameObject triggers = Child(obj, "Triggers");
			Trigger(triggers, "BossActive", node, Enum_ItemTriggerType.BossActive, new Vector3(0, 1, -25), new Vector3(8, 4, 2)).isHideAfterTrigger = true;
			Trigger(triggers, "HitBoss", node, Enum_ItemTriggerType.HitBoss, new Vector3(0, 1, 0), new Vector3(3, 4, 3));
			obj.SetActive(true);
			return boss;
		}

		/// <summary>The hero runs to a place (as its run would move it).</summary>
		void MoveHero(Vector3 position)
		{
			hero.transform.position = position;
			hero.posRoleInMiddle = position;
		}

		/// <summary>
		/// A hero skill flies into the boss's HitBoss trigger (its own flight and damage setup need the
		/// run's data, so it is placed there with its damage set).
		/// </summary>
		void HeroSkillHits(BasicBoss boss)
		{
			GameObject shot = Inactive("HeroSkill");
			shot.tag = "HeroSkill";
			shot.AddComponent<BoxCollider>();
			Rigidbody rigidbody = shot.AddComponent<Rigidbody>();
			rigidbody.isKinematic = true;
			rigidbody.useGravity = false;
			HeroSkill heroSkill = shot.AddComponent<HeroSkill>();
			heroSkill.enabled = false;
			heroSkill.fSkillDamage = 10;
			shot.transform.position = boss.transform.FindChild("Triggers/HitBoss").position;
			shot.SetActive(true);
			PlayerLoop.Step();
			Object.Destroy(shot);
			PlayerLoop.Step();
		}

		static ItemTrigger Trigger(GameObject parent, string name, ItemNode node, Enum_ItemTriggerType type, Vector3 localPosition, Vector3 size)
		{
			GameObject obj = Child(parent, name);
			obj.transform.localPosition = localPosition;
			BoxCollider box = obj.AddComponent<BoxCollider>();
			box.isTrigger = true;
			box.size = size;
			ItemTrigger trigger = obj.AddComponent<ItemTrigger>();
			trigger.type = type;
			trigger.itemNode = node;
			return trigger;
		}

		static GameObject Inactive(string name)
		{
			GameObject obj = new GameObject(name);
			obj.SetActive(false);
			return obj;
		}

		static GameObject Child(GameObject parent, string name)
		{
			GameObject obj = new GameObject(name);
			obj.transform.parent = parent.transform;
			obj.transform.localPosition = Vector3.zero;
			obj.transform.localRotation = Quaternion.identity;
			return obj;
		}
	}
}
