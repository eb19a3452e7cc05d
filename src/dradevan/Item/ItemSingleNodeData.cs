/*
 * Holds one placed object read from a binary stage stream and later spawns it into the scene.
 * ParseStream must run first. It reads either a short child record (group index, position and
 * rotation, plus enemy fields from version 1.05) or a full item record whose optional blocks
 * depend on the stream version and the prefab name. InitChildObject and InitSingleObject then
 * fetch a pooled prefab through ItemManager, place it and copy the parsed settings onto its
 * ItemNode. Both first return null for objects that the current stage mode, or the package
 * setting, leaves out.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System.Text;
using dradevan;
using dradevan.Event;
using dradevan.Tools;

using System;
using System.Linq;


namespace dradevan.Item
{
    public class ItemSingleNodeData
    {
        /// <summary>
        /// Chooses which record layout ParseStream reads; child records carry only placement and
        /// enemy data.
        /// </summary>
        public bool isChild = false;

        /// <summary>
        /// These defaults apply to streams older than 1.15, which store no move direction, distance
        /// or trigger distance.
        /// </summary>
        public byte iMoveDirection = (byte)Enum_MoveDirection.Forward;
        public float fMoveDistance = -1;
        public float fMoveTriggerDistance = 90;

        private float fVersion = 0;

        //EnemyData
        private bool isEnemy = false;

        public short id = 0;
        public short iGroupIndex = 0;
        public Vector3 position;
        public Quaternion rotation;
        /// <summary>
        /// Enemy fields, filled only when a child record is flagged as an enemy.
        /// </summary>
        public byte bEnemyShowCondition;
        public byte bEnemyJumpOutDistance;
        /// <summary>
        /// Used for every non-child spawn and for enemy children; plain children take their prefab
        /// name from the caller instead.
        /// </summary>
        public string strPrefabName = null;
        public bool isAbleMove = false;
        public float fMoveSpeed = 0;

        /// <summary>
        /// The trigger fields are read only when the record flags a trigger effect; otherwise they
        /// keep their defaults.
        /// </summary>
        public short iTriggerEffectIndex = 0;
        public Enum_ItemTriggerEffectType triggerType;
        private Enum_ColliderExpandParam enumColliderExpandParam;
        /// <summary>
        /// Filled only for ShowAfterQteWin triggers in 1.13+ streams; otherwise null, which
        /// InitSingleObject checks before copying.
        /// </summary>
        public List<int> listEventParam;
        public Vector3 v3TriggerPosition = new Vector3();
        public Vector3 v3TriggerSize = new Vector3();

        //开始时隐藏物件
        public bool isStartHide = false;
        /// <summary>
        /// Event indices for ItemEvent; each non-child parse allocates a new array, possibly of
        /// length 0.
        /// </summary>
        public short[] arrEventIndex = null;

        //胡箱
        ME_MoneyList.Type enumHuXiangType;
        /// <summary>
        /// These curve settings are read only for the Item_Group prefab and are passed unchanged to
        /// its ME_MoneyList.
        /// </summary>
        byte bHuXingNodeNum = 0;
        float fBaseLength = 0.0f;
        float fHeight = 0.0f;
        float fPtControl2 = 0.0f;
        float fPtControl3 = 0.0f;
        /// <summary>
        /// Stays 0 for streams older than 1.12.
        /// </summary>
        float fHorizonMove = 0.0f;
        ME_MoneyList.Enum_ListType eListType = ME_MoneyList.Enum_ListType.Bridge;
        //创建手势:
        private byte[] arrGestureData;

        /// <summary>
        /// Derived from the prefab name at parse time and used to skip spawning in some modes.
        /// </summary>
        private bool isItem0Point5;
        private bool isLiBao;
        /// <summary>
        /// Fields are read in a fixed order that must match the writer exactly, since one misread
        /// field shifts every later value. Returns true only for a non-child record in a 1.13+
        /// stream whose trigger type is ShowAfterQteWin, after its QTE list is read; every other
        /// record returns false.
        /// </summary>
        public bool ParseStream(BinaryReader r, float version)
        {
            bool ret = false;
            fVersion = version;
            isChild = r.ReadBoolean();
            if (isChild)
            {//EnemyData相关
                // Streams before 1.05 have no enemy flag, so isEnemy keeps its previous value.
                if (fVersion >= 1.05f)
                {
                    isEnemy = r.ReadBoolean();
                }
                if (isEnemy)
                {
                    strPrefabName = r.ReadString();
                    bEnemyShowCondition = r.ReadByte();
                    bEnemyJumpOutDistance = r.ReadByte();
                }
                iGroupIndex = r.ReadInt16();
                ParseVector3(r, ref position);
                ParseRotation(r);
            }
            else
            {
                if (version >= 1.13f)
                {
                    id = r.ReadInt16();
                }
                strPrefabName = r.ReadString();
                isAbleMove = r.ReadBoolean();
                fMoveSpeed = r.ReadSingle();
                if (version >= 1.15f)
                {
                    iMoveDirection = r.ReadByte ();
                    fMoveDistance = r.ReadSingle ();
                    fMoveTriggerDistance = r.ReadSingle ();
                }
                ParseVector3(r, ref position);
                ParseRotation(r);
                if (version >= 1.14f)
                {
                    // The gesture length is a single byte, so at most 255 bytes; a length of 0
                    // leaves arrGestureData null.
                    int nLength = r.ReadByte();
                    if (nLength > 0)
                    {
                        arrGestureData = new byte[nLength];
                        for (int i = 0; i < nLength; i++)
                        {
                            arrGestureData[i] = r.ReadByte();
                        }
                    }
                }


                bool bShowTriggerEffect = r.ReadBoolean();
                if (bShowTriggerEffect)
                {
                    iTriggerEffectIndex = r.ReadInt16();
                    string strTriggerEffectType = r.ReadString();
                    // The trigger type is stored by name, and Enum.Parse throws if the name is not
                    // a member of Enum_ItemTriggerEffectType.
                    triggerType = (Enum_ItemTriggerEffectType)Enum.Parse(typeof(Enum_ItemTriggerEffectType), strTriggerEffectType);
                    ParseVector3(r, ref v3TriggerPosition);
                    ParseVector3(r, ref v3TriggerSize);
                    if (version >= 1.13f)
                    {
                        byte btmpColliderExpandParam = r.ReadByte();
                        enumColliderExpandParam = (Enum_ColliderExpandParam)btmpColliderExpandParam;
                        if (triggerType == Enum_ItemTriggerEffectType.ShowAfterQteWin)
                        {
                            // The QTE list uses a 16-bit count, with each entry a 16-bit value
                            // widened to int.
                            int nQTELen = r.ReadInt16();
                            listEventParam = new List<int>();
                            for (int i = 0; i < nQTELen; i++)
                            {
                                listEventParam.Add(r.ReadInt16());
                            }
    
                            ret = true;
                        }
                    }
                }

                isStartHide = r.ReadBoolean();

                // The event count is read as a signed byte.
                int len = r.ReadSByte();
                arrEventIndex = new short[len];
                for (int i = 0; i < len; i++)
                {
                    arrEventIndex[i] = r.ReadInt16();
                }

                // The Item_Group block follows the event list only for that prefab name, and its
                // two type bytes are cast straight to the ME_MoneyList enums.
                if (strPrefabName.Equals("Item_Group"))
                {
                    byte btmpType = r.ReadByte();
                    enumHuXiangType = (ME_MoneyList.Type)btmpType;
                    bHuXingNodeNum = r.ReadByte();
                    fBaseLength = r.ReadSingle();
                    fHeight = r.ReadSingle();
                    btmpType = r.ReadByte();
                    eListType = (ME_MoneyList.Enum_ListType)btmpType;
                    fPtControl2 = r.ReadSingle();
                    fPtControl3 = r.ReadSingle();
                    if (version >= 1.12f)
                    {
                        fHorizonMove = r.ReadSingle();
                    }
                }
                if (strPrefabName.Equals("DaoJu_LiBao"))
                {
                    isLiBao = true;
                }
                // Both 0P5 prefab names set the same flag.
                if (strPrefabName.Equals("ZDaoJu_Fall_0P5") || strPrefabName.Equals("DaoJu_0P5"))
                {
                    isItem0Point5 = true;
                }
                        
            }
            return ret;
        }


        /// <summary>
        /// Reads x, y and z as three consecutive 32-bit floats.
        /// </summary>
        void ParseVector3(BinaryReader r, ref Vector3 v3)
        {
            v3.x = r.ReadSingle();
            v3.y = r.ReadSingle();
            v3.z = r.ReadSingle();
        }

        /// <summary>
        /// Reads x, y, z and w straight into the quaternion without normalising, so the stream must
        /// hold a unit rotation.
        /// </summary>
        void ParseRotation(BinaryReader r)
        {
            rotation.x = r.ReadSingle();
            rotation.y = r.ReadSingle();
            rotation.z = r.ReadSingle();
            rotation.w = r.ReadSingle();
        }

        /// <summary>
        /// Spawns a child record under parent using the caller's prefab name, or the record's own
        /// stored prefab if it is an enemy. The mode swap happens before that override, so enemy
        /// prefabs are never swapped. In Enum_StageMode.欢乐无尽, Item_Money becomes Item_Score and
        /// Item_MoneyFall returns null. Null is also returned when the pool yields no ItemNode.
        /// </summary>
        public ItemNode InitChildObject(Transform parent, string prefabName)
        {
            ItemNode node = null;
            Transform t = null;
            if (ConstValue.attrStageMode == Enum_StageMode.欢乐无尽)
            {
                if (prefabName.Equals("Item_Money"))
                {
                    prefabName = "Item_Score";
                }
                else if (prefabName.Equals("Item_MoneyFall"))
                {
                    return null;
                }
            }
            if (isEnemy)
            {
                prefabName = strPrefabName;
            }
            if (t == null)
            {
                t = ItemManager.GetItem(prefabName , parent);
            }
            if (t)
            {
                node = t.GetComponent<ItemNode>();
            }
            if (node)
            {
                // Counts of placed XiaoJinBi and XiaoNengLiangDou are kept in GodBLL as they
                // spawn.
                if (node.itemID == Enum_ItemID.XiaoJinBi)
                {
                    GodBLL.iJinBi_InStage += 1;
                }
                else if (node.itemID == Enum_ItemID.XiaoNengLiangDou)
                {
                    GodBLL.iNengLiang_InStage += 1;
                }

                node.Reset ();
                node.transform.position = position;
                // The name is the parent's child count as three digits; 7 children gives 007.
                node.transform.name  = parent.childCount.ToString("000");
                // Rotation is set as local, while position is set in world space.
                node.transform.localRotation = rotation;
                if (isEnemy)
                {
                    node.enemyShowCondition = (Enum_EnemyShowCondition)(bEnemyShowCondition);
                    node.InitEnemyJumpTrigger(bEnemyJumpOutDistance);
                }

                // In endless play the trigger's depth grows with the player's speed ratio while
                // its front face stays at local z 0.5. With base size 10 and ratio 1.5, the size
                // is 15 and the center -7, so the box spans z -14.5 to 0.5. Without a
                // PlayerManager the ratio is 1.
                if (ConstValue.isEndless)
                {
                    if (node.isNeedScaleTrigger)
                    {
                        if (node.triggerNeedScaleAfterSpeedUp != null)
                        {
                            BoxCollider _boxCollider = node.triggerNeedScaleAfterSpeedUp.collider as BoxCollider;
                            if (_boxCollider != null)
                            {
                                float playerSpeedRatio = 1f;
                                if (PlayerManager.ins)
                                {
                                    playerSpeedRatio = PlayerManager.ins.speedRatio;
                                }
                                float triggerSizeZ = node.fScaleTriggerBaseSize * playerSpeedRatio;
                                float triggerPositionZ = triggerSizeZ / -2 + 0.5f;
                                Vector3 _size = _boxCollider.size;
                                Vector3 _center = _boxCollider.center;
                                _size.z = triggerSizeZ;
                                _center.z = triggerPositionZ;

                                _boxCollider.size = _size;
                                _boxCollider.center = _center;
                            }
                        }
                    }
                }
            }
           
            return node;
        }

        /// <summary>
        /// Spawns a non-child record under parent and applies its trigger, movement, event,
        /// Item_Group and gesture settings. It may spawn an extra drop item at the same spot, and
        /// last maps the position through m. Returns null when the mode or package leaves the item
        /// out, or when the pool yields no ItemNode.
        /// </summary>
        public ItemNode InitSingleObject(Transform parent, List<EventNode> listEvent, Matrix4x4 m)
        {
            if (ConstValue.attrStageMode == Enum_StageMode.无尽模式)
            {
                if (isItem0Point5)
                {
                    return null;
                }
            }
            else if (ConstValue.attrStageMode == Enum_StageMode.手势模式)
            {
                // For DaoJu_Gesture_LiBao followed by a number N, row N-1 (clamped to the table's
                // rows) of sign_BiaoJi_Node_ToAccount is checked, and a nonzero column 2
                // suppresses the item; DaoJu_Gesture_LiBao3 checks row 2. A name with no number
                // after the prefix is not filtered.
                if (strPrefabName.IndexOf("DaoJu_Gesture_LiBao") != -1)
                {
                    string strIndexText = strPrefabName.Replace("DaoJu_Gesture_LiBao" , string.Empty);
                    int index = 0;
                    if (int.TryParse(strIndexText , out index))
                    {
                        index--;
                        index = index >= 0 ? index : 0;
                        index = Mathf.Min(index , GameMainBLL.instance.uiRootBLL.sign_BiaoJi_Node_ToAccount.GetLength(0) - 1);
                        if (GameMainBLL.instance.uiRootBLL.sign_BiaoJi_Node_ToAccount[index, 2] != 0)
                        {
                            return null;
                        }
                    }
                }
            }
            // LiBao items are also left out in 无尽模式, and when an AndroidManager exists whose
            // package type is 0.
            if (isLiBao)
            {
                if (ConstValue.attrStageMode == Enum_StageMode.无尽模式)
                {
                    return null;
                }
               if(dradevan.Tools.android.AndroidManager.instance != null && dradevan.Tools.android.AndroidManager.instance.model.sg_iPackageType == 0)
               {
                   return null;
               }
            }
            ItemNode node = null;
            Transform t = ItemManager.GetItem (strPrefabName , parent);
            if (t)
            {
                node = t.GetComponent<ItemNode>();
            }
            if (node)
            {
                node.Reset();
                node.transform.name = parent.childCount.ToString("000");
                node.transform.position = position;
                node.transform.localRotation = rotation;
                // A record marked as start-hidden spawns inactive.
                node.gameObject.SetActive(!isStartHide);

                if (node.type == Enum_ItemType.Collider)
                {
                    node.iTriggerEffectIndex = iTriggerEffectIndex;
                    node.triggerEffectType = triggerType;
                    // Collider-type nodes take their trigger box from the parsed position and
                    // size, and the QTE list is appended to whatever the node's list already
                    // holds.
                    node.SetCollider(v3TriggerPosition, v3TriggerSize);
                    node.enumColliderExpandParam = enumColliderExpandParam;
                    if (listEventParam != null)
                    {
                        node.listEventParam.AddRange(listEventParam);
                    }
                }

                // Moving items get speed, direction and distance from the record, a move trigger
                // at fMoveTriggerDistance and a hidden model; static items get speed 0 and face
                // forward.
                if (isAbleMove)
                {
                    node.fMoveSpeed = fMoveSpeed;
                    node.dataNew.enumMoveDir = (Enum_MoveDirection)iMoveDirection;
                    node.dataNew.fMoveDistance = fMoveDistance;
                    node.SetRotation((int)iMoveDirection);
                    node.SetTrigger_Move(fMoveTriggerDistance);
                    node.ShowHideModel(false);
                }
                else
                {
                    node.fMoveSpeed = 0;
                    node.SetRotation((int)Enum_MoveDirection.Forward);
                }
                // The ItemEvent component is added if absent, filled from the stage event list by
                // index, and run once at spawn with a throwaway counter. RunEvent does nothing
                // outside the Fight view.
                if (arrEventIndex != null && arrEventIndex.Length > 0)
                {
                    GameObject TheObj = node.gameObject;
                    var ItemEvent = TheObj.GetComponent<ItemEvent>();
                    if (!ItemEvent)
                    {
                        ItemEvent = TheObj.AddComponent<ItemEvent>();
                    }
                    ItemEvent.SetEvent(arrEventIndex, listEvent);
                    int num = 0;
                    ItemEvent.RunEvent(ref num);
                }

                //胡箱
                if (strPrefabName.Equals("Item_Group"))
                {
                    // Copies the parsed Item_Group block onto the ME_MoneyList and applies it with
                    // UpdateInGame.
                    ME_MoneyList moneyList = t.GetComponent<ME_MoneyList>();

                    if (moneyList != null)
                    {
                        moneyList.type = enumHuXiangType;          
                        moneyList.iNum = bHuXingNodeNum;         
                        moneyList.fBaseLength = fBaseLength;      
                        moneyList.fHeight = fHeight;         
                        moneyList.eListType = eListType;      
                        moneyList.fPtControl2 = fPtControl2;     
                        moneyList.fPtControl3 = fPtControl3;     
                        moneyList.fHorizonMove = fHorizonMove;
                        moneyList.UpdateInGame();
                    }
                }

                // The position is mapped through m only after all the setup above, so any earlier
                // step that reads it sees the unmapped value; InitItemRoad runs after the mapping.
                node.transform.position = m.MultiplyPoint3x4(node.transform.position);
                node.InitItemRoad();

                // One StringBuilder serves both drop blocks and is cleared after each use.
                StringBuilder sb = new StringBuilder();
                string sPrefabName = string.Empty;
                // While activity E_ACTIVITY_ID_103 is open, a Tool_RefreshPoint of type
                // RefreshPoint also spawns Item_Word_ plus the drop id (id 12 gives Item_Word_12).
                // It copies the node's parent and local pose at unit scale, and an id of 0 spawns
                // nothing.
                if (ActivityData.Singleton().isOpen(ActivityData.EActivityID.E_ACTIVITY_ID_103)
                    && node.type == Enum_ItemType.RefreshPoint
                    && strPrefabName.Equals("Tool_RefreshPoint")
                    )
                {
                    Active_Data_Node activeNode = GodBLL.publicData.Get_Active_Drop_Data(ConstValue.attrStageMode);

                    if (activeNode != null)
                    {
                        int nID = activeNode.GetActivityDropID();
                        if (nID != 0)
                        {
                            sb.Append("Item_Word_");
                            sb.Append(nID);
                            sPrefabName = sb.ToString();
                            sb.Remove(0, sb.Length);

                            ItemNode t1 = ItemManager.CreateSingleItem(sPrefabName , false);
                            t1.transform.parent = node.transform.parent;                            
                            t1.transform.localPosition = node.transform.localPosition;
                            t1.transform.localRotation = node.transform.localRotation;
                            t1.transform.localScale = Vector3.one;
                        }
                    }
                }

                // RefreshPointZS nodes spawn Item_Gem_ plus the gem drop id in the same way,
                // whenever the mode has gem drop data.
                if (node.type == Enum_ItemType.RefreshPointZS)
                {
                    Read_Data_Node readNode = GodBLL.publicData.Get_Gem_Drop_Data(ConstValue.attrStageMode);

                    if (readNode != null)
                    {
                        int nID = readNode.GetGemDropID();
                        if (nID != 0)
                        {
                            sb.Append("Item_Gem_");
                            sb.Append(nID);
                            sPrefabName = sb.ToString();
                            sb.Remove(0, sb.Length);

                            ItemNode t1 = ItemManager.CreateSingleItem(sPrefabName , false);
                            t1.transform.parent = node.transform.parent;
                            t1.transform.localPosition = node.transform.localPosition;
                            t1.transform.localRotation = node.transform.localRotation;
                            t1.transform.localScale = Vector3.one;
                        }
                    }
                }
                //创建手势:
                if (node.type == Enum_ItemType.ZhangAi_Gesture)
                {
                    // The raw gesture bytes go to the node's gesture manager; they are null when
                    // the record had none or the stream is older than 1.14.
                    node.gestureManager.SetData_Stream(arrGestureData);
                }
            }
            return node;
        }
		
		/// <summary>
		/// Returns true in stages 1 and 2; in any other stage it returns true when
		/// ConstTools.RandomInRange(0,100) comes out below 50.
		/// </summary>
		private bool IsLoadLiBao()
		{
			if(ConstValue.iStageIndex == 2 || ConstValue.iStageIndex == 1)
			{
				return true;
			}
			int  randomNum =  ConstTools.RandomInRange(0,100);
			if(randomNum<50)
			{
				return true;
			}
			return false;
		}
    }
}
