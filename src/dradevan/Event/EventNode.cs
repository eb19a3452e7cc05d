using UnityEngine;
using dradevan.Tools;

namespace dradevan.Event
{
	/// <summary>
	/// One event of a stage (the runtime form of EventNodeData): items refer to it by iIndex; when its
	/// conditions hold, ItemEvent runs its actions on the item's object, which may add to a count.
	/// An event that does not repeat runs once per run; Reset (through ItemGroupData.Reset when a game
	/// starts) lets it run again.
	///
	/// Parameters are text; the numbers they hold are read as whole numbers (empty gives the default
	/// named below):
	///   QingJiaState / ZhongJiaState   the player runs without / with armour (no parameter)
	///   TriggerCollider  p1 collider index the player has passed (PlayerCount.IsContainsColliderIndex)
	///   EatItem          p1 item id, p2 how many eaten at least (1)
	///   FinishAction     p1 Enum_PlayerAction, p2 how many times at least (1)
	///   KillEnemy        p1 enemy type, p2 how many killed at least (1)
	///   TotalKillEnemyNum p1 how many enemies killed at least
	///   RunDistance      p1 metres run at least
	///   ReviveTime       p1 revives in this stage at least
	/// Actions: AddItemNum / SubItemNum add / take p1 (1) to / from the count; ShowObject / HideObject
	/// show / hide the item's object, or its child at the path p1.
	/// </summary>
	public class EventNode
	{
		/// <summary>
		/// The index items use to refer to this event.
		/// </summary>
		public int iIndex;

		private EventNodeData data;

		/// <summary>
		/// A non-repeating event that has run in this run.
		/// </summary>
		private bool isDone = false;

		public EventNode(EventNodeData data)
		{
			this.data = data;
			this.iIndex = data.iIndex;
		}

		/// <summary>
		/// Clears what a run changed: the event may run again.
		/// </summary>
		public void Reset()
		{
			isDone = false;
		}

		/// <summary>
		/// True when every condition of the event holds now.
		/// </summary>
		public bool CheckCondition()
		{
			if (isDone)
			{
				return false;
			}
			if (data.listCondition == null)
			{
				return true;
			}
			for (int i = 0; i < data.listCondition.Count; i++)
			{
				if (!CheckCondition(data.listCondition[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Runs the actions of the event on the item's object; num is the count the actions change.
		/// </summary>
		public void DoAction(ref int num, GameObject obj)
		{
			if (data.listAction != null)
			{
				for (int i = 0; i < data.listAction.Count; i++)
				{
					ActionNodeData action = data.listAction[i];
					switch (action.actionType)
					{
						case Enum_ActionType.AddItemNum:
							num += GetInt(action.strParam1, 1);
							break;
						case Enum_ActionType.SubItemNum:
							num -= GetInt(action.strParam1, 1);
							break;
						case Enum_ActionType.ShowObject:
						case Enum_ActionType.HideObject:
							GameObject target = GetTarget(obj, action.strParam1);
							if (target != null)
							{
								target.SetActive(action.actionType == Enum_ActionType.ShowObject);
							}
							break;
					}
				}
			}
			if (!data.isRepeat)
			{
				isDone = true;
			}
		}

		bool CheckCondition(ConditionNodeData condition)
		{
			PlayerManager player = PlayerManager.ins;
			switch (condition.conditionType)
			{
				case Enum_ConditionType.None:
					return true;
				case Enum_ConditionType.QingJiaState:
					return player != null && !player.armor;
				case Enum_ConditionType.ZhongJiaState:
					return player != null && player.armor;
				case Enum_ConditionType.ReviveTime:
					return GodBLL.iRevive_InStage >= GetInt(condition.strParam1, 0);
				case Enum_ConditionType.RunDistance:
					return player != null && player.attrSumStraightDis >= GetInt(condition.strParam1, 0);
			}
			// The rest are counted by the player.
			if (player == null || player.playerCount == null)
			{
				return false;
			}
			PlayerCount count = player.playerCount;
			switch (condition.conditionType)
			{
				case Enum_ConditionType.TriggerCollider:
					return count.IsContainsColliderIndex(GetInt(condition.strParam1, 0));
				case Enum_ConditionType.EatItem:
					return count.GetItemNum(GetInt(condition.strParam1, 0)) >= GetInt(condition.strParam2, 1);
				case Enum_ConditionType.FinishAction:
					return count.GetPlayerActionTime((Enum_PlayerAction)GetInt(condition.strParam1, 0)) >= GetInt(condition.strParam2, 1);
				case Enum_ConditionType.KillEnemy:
					return count.GetKillEnemyNum(GetInt(condition.strParam1, 0)) >= GetInt(condition.strParam2, 1);
				case Enum_ConditionType.TotalKillEnemyNum:
					return count.GetTotalKillEnemyNum() >= GetInt(condition.strParam1, 0);
			}
			return false;
		}

		GameObject GetTarget(GameObject obj, string path)
		{
			if (obj == null || string.IsNullOrEmpty(path))
			{
				return obj;
			}
			Transform child = obj.transform.FindChild(path);
			if (child == null)
			{
				Print.coutForce("EventNode.DoAction() event " + iIndex + ": " + obj.name + " has no child " + path, Enum_Cout_Type.Warning, Enum_Author.BJ);
				return null;
			}
			return child.gameObject;
		}

		static int GetInt(string text, int defaultValue)
		{
			int value;
			if (string.IsNullOrEmpty(text) || !int.TryParse(text, out value))
			{
				return defaultValue;
			}
			return value;
		}
	}
}
