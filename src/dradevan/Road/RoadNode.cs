/*
 * Represents one road segment in a chain linked through previous, next and next2. It carries the
 * segment's shape, turn options, ground visuals and pooled lifetime. Awake turns the shape into a
 * turn-direction byte that GetAbleTurnDir returns. RoadTrigger children choose the curve centre
 * through SetYuanXin and record the turn-trigger parent. ShowHideWuDiGround swaps the normal
 * ground pieces for objGroundWuDi. PrepareDele schedules a single timed return to the "Road" pool,
 * and the despawn hook calls Reset so the node is clean when reused.
 */
using UnityEngine;
using dradevan.Item;
using System.Collections.Generic;

namespace dradevan.Road
{
    /// <summary>
    /// 一个路(节点)
    /// </summary>
    public class RoadNode:MonoBehaviour
    {
        /// <summary>
        /// 此段路的形状（直路、弯路、丁字路）
        /// </summary>
        public Enum_RoadShape roadShape;
        /// <summary>
        /// 路环境
        /// </summary>
        public Enum_RoadEnvironment roadEnvironment;
        /// <summary>
        /// 此路在4个方向可转的方向
        /// </summary>
        private byte bRoadAbleTurnDirection;
        /// <summary>
        /// 此路被删除的方式
        /// </summary>
        [HideInInspector]
        public Enum_RoadDeleteType roadDeleteType;
        /// <summary>
        /// 此道所有路段的前缀名
        /// </summary>
        public string strPrefabPath;
        /// <summary>
        /// 玩家复活的位置（1，2，3）
        /// </summary>
        public Enum_PlayerCurrentRoad enumPlayerRevive = Enum_PlayerCurrentRoad.Middle;
        /// <summary>
        /// 此段路当前旋转的欧拉值
        /// </summary>
        public int iCurrentRotateEulerAngle;
        /// <summary>
        /// 转弯触发器的父节点
        /// </summary>
        [HideInInspector]
        public Transform transTrunTriggerParent;
        public GameObject objPlayerPositionAdjust;
        public static int iIndex = 1;
        public List<GameObject> listGroundBase = new List<GameObject>();
        [HideInInspector]
        /// <summary>
        /// 此段路已经转向的方向(直路、左转弯、右转弯)
        /// </summary>
        public Enum_RoadDirection turnDir = Enum_RoadDirection.None;
        /// <summary>
        /// 当前节点（包括前后节点）是否有需要强制直行的格子
        /// 1表示需要
        /// </summary>
        [HideInInspector]
        public int iNeedFollowStraight = 0;
        /// <summary>
        /// 此段路与一个道具组绑定（直行不绑定）
        /// </summary>
        private ItemGroupNode boundItemGroupNode;
        public UnityEngine.Transform transLeftYuanXin;
        public UnityEngine.Transform transRightYuanXin;
        private UnityEngine.Transform transCurrentYuanXin;
        public Transform transGround;
        public RoadNode next;
        public RoadNode previous;
        public RoadNode next2;
        [HideInInspector]
        public int iCounterKey = 0;
        /// <summary>
        /// 与绑定的道具组绑定
        /// </summary>
        public ItemGroupNode boundItemGroup
        {
            get
            {
                return boundItemGroupNode;
            }
            set
            {
                boundItemGroupNode = value;
                if (boundItemGroupNode)
                {
                    // Each non-null assignment subtracts 56 from the group's
                    // iConnectStraightRelease and adds 1 to iConnectRoadNum. Assigning the same
                    // group twice therefore counts it twice, and assigning null changes no
                    // counter.
                    boundItemGroupNode.iConnectStraightRelease -= 56;
                    boundItemGroupNode.iConnectRoadNum += 1;
                }
            }
        }
        private Transform transParentAfterDele;
        private bool isDestroy = false;
        public Transform transFenSi1;
        public Transform transFenSi2;

        /// <summary>
        /// 初始化
        /// </summary>
        void Awake()
        {
            // Straight, Hole and Incomplete map to 1, Left and TShape to 4, and Right to 8. A
            // shape not listed here keeps 0.
            switch (roadShape)
            {
                case Enum_RoadShape.Straight:
                    bRoadAbleTurnDirection = 1;
                    break;
                case Enum_RoadShape.Left:
                    bRoadAbleTurnDirection = 4;
                    break;
                case Enum_RoadShape.Right:
                    bRoadAbleTurnDirection = 8;
                    break;
                case Enum_RoadShape.TShape:
                    
                    bRoadAbleTurnDirection = 4;
                    break;
                case Enum_RoadShape.Hole:

                    bRoadAbleTurnDirection = 1;
                    break;
                case Enum_RoadShape.Incomplete:
                    bRoadAbleTurnDirection = 1;
                    break;
            }
            // If the field was not set in the Inspector, it falls back to a direct child named
            // PlayerPositionAdjust. If that child is also absent, the field stays null.
            if (objPlayerPositionAdjust == null)
            {
                Transform transAdjust = this.transform.FindChild("PlayerPositionAdjust");
                if (transAdjust)
                {
                    objPlayerPositionAdjust = transAdjust.gameObject;
                }
            }
        }

        void Start()
        {
        }

        void OnSpawned()
        {
            // This writes the backing field directly, bypassing the setter, so a reused node drops
            // its old group without changing that group's counters.
            boundItemGroupNode = null;
        }
        void OnDespawned()
        {

            Reset();
        }
        public void Reset()
        {
            isDestroy = false;
            turnDir = Enum_RoadDirection.None;
            roadDeleteType = Enum_RoadDeleteType.None;
            this.gameObject.SetActive(true);
            // Turn triggers switch their siblings' colliders off while the player passes. Every
            // child trigger collider is switched back on here so a pooled node can fire again.
            RoadTrigger[] allTriggers = this.transform.GetComponentsInChildren<RoadTrigger>();

            for (int i = 0; i < allTriggers.Length; i++)
            {
                allTriggers[i].collider.enabled = true;
            }
            // The ground is restored only if it was swapped, so a node that never used the
            // alternative ground skips the loop.
            if (isChangeWuDiGround)
            {
                ShowHideWuDiGround(false);
            }
        }
        public void ShowHideWuDiGround(bool show)
        {
            for (int i = 0,max = listGroundBase.Count; i < max; i++)
            {
                // The normal ground pieces always take the opposite state of objGroundWuDi:
                // show=true hides all of listGroundBase.
                listGroundBase[i].SetActive(!show);
            }
            if (objGroundWuDi != null)
            {
                objGroundWuDi.SetActive(show);
            }
            isChangeWuDiGround = show;
        }
        private bool isChangeWuDiGround = false;
        public GameObject objGroundWuDi;
        public Transform transTarget;
        /// <summary>
        /// Swaps the ground on both linked neighbours, but not on this node itself.
        /// </summary>
        public void ShowNextRoadWuDiGround()
        {
            if (next != null)
            {
                next.ShowHideWuDiGround(true);
            }
            if (previous != null)
            {
                previous.ShowHideWuDiGround(true);
            }
        }
        public void ResetNode()
        {
            previous = null;
            next = null;
            next2 = null;
        }
        public byte GetAbleTurnDir()
        {
            return bRoadAbleTurnDirection;
        }
        public bool IsTRoad()
        {
            return this.roadShape == Enum_RoadShape.TShape;
        }
        public override bool Equals(object o)
        {
            RoadNode rn = o as RoadNode;
            // Equality compares transform names only, so two nodes whose transforms are both named
            // 005 count as equal.
            return (object)rn != null && this.transform.name.Equals(rn.transform.name);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public void SetYuanXin(Enum_RoadTrigger type)
        {
            // Only the two turn trigger types change the current centre. Any other type leaves the
            // previous choice in place, and GetYuanXin returns null until a turn trigger has
            // fired.
            switch (type)
            {
                case Enum_RoadTrigger.TrunLeft:
                    this.transCurrentYuanXin = this.transLeftYuanXin;
                    break;
                case Enum_RoadTrigger.TrunRight:
                    this.transCurrentYuanXin = this.transRightYuanXin;
                    break;
            }
        }
        public Transform GetYuanXin()
        {
            return this.transCurrentYuanXin;
        }
        
        public int PrepareDele(float delay,Transform parent)
        {
            // A second call before Reset returns -1 and schedules nothing, so each node is queued
            // for deletion at most once per spawn.
            if (isDestroy)
            {
                return -1;
            }
            isDestroy = true;
            roadDeleteType = Enum_RoadDeleteType.PrepareDele;
            transParentAfterDele = parent;

            // The key returned by TimeCounter is stored and returned so the caller can refer to
            // this scheduled deletion.
            iCounterKey = TimeCounter.AddTimeData(delay, DeleteRoad, null, false, true);
            return iCounterKey;
        }
        void DeleteRoad(List<object> list)
        {
            // The links are cleared before the node goes back to the pool, so a reused node does
            // not point at old neighbours. The parent captured in PrepareDele is passed along.
            ResetNode();
            ObjectManager.Destroy("Road", this.transform, transParentAfterDele);
        }
    }
}
