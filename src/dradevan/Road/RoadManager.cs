// skeleton: members from the callers; behaviour to be written
using System.IO;
using UnityEngine;
using dradevan.Item;

namespace dradevan.Road
{
	/// <summary>
	/// The road of a stage: reads the road part of the stage stream, builds the straights through its
	/// StraightManager (road prefabs come from the Road pool by arrRoadPrefabName), links the pieces,
	/// answers the road triggers the player passes, drops items along the road and pauses or resumes
	/// the delete counters of the pieces behind the player. One per game scene (ins).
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

		void Awake()
		{
			ins = this;
		}

		/// <summary>
		/// Reads the road data of the stage stream (after the stage header) for the joint model and
		/// stream version.
		/// </summary>
		public void ParseFromStream(BinaryReader r, Enum_StageJointModel jointModel, float version)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Links the road pieces after all straights and item groups are placed.
		/// </summary>
		public void UpdateRoadConnect()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Sets up the first scenery (DiWu) group of the stage for the view model.
		/// </summary>
		public void InitStartDiWuGroup(Enum_ViewModel model)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// The player entered a road trigger of the road node.
		/// </summary>
		public void OnTriggerEnterEvent(Enum_RoadTrigger type, RoadNode roadNode)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// The player left a road trigger of the road node.
		/// </summary>
		public void OnTriggerExitEvent(Enum_RoadTrigger type, RoadNode roadNode)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// The item to drop at that distance for that source (an obstacle, say); None for no drop.
		/// </summary>
		public Enum_ItemID OnRoadDrop(float distance, Enum_DropFrom from)
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// A boss of the endless mode was killed.
		/// </summary>
		public void EndlessModelKillBoss()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Pauses the counters after which passed road pieces are deleted (while the player is dead).
		/// </summary>
		public void PauseAllDeleteCounter()
		{
			throw new System.NotImplementedException("skeleton");
		}

		/// <summary>
		/// Resumes the counters PauseAllDeleteCounter paused.
		/// </summary>
		public void ResumeAllDeleteCounter()
		{
			throw new System.NotImplementedException("skeleton");
		}
	}
}
