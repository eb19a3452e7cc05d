using System;
using System.IO;
using PathologicalGames;
using UnityEngine;
using dradevan.Event;
using dradevan.Item;
using dradevan.Road;
using Xunit;

namespace Game.Tests
{
	public class ItemTests : PlayerTest
	{
		static GameObject ItemPrefab(string name)
		{
			GameObject go = RoadScene.Prefab(name);
			ItemNode node = go.AddComponent<ItemNode>();
			node.strPrefabName = name;
			node.listEventParam = new System.Collections.Generic.List<int>();
			return go;
		}

		static ItemManager MakeItemManager()
		{
			return new GameObject("ItemManager").AddComponent<ItemManager>();
		}

		[Fact]
		public void CreateSingleItemPlacesAnItemFromTheItemPool()
		{
			BootEmpty();
			SpawnPool pool = RoadScene.Pool("Item", ItemPrefab("Car"));
			ItemManager manager = MakeItemManager();

			ItemNode car = ItemManager.CreateSingleItem("Car");

			Assert.NotNull(car);
			Assert.True(pool.IsSpawned(car.transform));
			Assert.Same(manager.transform, car.transform.parent);
			Assert.True(car.gameObject.activeInHierarchy);
			Assert.Equal(Enum_DeleteState.None, car.enumDeleteState);

			// Finished, it goes back to the pool at the end of the frame and is the next car made.
			ItemManager.AddNode2Buff(car, true, false);
			PlayerLoop.Step();
			Assert.False(pool.IsSpawned(car.transform));
			Assert.Same(car, ItemManager.CreateSingleItem("Car"));
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}

		static void WriteSingle(BinaryWriter w, short id, string prefab, Vector3 pos, params short[] events)
		{
			w.Write(false);            // not a child
			w.Write(id);
			w.Write(prefab);
			w.Write(false);            // does not move
			w.Write(0f);               // speed
			w.Write((byte)0);          // move direction
			w.Write(-1f);              // move distance
			w.Write(90f);              // move trigger distance
			w.Write(pos.x); w.Write(pos.y); w.Write(pos.z);
			w.Write(0f); w.Write(0f); w.Write(0f); w.Write(1f);
			w.Write((byte)0);          // no gesture
			w.Write(false);            // no trigger effect
			w.Write(false);            // not hidden at start
			w.Write((sbyte)events.Length);
			foreach (short e in events) w.Write(e);
		}

		static void WriteChild(BinaryWriter w, short group, Vector3 pos)
		{
			w.Write(true);             // a child
			w.Write(false);            // not an enemy
			w.Write(group);
			w.Write(pos.x); w.Write(pos.y); w.Write(pos.z);
			w.Write(0f); w.Write(0f); w.Write(0f); w.Write(1f);
		}

		[Fact]
		public void AnItemGroupPlacesItsItemsOnItsStraight()
		{
			BootEmpty();
			RoadScene.RoadPool(RoadScene.Road("Road_Straight", Enum_RoadShape.Straight));
			GameObject groupPrefab = RoadScene.Prefab("ItemGroup");
			groupPrefab.AddComponent<ItemGroup>();
			RoadScene.Pool("Item", groupPrefab, ItemPrefab("Box"), ItemPrefab("Item_Money"));
			ItemManager items = MakeItemManager();
			RoadManager road = RoadScene.RoadManager("Road_Straight");

			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			w.Write((short)2);
			RoadScene.WriteStraight(w, 0, true, 0, 0);
			RoadScene.WriteStraight(w, 1, false, 0);
			// One item group on straight 1: an event that hides the item it runs on, once; a box that
			// runs it, a second box that finds it spent, a coin with a child coin.
			w.Write((short)1);
			w.Write((short)1);
			w.Write("test-group-" + Guid.NewGuid().ToString("N"));
			var data = new MemoryStream();
			var d = new BinaryWriter(data);
			d.Write((short)1);
			d.Write((short)7);
			d.Write(false);
			d.Write((byte)0);
			d.Write((byte)1);
			d.Write((byte)Enum_ActionType.HideObject); d.Write(""); d.Write("");
			d.Write((short)4);
			WriteSingle(d, 1, "Box", new Vector3(0, 0, 10), 7);
			WriteSingle(d, 2, "Box", new Vector3(2.55f, 0, 20), 7);
			WriteSingle(d, 3, "Item_Money", new Vector3(-2.55f, 1, 30));
			WriteChild(d, 3, new Vector3(-2.55f, 1, 32));
			w.Write((int)data.Length);
			w.Write(data.ToArray());
			ms.Position = 0;
			var r = new BinaryReader(ms);

			// As ParentBLL reads a Fixed stage: the road, the item groups, then the joins.
			road.ParseFromStream(r, Enum_StageJointModel.Fixed, 1.15f);
			var straights = road.scriptStraightManager.GetStraightList();
			int count = r.ReadInt16();
			for (int i = 0; i < count; i++)
			{
				ItemManager.GetItem("ItemGroup", items.transform).GetComponent<ItemGroup>().ParseStream(r, straights);
			}
			road.UpdateRoadConnect();

			Assert.Equal(ms.Length, ms.Position);
			StraightGroup straight = straights.Find(s => s.iStraightGroupIndex == 1);
			ItemGroup group = straight.scriptBoundItemGroup;
			Assert.NotNull(group);
			ItemNode[] nodes = group.GetComponentsInChildren<ItemNode>(true);
			Assert.Equal(4, nodes.Length);
			// The straight begins after the two pieces of straight 0; the items keep their places on it.
			Assert.Equal(2 * RoadScene.RoadLength + 10, nodes[0].transform.position.z, 3);
			Assert.Equal(Enum_ItemRoad.Right, nodes[1].GetRoad());
			Assert.Equal(2 * RoadScene.RoadLength + 32, nodes[3].transform.position.z, 3);
			Assert.Equal("Item_Money", nodes[3].strPrefabName);
			Assert.Equal(3, nodes[3].iGroup);
			Assert.False(nodes[0].gameObject.activeSelf);
			Assert.True(nodes[1].gameObject.activeSelf);
			Assert.Equal(0, PlayerLoop.exceptionCount);
		}
	}
}
