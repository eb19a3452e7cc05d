/*
 * Handles trigger colliders on a road segment and forwards enter and exit events to RoadManager
 * with the trigger's type and RoadNode. Turn triggers also set the node's curve centre and switch
 * off the colliders of their sibling triggers. A Border exit switches those colliders back on.
 * Each trigger reports at most one exit per spawn, and OnDespawned clears that state.
 */
using UnityEngine;
using dradevan.Item;
using System;

namespace dradevan.Road
{
    /// <summary>
    /// 触发器
    /// </summary>
    public class RoadTrigger : MonoBehaviour
    {
        public Enum_RoadTrigger type;
        public RoadNode roadNode;
        private bool isExit;
        void Awake()
        {

        }
        void OnDespawned()
        {
            isExit = false;
        }
        void Start()
        {
        }
        public void OnTriggerEnter(Collider colliderObj)
        {
            // The player tag passes for every type. PlayerDead passes only for Water triggers, and
            // any other tag is ignored.
            if (!colliderObj.tag.Equals("Player"))
            {
                if (!colliderObj.tag.Equals("PlayerDead") || type != Enum_RoadTrigger.Water)
                    return;
            }
            switch (type)
            {
                case Enum_RoadTrigger.TrunLeft:
                case Enum_RoadTrigger.TrunRight:
                    roadNode.SetYuanXin(this.type);
                    // Switching off every collider under this trigger's parent, this one included,
                    // keeps the turn group from firing again. The parent is stored so a Border
                    // exit can switch them back on.
                    TurnColliderEvent(false, this.transform.parent);
                    roadNode.transTrunTriggerParent = this.transform.parent;
                    break;
                case Enum_RoadTrigger.CloseInput:
                case Enum_RoadTrigger.OpenInput:
                    // CloseInput and OpenInput triggers return here without notifying RoadManager.
                    return;
            }
            RoadManager.ins.OnTriggerEnterEvent(type,roadNode);
        }
        public void OnTriggerExit(Collider colliderObj)
        {
            if (!colliderObj.tag.Equals("Player"))
                return;
            switch (type)
            {
                case Enum_RoadTrigger.Border:
                    if (roadNode && roadNode.transTrunTriggerParent)
                    {
                        TurnColliderEvent(true, roadNode.transTrunTriggerParent);
                    }
                    break;
                default:
                    break;
            }

            // isExit is set only after the lock check. An exit ignored while isLockAllTrigger is
            // true does not use up the single exit report.
            if (this.isExit)
                return;
            if (GameMainBLL.instance.isLockAllTrigger)
                return;
            RoadManager.ins.OnTriggerExitEvent(type, roadNode);

            this.isExit = true;
        }
        void TurnColliderEvent(bool enabled,Transform parent)
        {
            for (int i = 0; i < parent.childCount;i++ )
            {
                // Each child of the parent must have a collider for this loop to switch it.
                parent.GetChild(i).collider.enabled = enabled;
            }

        }
    }
}
