using System.Collections.Generic;
using System.IO;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;

namespace dradevan.Road
{
	/// <summary>
	/// The road of a stage: reads the road part of the stage stream, builds the straights through its
	/// StraightManager (road prefabs come from the Road pool by arrRoadPrefabName), links the pieces,
	/// answers the road triggers the player passes, drops items along the road and pauses or resumes
	/// the delete counters of the pieces behind the player. One per game scene (ins).
	///
	/// The road part of the stage stream (ParentBLL.LoadStageFromStream hands the reader over after
	/// the two win parameters) is the straight block that StraightManager.ParseStream and
	/// StraightGroup.ParseStream read, for both joint models:
	///   int16 number of straight groups, then for each group:
	///     int16  group index (unique; Fixed stages join the groups in the order of this index)
	///     bool   stage start (the group the stage starts on)
	///     bool   loop (the group repeats its pieces ahead of the player without end)
	///     int16  number of pieces, then for each piece:
	///       int16 prefab index: an index into arrRoadPrefabName. The names come from the RoadManager
	///             prefab; when it gives none they are the Enum_RoadPrefabName names at their values
	///             (20 is Road_City_Straight01, 35 Road_Start).
	///       int16 order of the piece in the group (pieces are laid one after another by this order)
	/// A Fixed stage goes on with its item groups (ParentBLL reads their count, ItemGroup each block);
	/// a Random stage ends here and its groups are joined in random order (see ParseFromStream).
	///
	/// Pieces are 55.9 long and have their origin at the middle of their entry edge. The groups are
	/// laid end to end; when the last piece of a group turns (a Left, Right or T piece, see
	/// RoadNode.GetAbleTurnDir), the next group starts at the middle of the piece's side edge, turned
	/// by 90 degrees, as the player's turn around the piece's circle centre ends there.
	/// </summary>
	public class RoadManager : MonoBehaviour
	{
		/// <summary>
		/// The road manager of the running game; GameRootBLL keeps and restores it, GameMainBLL clears it.
		/// </summary>
		public static RoadManager ins;

		/// <summary>
		/// The pool the road pieces are spawned from.
		/// </summary>
		public static string strPoolName = Enum_PoolName.Road.ToString();

		/// <summary>
		/// Builds and holds the straight groups of the road (and the camera path group).
		/// </summary>
		public StraightManager scriptStraightManager;

		/// <summary>
		/// The prefab names of the road pieces; a straight group's prefab indices point into it.
		/// </summary>
		public string[] arrRoadPrefabName;

		/// <summary>
		/// True once the road of the stage is built.
		/// </summary>
		[HideInInspector]
		public bool isInitOver = false;

		/// <summary>
		/// What the road drops when a source (Enum_DropFrom) asks, one entry per source; None drops
		/// nothing. Set on the prefab.
		/// </summary>
		public Enum_ItemID[] arrDropItem = new Enum_ItemID[] { Enum_ItemID.None, Enum_ItemID.None, Enum_ItemID.None };

		/// <summary>
		/// A source drops at most once in each stretch of road this long.
		/// </summary>
		public float fDropDistance = 100f;

		/// <summary>
		/// The version of the stage stream being read; the item groups that follow the road read
		/// their items by it.
		/// </summary>
		[HideInInspector]
		public float fStageVersion;

		/// <summary>
		/// Seconds a road piece the player has left stays before it goes back to the pool.
		/// </summary>
		const float fDeleteDelay = 3f;

		/// <summary>
		/// Half the length of a piece: how far a turn carries the road sideways and forward.
		/// </summary>
		const float fHalfRoadLength = 55.9f / 2f;

		/// <summary>
		/// The pieces waiting for their delete counter.
		/// </summary>
		private List<RoadNode> listDeleteNode = new List<RoadNode>();

		/// <summary>
		/// The stretch of road (distance / fDropDistance) of each source's last drop.
		/// </summary>
		private int[] arrLastDropStretch;

		void Awake()
		{
			ins = this;
			if (scriptStraightManager == null)
			{
				scriptStraightManager = GetComponentInChildren<StraightManager>();
			}
			ResetDropStretch();
		}

		/// <summary>
		/// Reads the road data of the stage stream (after the stage header) for the joint model and
		/// stream version. A Fixed road is joined by UpdateRoadConnect after its item groups; a Random
		/// one is joined here.
		/// </summary>
		public void ParseFromStream(BinaryReader r, Enum_StageJointModel jointModel, float version)
		{
			isInitOver = false;
			fStageVersion = version;
			listDeleteNode.Clear();
			ResetDropStretch();
			if (arrRoadPrefabName == null || arrRoadPrefabName.Length == 0)
			{
				arrRoadPrefabName = GetDefaultPrefabName();
			}

			scriptStraightManager.ParseStream(r, arrRoadPrefabName, strPoolName);

			if (jointModel == Enum_StageJointModel.Random)
			{
				// ParentBLL reads nothing more for a Random stage and joins nothing, so the groups are
				// joined here: the stage start groups first, the loop groups last, the rest between
				// them in random order.
				List<StraightGroup> listStart = new List<StraightGroup>();
				List<StraightGroup> listLoop = new List<StraightGroup>();
				List<StraightGroup> listOther = new List<StraightGroup>();
				foreach (StraightGroup group in GetSortedStraightList())
				{
					if (group.isStageStart)
					{
						listStart.Add(group);
					}
					else if (group.isLoop)
					{
						listLoop.Add(group);
					}
					else
					{
						listOther.Add(group);
					}
				}
				while (listOther.Count > 0)
				{
					int i = ConstTools.RandomExceptMax(0, listOther.Count);
					listStart.Add(listOther[i]);
					listOther.RemoveAt(i);
				}
				listStart.AddRange(listLoop);
				ConnectGroups(listStart);
				isInitOver = true;
			}
			Print.coutForce("RoadManager.ParseFromStream() " + scriptStraightManager.tableStraightGroup.Count + " straight groups, " + jointModel, Enum_Cout_Type.Info, Enum_Author.BJ);
		}

		/// <summary>
		/// Links the road pieces after all straights and item groups are placed.
		/// </summary>
		public void UpdateRoadConnect()
		{
			ConnectGroups(GetSortedStraightList());
		}

		/// <summary>
		/// Sets up the start of the stage (its first group) for the view model, once the road and its
		/// item groups are placed: the road is then built.
		/// </summary>
		public void InitStartDiWuGroup(Enum_ViewModel model)
		{
			// The bonus world is loaded while the player runs, so the player is put on the first
			// piece of its start group at once; in the main view the player is loaded after the stage
			// and reaches its piece through the piece's triggers.
			if (model == Enum_ViewModel.HuanJing && PlayerManager.ins != null)
			{
				List<StraightGroup> list = GetSortedStraightList();
				StraightGroup groupStart = list.Find(g => g.isStageStart);
				if (groupStart == null && list.Count > 0)
				{
					groupStart = list[0];
				}
				if (groupStart != null)
				{
					PlayerManager.ins.currentRoadNode = groupStart.GetFirstNode();
				}
			}
			isInitOver = true;
		}

		/// <summary>
		/// The player entered a road trigger of the road node.
		/// </summary>
		public void OnTriggerEnterEvent(Enum_RoadTrigger type, RoadNode roadNode)
		{
			PlayerManager player = PlayerManager.ins;
			if (player == null || roadNode == null)
			{
				return;
			}
			switch (type)
			{
				case Enum_RoadTrigger.Straight:
				case Enum_RoadTrigger.Ground:
					player.currentRoadNode = roadNode;
					break;
				case Enum_RoadTrigger.TrunLeft:
				case Enum_RoadTrigger.TrunRight:
					// RoadTrigger has set the node's circle centre for this side; the player turns
					// around it by a quarter, to the left with a negative angle.
					player.currentRoadNode = roadNode;
					if (type == Enum_RoadTrigger.TrunLeft)
					{
						roadNode.turnDir = Enum_RoadDirection.Left;
						player.Turn(-90f);
					}
					else
					{
						roadNode.turnDir = Enum_RoadDirection.Right;
						player.Turn(90f);
					}
					break;
				case Enum_RoadTrigger.TurnOver:
					player.TurnOver();
					break;
				case Enum_RoadTrigger.Water:
					// While the solid ground is shown over the water (charge running) nobody falls in.
					if (roadNode.objGroundWuDi != null && roadNode.objGroundWuDi.activeSelf)
					{
						return;
					}
					player.FallIntoWater();
					break;
			}
		}

		/// <summary>
		/// The player left a road trigger of the road node.
		/// </summary>
		public void OnTriggerExitEvent(Enum_RoadTrigger type, RoadNode roadNode)
		{
			if (roadNode == null)
			{
				return;
			}
			switch (type)
			{
				case Enum_RoadTrigger.Straight:
				case Enum_RoadTrigger.Ground:
				case Enum_RoadTrigger.TurnOver:
					// The piece is behind the player: it goes back to the pool after its counter.
					if (roadNode.PrepareDele(fDeleteDelay, null) != -1)
					{
						listDeleteNode.Add(roadNode);
					}
					break;
			}
		}

		/// <summary>
		/// The item to drop at that distance for that source (an obstacle, say); None for no drop.
		/// </summary>
		public Enum_ItemID OnRoadDrop(float distance, Enum_DropFrom from)
		{
			int iFrom = (int)from;
			if (arrDropItem == null || iFrom < 0 || iFrom >= arrDropItem.Length || arrDropItem[iFrom] == Enum_ItemID.None || fDropDistance <= 0f)
			{
				return Enum_ItemID.None;
			}
			int iStretch = Mathf.FloorToInt(distance / fDropDistance);
			if (iStretch <= arrLastDropStretch[iFrom])
			{
				return Enum_ItemID.None;
			}
			arrLastDropStretch[iFrom] = iStretch;
			return arrDropItem[iFrom];
		}

		/// <summary>
		/// A boss of the endless mode was killed.
		/// </summary>
		public void EndlessModelKillBoss()
		{
			// The road after the boss starts afresh: every source may drop again in the stretch the
			// player is in.
			ResetDropStretch();
			Print.coutForce("RoadManager.EndlessModelKillBoss() the road goes on after the boss", Enum_Cout_Type.Info, Enum_Author.BJ);
		}

		/// <summary>
		/// Pauses the counters after which passed road pieces are deleted (while the player is dead).
		/// </summary>
		public void PauseAllDeleteCounter()
		{
			RemoveDeletedNode();
			for (int i = 0; i < listDeleteNode.Count; i++)
			{
				TimeCounter.PauseTimeData(listDeleteNode[i].iCounterKey);
			}
		}

		/// <summary>
		/// Resumes the counters PauseAllDeleteCounter paused.
		/// </summary>
		public void ResumeAllDeleteCounter()
		{
			RemoveDeletedNode();
			for (int i = 0; i < listDeleteNode.Count; i++)
			{
				TimeCounter.ResumeTimeData(listDeleteNode[i].iCounterKey);
			}
		}

		/// <summary>
		/// Drops the pieces that went back to the pool (Reset clears their delete type).
		/// </summary>
		void RemoveDeletedNode()
		{
			listDeleteNode.RemoveAll(n => n == null || n.roadDeleteType != Enum_RoadDeleteType.PrepareDele);
		}

		void ResetDropStretch()
		{
			arrLastDropStretch = new int[(int)Enum_DropFrom.Length];
			for (int i = 0; i < arrLastDropStretch.Length; i++)
			{
				arrLastDropStretch[i] = int.MinValue;
			}
		}

		/// <summary>
		/// The stage's straight groups (not the camera path group) in the order of their index.
		/// </summary>
		List<StraightGroup> GetSortedStraightList()
		{
			List<StraightGroup> list = scriptStraightManager.GetStraightList();
			list.Sort((a, b) => a.iStraightGroupIndex.CompareTo(b.iStraightGroupIndex));
			return list;
		}

		/// <summary>
		/// Lays the groups end to end from the straight manager's origin, links the last piece of each
		/// group to the first of the next and moves the bound item groups along.
		/// </summary>
		void ConnectGroups(List<StraightGroup> list)
		{
			Vector3 pos = Vector3.zero;
			Quaternion rot = Quaternion.identity;
			int iAngle = 0;
			RoadNode nodeLast = null;
			for (int i = 0; i < list.Count; i++)
			{
				StraightGroup group = list[i];
				group.transform.localPosition = pos;
				group.transform.localRotation = rot;
				group.iCurrentRotateEulerAngle = iAngle;
				RoadNode[] nodes = group.GetComponentsInChildren<RoadNode>();
				for (int j = 0; j < nodes.Length; j++)
				{
					nodes[j].iCurrentRotateEulerAngle = iAngle;
				}
				group.UpdateBoundDiWuGroupPosition();

				RoadNode nodeFirst = group.GetFirstNode();
				if (nodeLast != null && nodeFirst != null)
				{
					nodeLast.next = nodeFirst;
					nodeFirst.previous = nodeLast;
				}
				RoadNode nodeEnd = group.GetLastNode();
				if (nodeEnd == null)
				{
					continue;
				}
				nodeLast = nodeEnd;

				// Where the next group starts, in the group's own space: the far edge of a straight
				// piece, or the side edge of a turning one.
				Vector3 posExit = nodeEnd.transform.localPosition;
				int iTurn = 0;
				byte bTurnDir = nodeEnd.GetAbleTurnDir();
				if ((bTurnDir & (byte)Enum_RoadDirection.Left) != 0)
				{
					iTurn = -90;
					posExit += new Vector3(-fHalfRoadLength, 0, fHalfRoadLength);
				}
				else if ((bTurnDir & (byte)Enum_RoadDirection.Right) != 0)
				{
					iTurn = 90;
					posExit += new Vector3(fHalfRoadLength, 0, fHalfRoadLength);
				}
				else
				{
					posExit += Vector3.forward * 55.9f;
				}
				pos += rot * posExit;
				rot = rot * Quaternion.Euler(0, iTurn, 0);
				iAngle = (iAngle + iTurn + 360) % 360;
			}
		}

		/// <summary>
		/// Enum_RoadPrefabName names at their values; the numbers between them stay empty.
		/// </summary>
		static string[] GetDefaultPrefabName()
		{
			Enum_RoadPrefabName[] values = (Enum_RoadPrefabName[])System.Enum.GetValues(typeof(Enum_RoadPrefabName));
			int iMax = 0;
			for (int i = 0; i < values.Length; i++)
			{
				iMax = Mathf.Max(iMax, (int)values[i]);
			}
			string[] names = new string[iMax + 1];
			for (int i = 0; i < values.Length; i++)
			{
				if ((int)values[i] >= 0)
				{
					names[(int)values[i]] = values[i].ToString();
				}
			}
			return names;
		}
	}
}
