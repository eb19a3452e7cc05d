/*
 * Counts player events during a run and passes each one to every CollectData in listUpdate: this
 * object's own data plus each mission condition's data. After updating counts, most methods ask
 * GodBLL.missionData to check missions and then fire OnAddTime or OnAddTime_KillEnemy with a type
 * code (0 action, 1 item, 2 kill, 3 death, 4 revive, 5 skill, 6 item trigger). Getters read only
 * this object's own data, so they report this player's counts alone.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using dradevan;
using dradevan.Item;
using dradevan.Tools;
using dradevan.framework;

public class PlayerCount : MonoBehaviour
{
    /// <summary>
    /// This object's own counters, added to listUpdate in Awake and removed again in OnDestroy.
    /// </summary>
    public CollectData data;
    //为了做监听框，怕列表里有CollectData类型的参数
    public List<CollectData> listUpdate;

    public delegate void AddTime(int type, object changeTypeEnum);
    public AddTime OnAddTime;


    public delegate void AddTime_KillEnemy(int type, object changeTypeEnum, bool isKillBySkill);
    public AddTime_KillEnemy OnAddTime_KillEnemy;


    /// <summary>
    /// Distinct collider indices recorded through AddColliderIndex; duplicates are not stored.
    /// </summary>
    public List<int> listColliderIndex = new List<int>();


    void Awake()
    {
        if (ConstValue.isEndless)
        {
            listUpdate = new List<CollectData>();
        }
        else
        {
            // This is the mission data's own list object, so adding and removing data here changes
            // what the mission side sees.
            listUpdate = GodBLL.missionData.listUpdate;
        }
        
        data = new CollectData();
        //一定要在这，awake，不能在start
        listUpdate.Add(data);

        AddCollectData_Evbelio();
    }

	void Start ()
	{

	}

    void OnDestroy()
    {
        listUpdate.Remove(data);
    }

    void AddCollectData_Evbelio()
    {
        // With isNSNS set, no mission condition data is added and only the list's existing entries
        // are updated.
        if (GodBLL.instance.isNSNS)
        {
            return;
        }
        //玩家行为
        MissionCondition[] listCondition = Manager_BLL.instance.model.attrCurrentMission;
        if (listCondition == null)
        {
            Print.coutForce("PlayerCount:AddCollectData_Evbelio() missionData error", Enum_Cout_Type.Error, Enum_Author.BJ);
            return;
        }

        for (int j = 0; j < listCondition.Length; j++)
        {
            // The Contains check keeps a condition's data from being added twice, so each event
            // counts once for it.
            if (!listUpdate.Contains(listCondition[j].dataMission))
            {
                listUpdate.Add(listCondition[j].dataMission);
            }
        }
    }

    public void AddPlayerActionTime(Enum_PlayerAction actionType)
    {
        // The count is read into i once before the loop, so entries added during the calls are not
        // visited in this pass.
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddPlayerActionTime(actionType);
        }
        GodBLL.missionData.CheckMission_Evbelio();

        if (OnAddTime != null)
        {
            OnAddTime(0, (int)actionType);
        }
    }

    public int GetPlayerActionTime(Enum_PlayerAction actionType)
    {
        return data.GetPlayerActionTime(actionType);
    }

    public void AddItemNum(int id)
    {
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddItemNum(id);
        }
        GodBLL.missionData.CheckMission_Evbelio();

        if (OnAddTime != null)
        {
            OnAddTime(1, id);
        }
    }

    public void AddItemNum(int id, int num)
    {
        // Unlike AddItemNum(id), this overload neither checks missions nor fires OnAddTime.
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddItemNum(id, num);
        }
    }

    public int GetItemNum(int id)
    {
        return data.GetItemNum(id);
    }

    public void KillEnemy(ItemNode node, bool isKillBySkill = false)
    {
        // Picks either the enum enemy type or the configured numeric enemy ID as the kill key,
        // depending on the node data.
        if (node.dataNew.isUseEnumEnemyID)
        {
            KillEnemy((int)node.enemyType, isKillBySkill);
        } 
        else
        {
            KillEnemy(node.dataNew.iEnemyID, isKillBySkill);
        }
    }

    void KillEnemy(int type, bool isKillBySkill = false)
    {
        // A type of -1 is skipped entirely: no counts, no mission check and no callback.
        if (type != -1)
        {
            for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
            {
                listUpdate[listIndex].KillEnemy(type);
            }
            GodBLL.missionData.CheckMission_Evbelio();

            if (OnAddTime_KillEnemy != null)
            {
                OnAddTime_KillEnemy(2, type, isKillBySkill);
            }
        }
    }

    public int GetKillEnemyNum(int type)
    {
        return data.GetKillEnemyNum(type);
    }

    public int GetTotalKillEnemyNum()
    {
        return data.GetTotalKillEnemyNum();
    }

    public void AddColliderIndex(int index)
    {
        if (!listColliderIndex.Contains(index))
        {
            listColliderIndex.Add(index);
        }
    }

    public bool IsContainsColliderIndex(int index)
    {
        return listColliderIndex.Contains(index);
    }


    //---------------------------------------------//
    public int attrPlayerRevive
    {
        // Reads only this object's data, not the other entries in listUpdate.
        get { return data.GetOtherCount(CollectData.Enum_CountType.PlayerRevive); }
    }

    public void PlayerDead()
    {
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddOtherCount(CollectData.Enum_CountType.PlayerDead, 1);
        }
        // With isNSNS set, the achievement check for player actions runs along with CheckMission;
        // otherwise only CheckMission_Evbelio runs.
        if (GodBLL.instance.isNSNS)
        {
            GodBLL.missionData.CheckChengJiu(MissionData.Enum_ChengJiuCheckType.PlayerAction);
            GodBLL.missionData.CheckMission();
        }
        else
        {
            GodBLL.missionData.CheckMission_Evbelio();
        }

        if (OnAddTime != null)
        {
            OnAddTime(3, 1);
        }
    }

    public void PlayerRevive()
    {
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddOtherCount(CollectData.Enum_CountType.PlayerRevive, 1);
        }
        
        if (GodBLL.instance.isNSNS)
        {
            GodBLL.missionData.CheckChengJiu(MissionData.Enum_ChengJiuCheckType.PlayerAction);
            GodBLL.missionData.CheckMission();
        }
        else
        {
            GodBLL.missionData.CheckMission_Evbelio();
        }

        if (OnAddTime != null)
        {
            OnAddTime(4, 1);
        }
    }


    public void PlayerUseSkill()
    {
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddOtherCount(CollectData.Enum_CountType.PlayerUseSkill, 1);
        }

        if (GodBLL.instance.isNSNS)
        {
            GodBLL.missionData.CheckChengJiu(MissionData.Enum_ChengJiuCheckType.PlayerAction);
            GodBLL.missionData.CheckMission();
        }
        else
        {
            GodBLL.missionData.CheckMission_Evbelio();
        }

        if (OnAddTime != null)
        {
            OnAddTime(5, 1);
        }
    }

 


    /// <summary>
    /// Uses the OtherCount achievement check and fires no OnAddTime callback; delta defaults to 1.
    /// </summary>
    public void AddOtherCount(CollectData.Enum_CountType type, int delta = 1)
    {
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].AddOtherCount(type, delta);
        }

        if (GodBLL.instance.isNSNS)
        {
            GodBLL.missionData.CheckChengJiu(MissionData.Enum_ChengJiuCheckType.OtherCount);
            GodBLL.missionData.CheckMission();
        }
        else
        {
            GodBLL.missionData.CheckMission_Evbelio();
        }
    }


    public void ItemTrigger_AddTime(int iTriggerCountType)
    {
        for (int i = listUpdate.Count, listIndex = 0; listIndex < i; listIndex++)
        {
            listUpdate[listIndex].ItemTrigger_AddTime(iTriggerCountType);
        }
        GodBLL.missionData.CheckMission_Evbelio();

        if (OnAddTime != null)
        {
            OnAddTime(6, iTriggerCountType);
        }
    }

    public int ItemTrigger_GetTime(int iTriggerCountType)
    {
        return data.ItemTrigger_GetTime(iTriggerCountType);
    }
}
