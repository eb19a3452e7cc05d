/*
 * Builds a straight road section from a binary stream as children named 000, 001 and so on, placed
 * 55.9 apart along local forward and linked through previous and next. A looping section keeps its
 * prefab order and checks once per second how much road lies ahead of the player. When that falls
 * below 246.8 it appends another piece after linkEnd, cycling through the prefabs. OnEnable
 * restarts the check, and disable, despawn and destroy cancel it. Names double as indices, so
 * GetIndex, GetRoadNode, GetFirstNode and GetLastNode all depend on the consecutive naming that
 * SortChild sets.
 */
using UnityEngine;
using System.IO;
using dradevan.Item;

namespace dradevan.Road
{
    public class StraightGroup : MonoBehaviour
    {
        /// <summary>
        /// 对应策划表中编号
        /// </summary>
        public int iStraightGroupIndex = -1;
        /// <summary>
        /// 此直行过渡路段是否是关卡开始类型
        /// </summary>
        [HideInInspector]
        public bool isStageStart = false;
        [HideInInspector]
        public int iCurrentRotateEulerAngle = 0;
        [HideInInspector]
        public float fDistance;
        /// <summary>
        /// 绑定的地物组
        /// </summary>
        [HideInInspector]
        public ItemGroup scriptBoundItemGroup;
        public bool isLoop = false;
        public RoadNode linkEnd;
        private int[] arrPrefabIndex;
        private int iNextRoadIndex = 0;
        private int iNameIndex = 0;
        private bool isInvokeRun = false;
        public bool isCameraPathRoad = false;

        void Start()
        {
        }

        void OnDestroy()
        {
            CancelAllInvoke();
        }
        void OnDespawned()
        {
            CancelAllInvoke();
        }
        void OnEnable()
        {
            if (isLoop && !isInvokeRun)
            {
                isInvokeRun = true;
                this.InvokeRepeating("CheckDistance", 0f, 1f);
            }
        }
        void OnDisable()
        {
            CancelAllInvoke();
        }
        void CancelAllInvoke()
        {
            this.isInvokeRun = false;
            this.CancelInvoke();
        }
        public void UpdateBoundDiWuGroupPosition()
        {
            if (this.scriptBoundItemGroup)
            {
                this.scriptBoundItemGroup.transform.localPosition = this.transform.localPosition;
                this.scriptBoundItemGroup.transform.localRotation = this.transform.localRotation;
            }
        }

        public int GetIndex()
        {
            return int.Parse(this.transform.name);
        }

        public void ParseStream(BinaryReader r, string[] arrPrefabName, string poolName)
        {
            //直行唯一对应标号
            iStraightGroupIndex = r.ReadInt16();
            // The number is padded to three digits, so 7 becomes "007", and GetIndex parses it
            // back.
            this.transform.name = iStraightGroupIndex.ToString("000");
            this.isStageStart = r.ReadBoolean();
            //是否循环直行
            this.isLoop = r.ReadBoolean();
            Transform _tmp = null;
            int iPrefabIndex = 0;
            // The stream holds an Int16 group number, two booleans (stage start, loop), an Int16
            // piece count, then one pair of Int16 values per piece: a prefab index into
            // arrPrefabName and the child's sort name.
            int iSubNum = r.ReadInt16();
            if (isLoop)
            {
                // Only looping sections keep the prefab indices, because CreateNext cycles through
                // them to extend the road.
                arrPrefabIndex = new int[iSubNum];
                for (int i = 0; i < iSubNum; i++)
                {
                    iPrefabIndex = r.ReadInt16();
                    arrPrefabIndex[i] = (iPrefabIndex);
                    _tmp = ObjectManager.LoadPrefab(poolName, arrPrefabName[iPrefabIndex], this.transform);
                    _tmp.name = r.ReadInt16().ToString("000");
                }
                // The flag stops OnEnable and ParseStream from both starting the repeating check.
                if (!isInvokeRun)
                {
                    isInvokeRun = true;
                    this.InvokeRepeating("CheckDistance", 0f, 1f);
                }
            }
            else
            {
                for (int i = 0; i < iSubNum; i++)
                {
                    iPrefabIndex = r.ReadInt16();
                    _tmp = ObjectManager.LoadPrefab(poolName, arrPrefabName[iPrefabIndex], this.transform);
                    _tmp.name = r.ReadInt16().ToString("000");
                }
            }
            // The section length is 55.9 per piece, so 4 pieces give 223.6.
            fDistance = 55.9f * iSubNum;
            SortChild();
        }
        public static Transform CreateRoad(string poolName, string prefabName, Transform parent)
        {
            Transform tranClone = ObjectManager.LoadPrefab(poolName, prefabName, parent);
            return tranClone;
        }
        /// <summary>
        /// Renames children in ascending order of their numeric names to consecutive names from
        /// 000, placing each 55.9 further forward. For example, children named 002, 005 and 009
        /// become 000 at z 0, 001 at z 55.9 and 002 at z 111.8.
        /// </summary>
        private void SortChild()
        { 
            int iSucceedNum = 0;
            int iName = 0;
            int iChildIndex = 0;
            string strName = null;
            int iChildCount = this.transform.childCount;
            Vector3 vectorLocal = Vector3.zero;
            RoadNode nodeRoad = null;
            Transform transChild = null;
            //再重新对子节点进行排序
            while (iSucceedNum < iChildCount)
            {
                strName = iChildIndex.ToString("000");
                transChild = this.transform.FindChild(strName);
                if (transChild)
                {
                    transChild.name = (iName.ToString("000"));
                    transChild.localPosition = vectorLocal;
                    vectorLocal += Vector3.forward * 55.9f;
                    iName++;
                    iSucceedNum++;
                }
                iChildIndex++;
            }
            for (int i = 0; i < iChildCount; i++)
            {
                strName = i.ToString("000");
                transChild = this.transform.FindChild(strName);
                if (transChild)
                {
                    nodeRoad = transChild.GetComponent<RoadNode>();
                    if (nodeRoad)
                    {
                        // GetRoadNode returns null for a missing name, so the first piece gets no
                        // previous link and the last piece gets no next link.
                        nodeRoad.previous = GetRoadNode(i - 1);
                        nodeRoad.next = GetRoadNode(i + 1);
                    }
                }
            }

            if (isLoop)
            {
                iChildIndex = iChildCount - 1;
                transChild = this.transform.FindChild(iChildIndex.ToString("000"));
                if (transChild)
                {
                    nodeRoad = transChild.GetComponent<RoadNode>();
                    if (nodeRoad)
                    {
                        linkEnd = nodeRoad;
                    }
                }
                // New pieces from CreateNext continue the numbering after the existing children.
                iNameIndex = iChildCount;
            }
        }
        /// <summary>
        /// 判断直行段是否快用完，若快用完，则继续生成新路段
        /// </summary>
        private void CheckDistance()
        {
            int iIndex = 0;
            if (PlayerManager.ins!=null)
            {
                iIndex = 0;
                // Counting starts one past the piece the player is on. Without a PlayerManager it
                // starts at 000. A non-numeric road name skips this check.
                if (!int.TryParse(PlayerManager.ins.currentRoadNode.name,out iIndex))
                {
                    return;
                }
                iIndex++;
            }
            int iCount = 0;
            Transform transRoad = this.transform.FindChild(iIndex.ToString("000"));
            while (transRoad)
            {
                iIndex++;
                iCount++;
                transRoad = this.transform.FindChild(iIndex.ToString("000"));

            }
            float distance = iCount * 55.9f;
            //当剩余距离少于 246.8 时继续生成新路段
            float count = 246.8f;
            // Adding 246.8 instead of 55.9 makes the loop run at most once, so each one-second
            // check adds at most one piece. For example, 3 pieces ahead give 167.7, which is below
            // 246.8: one piece is added, the total becomes 414.5 and the loop ends.
            while (distance < count) 
            {
                CreateNext();
                distance += count;
            }
        }



        /// <summary>
        /// 产生新路段
        /// </summary>
        private void CreateNext()
        {
            // The prefab comes from the parsed order at iNextRoadIndex. Its position builds on
            // linkEnd, which SortChild sets for looping sections.
            Transform trans = ObjectManager.LoadPrefab(RoadManager.strPoolName, RoadManager.ins.arrRoadPrefabName[arrPrefabIndex[iNextRoadIndex]], this.transform);
            if (trans)
            {
                RoadNode node = trans.GetComponent<RoadNode>();
                if (node)
                {
                    //清空生成的路段的前后节点
                    node.ResetNode();
                    //将当前生成的新路段的位置地物在当前最后一个路计算出来
                    Vector3 pos = this.linkEnd.transform.localPosition + Vector3.forward * 55.9f;
                    //将此路段还原原来的位置、缩放和旋转
                    node.transform.localScale = Vector3.one;
                    node.transform.localRotation = Quaternion.identity;
                    node.transform.localPosition = (pos );
                    //将路段的后一段位置赋值给当前路段
                    node.previous = this.linkEnd;
                    this.linkEnd.next = node;
                    linkEnd = node;

                    node.name = iNameIndex.ToString("000");
                    iNameIndex++;
                }
            }
            // This wraps around the prefab list: with 3 prefabs the order is 0, 1, 2, 0, 1, and so
            // on.
            iNextRoadIndex = ++iNextRoadIndex < arrPrefabIndex.Length ? iNextRoadIndex : 0;
        }
        private RoadNode GetRoadNode(int index)
        {
            Transform trans = this.transform.FindChild(index.ToString("000"));
            RoadNode node = null;
            if (trans)
            {
                node = trans.GetComponent<RoadNode>();
            }
            return node;
        }
        /// <summary>
        /// 查找子物体中的第一段路
        /// </summary>
        /// <returns></returns>
        public RoadNode GetFirstNode()
        {
            return GetRoadNode(0);
        }
        /// <summary>
        /// 查找子物体中的最后一段路
        /// </summary>
        /// <returns></returns>
        public RoadNode GetLastNode()
        {
            // This assumes names run consecutively from 000, which holds after SortChild and
            // CreateNext.
            return GetRoadNode(transform.childCount - 1);
        }
    }


}
