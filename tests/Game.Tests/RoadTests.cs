using System.IO;
using System.Reflection;
using PathologicalGames;
using UnityEngine;
using dradevan.Road;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// What a game scene holds for the road and the items, built in code: pools with their prefabs
	/// (kept inactive, as prefabs are), the road manager with its straight manager, the item manager.
	/// </summary>
	internal static class RoadScene
	{
		public const float RoadLength = 55.9f;

		public static GameObject Prefab(string name)
		{
			var go = new GameObject(name);
			go.SetActive(false);
			return go;
		}

		public static SpawnPool Pool(string name, params GameObject[] prefabs)
		{
			var go = new GameObject(name);
			go.SetActive(false);
			SpawnPool pool = go.AddComponent<SpawnPool>();
			foreach (GameObject prefab in prefabs) pool.prefabList.Add(prefab.transform);
			go.SetActive(true);
			return pool;
		}

		public static GameObject Road(string name, Enum_RoadShape shape)
		{
			GameObject go = Prefab(name);
			go.AddComponent<RoadNode>().roadShape = shape;
			return go;
		}

		/// <summary>The Road pool: the straight group prefab and the given pieces.</summary>
		public static SpawnPool RoadPool(params GameObject[] pieces)
		{
			GameObject group = Prefab("StraightGroup");
			group.AddComponent<StraightGroup>();
			var all = new GameObject[pieces.Length + 1];
			all[0] = group;
			pieces.CopyTo(all, 1);
			return Pool("Road", all);
		}

		public static RoadManager RoadManager(params string[] prefabNames)
		{
			var go = new GameObject("RoadManager");
			go.SetActive(false);
			var straight = new GameObject("StraightManager");
			straight.transform.parent = go.transform;
			straight.AddComponent<StraightManager>();
			RoadManager manager = go.AddComponent<RoadManager>();
			manager.arrRoadPrefabName = prefabNames;
			go.SetActive(true);
			return manager;
		}

		/// <summary>One straight group record; the pieces are given in road order and written with
		/// their order numbers reversed, as a stage writer may list them in any order.</summary>
		public static void WriteStraight(BinaryWriter w, short index, bool start, params short[] prefabIndex)
		{
			w.Write(index);
			w.Write(start);
			w.Write(false);
			w.Write((short)prefabIndex.Length);
			for (int i = prefabIndex.Length - 1; i >= 0; i--)
			{
				w.Write(prefabIndex[i]);
				w.Write((short)i);
			}
		}
	}

	public class RoadTests : PlayerTest
	{
		[Fact]
		public void ParseFromStreamBuildsAndJoinsTheStraights()
		{
			BootEmpty();
			RoadScene.RoadPool(RoadScene.Road("Road_Straight", Enum_RoadShape.Straight), RoadScene.Road("Road_Right", Enum_RoadShape.Right));
			RoadManager manager = RoadScene.RoadManager("Road_Straight", "Road_Right");

			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			w.Write((short)2);
			RoadScene.WriteStraight(w, 1, false, 0);
			RoadScene.WriteStraight(w, 0, true, 0, 0, 1);
			ms.Position = 0;
			var r = new BinaryReader(ms);

			manager.ParseFromStream(r, Enum_StageJointModel.Fixed, 1.15f);
			manager.UpdateRoadConnect();
			manager.InitStartDiWuGroup(Enum_ViewModel.Main);

			Assert.Equal(ms.Length, ms.Position);
			Assert.True(manager.isInitOver);
			var groups = manager.scriptStraightManager.GetStraightList();
			Assert.Equal(2, groups.Count);
			StraightGroup first = groups.Find(g => g.iStraightGroupIndex == 0), second = groups.Find(g => g.iStraightGroupIndex == 1);
			Assert.True(first.isStageStart);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(i * RoadScene.RoadLength, first.transform.Find(i.ToString("000")).localPosition.z, 3);
			}

			RoadNode corner = first.GetLastNode();
			Assert.Equal(Enum_RoadShape.Right, corner.roadShape);
			Assert.Equal(2 * RoadScene.RoadLength, corner.transform.position.z, 3);
			// The right corner turns the road: the second straight starts at the corner's right edge,
			// running along +x.
			RoadNode after = second.GetFirstNode();
			Assert.Same(after, corner.next);
			Assert.Same(corner, after.previous);
			Assert.Equal(RoadScene.RoadLength / 2, after.transform.position.x, 3);
			Assert.Equal(2.5f * RoadScene.RoadLength, after.transform.position.z, 3);
			Assert.Equal(1f, Vector3.Dot(after.transform.forward, Vector3.right), 3);
			Assert.Equal(90, second.iCurrentRotateEulerAngle);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		[Fact]
		public void ACornerTriggerTurnsThePlayer()
		{
			BootEmpty();
			// The T piece turns left around its left circle centre; its left turn trigger lies across
			// the road a little after its entry, the right one beside the road.
			GameObject tPiece = RoadScene.Road("Road_T", Enum_RoadShape.TShape);
			RoadNode tNode = tPiece.GetComponent<RoadNode>();
			var centre = new GameObject("LeftYuanXin");
			centre.transform.parent = tPiece.transform;
			centre.transform.localPosition = new Vector3(-RoadScene.RoadLength / 2, 0, 0);
			tNode.transLeftYuanXin = centre.transform;
			var triggers = new GameObject("Triggers");
			triggers.transform.parent = tPiece.transform;
			foreach (Enum_RoadTrigger type in new[] { Enum_RoadTrigger.TrunLeft, Enum_RoadTrigger.TrunRight })
			{
				var t = new GameObject(type.ToString());
				t.transform.parent = triggers.transform;
				t.transform.localPosition = new Vector3(type == Enum_RoadTrigger.TrunLeft ? 0 : 12, 1, 2);
				BoxCollider box = t.AddComponent<BoxCollider>();
				box.isTrigger = true;
				box.size = new Vector3(8, 2, 1);
				RoadTrigger trigger = t.AddComponent<RoadTrigger>();
				trigger.type = type;
				trigger.roadNode = tNode;
			}
			RoadScene.RoadPool(RoadScene.Road("Road_Straight", Enum_RoadShape.Straight), tPiece);
			RoadManager manager = RoadScene.RoadManager("Road_Straight", "Road_T");
			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			w.Write((short)1);
			RoadScene.WriteStraight(w, 0, true, 0, 1);
			ms.Position = 0;
			manager.ParseFromStream(new BinaryReader(ms), Enum_StageJointModel.Fixed, 1.15f);
			manager.UpdateRoadConnect();
			RoadNode corner = manager.scriptStraightManager.GetStraightList()[0].GetLastNode();

			// The player's manager is not started (its model and scene are not here): it only takes
			// the turn. Its body is a box tagged Player that runs along the road into the triggers.
			var playerObject = new GameObject("Player");
			playerObject.SetActive(false);
			PlayerManager player = playerObject.AddComponent<PlayerManager>();
			PlayerManager.ins = player;
			player.playerCurrentRoad = Enum_PlayerCurrentRoad.Middle;
			var body = new GameObject("PlayerBody");
			body.tag = "Player";
			body.transform.position = new Vector3(0, 1, 10);
			body.AddComponent<BoxCollider>();
			Rigidbody rb = body.AddComponent<Rigidbody>();
			rb.useGravity = false;
			rb.velocity = new Vector3(0, 0, 20);

			Assert.True(player.CanRightMove());
			for (int i = 0; i < 600 && player.currentRoadNode == null; i++) PlayerLoop.Step();
			rb.velocity = Vector3.zero;

			Assert.Same(corner, player.currentRoadNode);
			Assert.Equal(Enum_RoadDirection.Left, corner.turnDir);
			// Turning at a T piece, the player cannot change lanes.
			Assert.False(player.CanRightMove());
			Assert.False(player.CanLeftMove());
			object turn = typeof(PlayerManager).GetField("turnData", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(player);
			Assert.Equal(-90f, (float)turn.GetType().GetField("turnAngle").GetValue(turn));
			Assert.Equal(corner.transform.Find("LeftYuanXin").position, (Vector3)turn.GetType().GetField("poCircleCenter").GetValue(turn));
			// One turn fires once: the triggers of the corner are off.
			Assert.False(corner.transform.Find("Triggers/TrunRight").GetComponent<BoxCollider>().enabled);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
