/*
 * Creates and lists the straight road groups under this object. ParseStream reads a group count,
 * lets each pooled StraightGroup parse its own block from the same reader, and indexes the groups
 * by number in tableStraightGroup. CreateCameraPathGroup can add one extra group named
 * CameraPathGroup, filled with the start-road row chosen by the enum. GetStraightList returns the
 * child groups without that camera path group.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using dradevan.Tools;
namespace dradevan.Road
{
    public class StraightManager : MonoBehaviour
    {
        public System.Collections.Hashtable tableStraightGroup;
        public bool isHaveCamearPath = false;
        public string strCameraPathName = string.Empty;
        void Start()
        {

        }

        public void CreateCameraPathGroup(Enum_StartRoadType type)
        {
            if (type == Enum_StartRoadType.None)
            {
                return;
            }
            isHaveCamearPath = true;
            int iIndex = (int)type;
            // The enum value minus one selects the row in arrCameraPathName and arrStartRoad; None
            // has already returned.
            iIndex--;
            strCameraPathName = ConstValue.arrCameraPathName[iIndex];
            string strPrefabName = "StraightGroup";
            Transform transClone = ObjectManager.LoadPrefab(RoadManager.strPoolName, strPrefabName, this.transform);
            transClone.name = "CameraPathGroup";
            StraightGroup group = transClone.GetComponent<StraightGroup>();

            group.isCameraPathRoad = true;
            Transform transRoad = null;
            int iChildLength = ConstValue.arrStartRoad.GetLength(1);
            // Pieces start at z -(55.9 × count) and step 55.9 in world space. With 3 pieces they
            // sit at -167.7, -111.8 and -55.9.
            Vector3 posCreate = new Vector3(0, 0, -(55.9f * iChildLength));
            for (int i = 0; i < iChildLength; i++)
            {
                strPrefabName = ConstValue.arrStartRoad[iIndex, i].ToString();
                transRoad = StraightGroup.CreateRoad(RoadManager.strPoolName, strPrefabName, transClone);
                transRoad.position = posCreate;
                posCreate.z += 55.9f;

            }
        }

        public void ParseStream(BinaryReader r, string[] arrPrefabName, string poolName)
        {
            //每个直行路状最大个数
            int iMaxIndex = r.ReadInt16();
            string _tmp = "StraightGroup";
            tableStraightGroup = new System.Collections.Hashtable();
            // The reader advances only through groups that have a StraightGroup component; each
            // such group reads its own block in order.
            for (int i = 0; i < iMaxIndex; i++)
            {
                Transform transClone = ObjectManager.LoadPrefab(poolName, _tmp, this.transform);
                StraightGroup group = transClone.GetComponent<StraightGroup>();
                if (group)
                {
                    group.ParseStream(r, arrPrefabName, poolName);
                    // Hashtable.Add throws on a key that already exists, so group numbers in the
                    // stream must be distinct.
                    tableStraightGroup.Add(group.iStraightGroupIndex.ToString(), group);
                }

            }
        }
        public List<StraightGroup> GetStraightList()
        {
            List<StraightGroup> list = new List<StraightGroup>();
            StraightGroup[] groups = this.GetComponentsInChildren<StraightGroup>();
            list.AddRange(groups);
            if (isHaveCamearPath)
            {
                // Only the first camera path group is removed, matching the single group
                // CreateCameraPathGroup adds.
                for (int i = 0; i < list.Count;i++ )
                {
                    if (list[i].isCameraPathRoad)
                    {
                        list.RemoveAt(i);
                        break;
                    }
                }
            }
            return list;
        }

    }
}
