/*
 * Manages one spawned scene item across repeated uses. OnSpawned resets per-use state and gives
 * the item a fresh rolling index, which is what Equals compares. OnDespawned undoes movement,
 * falling and trigger changes, and fires each registered one-shot callback before clearing it.
 * Movement is handed to an ItemMove component: the StartMove overloads fetch or add it and
 * register it with ItemManager, and Reset_MoveState destroys it. Removal requests go through
 * AddToBuffer, which queues the node with ItemManager.AddNode2Buff only while its delete state is
 * None.
 */
using UnityEngine;
using System.Collections.Generic;
using dradevan.Tools;
using System;
using dradevan.Road;

namespace dradevan.Item
{
    public class ItemNode : MonoBehaviour
    {
        /// <summary>
        /// Shared by every node; InitIndex hands out its value and wraps it to 0 after 999999.
        /// </summary>
        public static int iCounter = 0;

        /// <summary>
        /// Only hides the trigger parent; OnDespawned calls ShowTriggers so a reused instance
        /// starts with its triggers active again.
        /// </summary>
        public void HideTriggers()
        {
            if( objTriggerParent != null )
            {
                objTriggerParent.SetActive(false);
            }
        }

        private void ShowTriggers()
        {
            if( objTriggerParent != null)
            {
                objTriggerParent.SetActive( true );
            }
        }
        /// <summary>
        /// Per-prefab settings edited in the inspector. StartMove reads enumMoveDir and
        /// fMoveDistance (-1 meaning an effectively endless move), SetRotation rotates
        /// transRotation, SetTrigger_Move resizes transTrigger_Move, and ItemFly_Enemy plays
        /// animatorEnemy02Fly.
        /// </summary>
        [System.Serializable]
        public class ItemNewData
        {
            public Transform transRotation;
            public float fMoveDistance;
            public Transform transTrigger_Move;
            public string strTriggerSound;
            public float fPlaySoundDelay;
            public Animator animatorEnemy02Fly;

            //use custom
            public bool isUseEnumItemID = true;
            public int iItemID = -1;
            public bool isUseEnumEnemyID = true;
            public int iEnemyID = -1;
            public Enum_MoveDirection enumMoveDir = Enum_MoveDirection.面向角色;
        }

        /// <summary>
        /// Reassigned from iCounter on every spawn, so it identifies the current use of the object
        /// rather than the object itself.
        /// </summary>
        [HideInInspector]
        public int iIndex;//同一个Model会在场景中有不止一个
        [HideInInspector]
        public int iGroup;//所属的组，有些元素会有强关系，比如，用于敌人的离开事件

        public bool isShowInEditor = true;
        public Enum_ItemID itemID = Enum_ItemID.None;
        public Enum_EnemyType enemyType = Enum_EnemyType.None;
        public Enum_ItemType type;

        public List<GameObject> listMaterialObj = new List<GameObject>();//材质图像

        [HideInInspector]
        public List<ItemTrigger> listTriggerHide = new List<ItemTrigger>();

        [HideInInspector]
        public bool isHaveGroup = true;
        private Enum_ItemRoad itemRoad = Enum_ItemRoad.Middle;

        [HideInInspector]
        public int iParentGroupIndex = -1;

        [HideInInspector]
        public Enum_Direction direction;

        public int iHurtNum;

        public int iItemValue;           //getting item value
        public int iItemValueZ;          //special use, for shoot/throw item

        public int iEndlessScore;         //Get this score will destroy this item, NOT shoot or flyback

        public Transform transBottomPoint;//Y position is this point's Y

        public GameObject objTriggerParent;//hide the triggers when the item is started

        public bool isNeedHideTriggers = true;

        public string strPrefabName;      //prefab name , for disabled cache use

        public bool isNeedScaleTrigger;   //magic, catapult, catapult

        [HideInInspector]
        public ItemTrigger triggerNeedScaleAfterSpeedUp;

        [HideInInspector]
        public float fScaleTriggerBaseSize;

        /// <summary>
        /// ItemMove moves the object only while this is true, so clearing it halts movement without
        /// removing the component; OnSpawned restarts movement if it is still set.
        /// </summary>
        [HideInInspector]
        public bool isStartMove;

        /// <summary>
        /// Units per second used by ItemMove; the parameterless StartMove refuses to start when
        /// this is 0.00001 or less.
        /// </summary>
        [HideInInspector]
        public float fMoveSpeed;

        [HideInInspector]
        public GameObject objShadow;
        public UnityEngine.GameObject objColliderTirgger;

        /// <summary>
        /// Key of a pending TimeCounter entry, -1 when there is none; OnDespawned clears the entry
        /// and resets the key.
        /// </summary>
        [HideInInspector]
        public int iDelayMoveKey = -1;

        public Money_EnemyBurst scriptBurstItem;
        public delegate void DeleItemInViewBuffer(ItemNode node);
        public DeleItemInViewBuffer OnDeleItemInViewBuffer;
        public delegate void DeleItemHuXing(ItemNode node);
        public DeleItemHuXing OnDeleItemHuXing;
        public delegate void DeleRemoveQTEArrow(ItemNode node);
        public DeleRemoveQTEArrow onDeleRemoveQTEArrow;
        
        [HideInInspector]
        public GameObject objEnemyJumpTrigger;
        [HideInInspector]
        public Enum_EnemyShowCondition enemyShowCondition;
        [HideInInspector]
        public int iEnemyJumpOutDistance;         //Nemy Show up, as big as that

        public Enum_ItemTriggerEffectType triggerEffectType;

        public int iTriggerEffectIndex;

        public Enum_ColliderExpandParam enumColliderExpandParam;

        public List<int> listEventParam;

        /// <summary>
        /// Maps the decimal text of listEventParam values to objects that EventRun_ShowAfterQTEWin
        /// activates; OnDespawned drops the reference.
        /// </summary>
        public System.Collections.Hashtable tableCache;

        [HideInInspector]
        public EnemyAction scriptEnemyAction;
        [HideInInspector]
        public bool isBossDead;
        [HideInInspector]
        public ItemMove scriptItemMove;
        [HideInInspector]
        public Vector3 v3StartLocalPosition;
        [HideInInspector]
        public bool isFallItem;

        /// <summary>
        /// None while in use and Delete after despawn; AddToBuffer queues the node only in the None
        /// state, so a despawned node is not queued again.
        /// </summary>
        [HideInInspector]
        public Enum_DeleteState enumDeleteState;
        public delegate void DestroySelf();
        public DestroySelf OnDestroySelf;

        [HideInInspector]
        public float fDistance2Player = 0; //squared distance between item and player on the XZ plane

        [HideInInspector]
        public ItemArraw itemArraw;

        [HideInInspector]
        public ItemGestureManager gestureManager;

        [HideInInspector]
        public bool isLockHurt;

        public string strAnimationState = string.Empty;
        public string strAnimationBaseState = "BaseAction";

        //if == true，player can fly upon this item
        public bool isStairs = false;
        /// <summary>
        /// Limits BurstMoneyBySkill to one burst per spawn.
        /// </summary>
        private bool isBurstMoney;
        [HideInInspector]
        public bool isHaveCount = false;//是否检查装备波
        public ItemNewData dataNew = new ItemNewData();
        public Animator animator;
        //mission target effect
        public Transform transParent_MissionTarget;//the effect parent
        private GameObject objMissionTarget;
        /// <summary>
        /// Decided once in Awake from the prefab name, so it holds for every reuse of this
        /// instance.
        /// </summary>
        private bool isMissionItem = false;

        /// <summary>
        /// Order matters: coroutines from the previous use are stopped first, the trigger parent is
        /// looked up, the node gets a new index, and its delete state returns to None before
        /// movement may restart.
        /// </summary>
        void OnSpawned()
        {
            StopAllCoroutines();

            // The search for a child named Triggers runs only until the result is stored, so later
            // spawns reuse it.
            if( objTriggerParent == null && isNeedHideTriggers )
            {
                Transform trans = transform.FindChild("Triggers");
                if ( trans != null )
                {
                    objTriggerParent = trans.gameObject;   //store this to hide it
                }
            }

            InitIndex();

            enumDeleteState = Enum_DeleteState.None;

            GetEnemyScript();

            if ( isStartMove )
            {
                StartMove();
            }
            
            if ( type == Enum_ItemType.Collider && objColliderTirgger != null )
            {
                objColliderTirgger.collider.enabled = true;
            }

            // Triggers hidden during the previous use were collected in listTriggerHide; they are
            // reactivated and the list is emptied, so each use starts with all of them on.
            for (int i = 0, max = listTriggerHide.Count; i < max; i++)
            {
                listTriggerHide[i].gameObject.SetActive(true);
            }

            listTriggerHide.Clear();
            fDistance2Player = 0;
            iGroup = 0;
            isLockHurt = false;
            isBurstMoney = false;
            isHaveCount = false;

            #region 小怪强化
            // For this enemy type the marker can show only when the shared iMissionTargetCount is
            // a multiple of 3. When a marker parent exists, ShowHideMissionTarget adds 1 to that
            // counter on every call, including the call from OnDespawned. For example, a spawn at
            // count 0 may show the marker and leaves 1, its despawn makes 2, and a following spawn
            // at 2 hides it.
            if (enemyType == Enum_EnemyType.Evbelio_XiaoGuai)
            {
                if (ItemManager.ins.iMissionTargetCount % 3 == 0)
                {
                    ShowHideMissionTarget(isMissionItem);
                }
                else
                {
                    ShowHideMissionTarget(false);
                }
            }
            else
            {
                ShowHideMissionTarget(isMissionItem);
            }
            #endregion
        }

        /// <summary>
        /// Ends the current use. It cancels the delayed move, marks the node deleted, destroys its
        /// ItemMove, restores triggers and the fall state, and hides the mission marker. It then
        /// fires each one-shot callback and nulls it, so the callback runs once and does not carry
        /// into the next spawn.
        /// </summary>
        void OnDespawned()
        {
            StopAllCoroutines();

            if (iDelayMoveKey != -1)
            {
                TimeCounter.ClearTimeData(iDelayMoveKey);
                iDelayMoveKey = -1;
            }

            enumDeleteState = Enum_DeleteState.Delete;
            isBossDead = false;
            Reset_MoveState();

            ShowTriggers();               //if active = false, OnSpawned won't be called

            ShowHideMissionTarget(false);
            // Undoes StartFall_Money: the model is hidden and the body goes back to kinematic
            // without gravity.
            if (isFallItem)
            {
                ShowHideModel(false);
                collider.enabled = false;
                rigidbody.useGravity = false;
                rigidbody.isKinematic = true;
            }

            if (OnDestroySelf != null)
            {
                OnDestroySelf();
                OnDestroySelf = null;
            }

            if( OnDeleItemInViewBuffer != null )
            {
                OnDeleItemInViewBuffer( this );
                OnDeleItemInViewBuffer = null;
            }

            if ( OnDeleItemHuXing != null)
            {
                OnDeleItemHuXing(this);
                OnDeleItemHuXing = null;
            }

            if ( scriptBurstItem != null )
            {
                scriptBurstItem.enabled = false;
            }

            if ( onDeleRemoveQTEArrow != null )
            {
                onDeleRemoveQTEArrow(this);
                onDeleRemoveQTEArrow = null;
            }

            if (tableCache != null)
            {
                tableCache = null;
            }
        }

        /// <summary>
        /// Records the trigger's base depth once, before any later scaling, and decides from the
        /// prefab name whether this instance is a mission item; the marker effect is loaded here
        /// only for mission items.
        /// </summary>
        void Awake()
        {
            if ( isNeedScaleTrigger && triggerNeedScaleAfterSpeedUp != null )
            {
                BoxCollider boxCollider = triggerNeedScaleAfterSpeedUp.collider as BoxCollider;
                if ( boxCollider != null )
                {
                    fScaleTriggerBaseSize = boxCollider.size.z;
                }
            }

            if (GameMainBLL_Evbelio.instance != null && GameMainBLL_Evbelio.instance.IsMissionItem(strPrefabName))
            {
                this.isMissionItem = true;
                LoadMissionTargetEffect();
            }
            else
            {
                this.isMissionItem = false;
            }
        }

        void Start()
        {
        }

        /// <summary>
        /// Clearing isStartMove first stops movement. The ItemMove's remover callback is invoked
        /// with it and cleared before the component is destroyed, and the next StartMove fetches or
        /// adds a component again.
        /// </summary>
        private void Reset_MoveState()
        {
            isStartMove = false;

            if (scriptItemMove != null)
            {
                if ( scriptItemMove.OnRemoveMoveItem != null )
                {
                    scriptItemMove.OnRemoveMoveItem( scriptItemMove );
                    scriptItemMove.OnRemoveMoveItem = null;
                }
                Destroy(scriptItemMove);
                scriptItemMove = null;
            }
        }

        private void ResetAnimation()
        {
            if (animator != null)
            {
                animator.Play(strAnimationBaseState);
            }
        }

        private void PlayerAnimation(string state)
        {
            if (animator != null)
            {
                animator.Play(state);
            }
        }

        /// <summary>
        /// Each parameter is looked up by its decimal text, e.g. 3 becomes key "3". Keys missing
        /// from tableCache are skipped, and nothing happens while either the list or the table is
        /// null.
        /// </summary>
        public void EventRun_ShowAfterQTEWin()
        {
            if ( listEventParam != null && tableCache != null)
            {
                string strIndex = string.Empty;
                GameObject obj = null;
                for (int i = 0; i < listEventParam.Count; i++)
                {
                    strIndex = listEventParam[i].ToString();
                    if (tableCache.ContainsKey(strIndex))
                    {
                        obj = tableCache[strIndex] as GameObject;

                        obj.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// The box gets depth iJumpOutDistance and its centre is moved back by half of it, so it
        /// spans local z from 0 back to -distance; e.g. 10 gives size 10 at centre -5. The halving
        /// is an integer shift, so 7 gives centre -3 and a span from -6.5 to 0.5.
        /// </summary>
        public void InitEnemyJumpTrigger( int iJumpOutDistance )
        {
            iEnemyJumpOutDistance = iJumpOutDistance;

            if ( objEnemyJumpTrigger != null )
            {
                BoxCollider boxCollider = (objEnemyJumpTrigger.collider) as  BoxCollider;

                Vector3 v3 = boxCollider.size;
                v3.z = iJumpOutDistance;
                boxCollider.size = v3;

                v3 = boxCollider.center;
                v3.z = -(iJumpOutDistance >> 1);
                boxCollider.center = v3;
            }
        }

        /// <summary>
        /// An x within 0.00001 of zero is Middle, a negative x is Left, and anything else is Right.
        /// A prefab name containing "Left" or "Right" then overrides the position, and "Right" wins
        /// when both appear because it is checked last. E.g. x = -2.5 gives Left unless the name
        /// contains "Right".
        /// </summary>
        public void InitItemRoad()
        {
            float f = transform.localPosition.x;

            if (f < 0.00001f && f > -0.00001f)
            {
                itemRoad = Enum_ItemRoad.Middle;
            }
            else if ( f < 0 )
            {
                itemRoad = Enum_ItemRoad.Left;
            }
            else
            {
                itemRoad = Enum_ItemRoad.Right;
            }

            //Fixed Air Road
            int iIndex = strPrefabName.IndexOf("Left");
            if ( iIndex != -1 )
            {
                itemRoad = Enum_ItemRoad.Left;
            }

            iIndex = strPrefabName.IndexOf("Right");
            if ( iIndex != -1 )
            {
                itemRoad = Enum_ItemRoad.Right;
            }
        }

        /// <summary>
        /// The pre-increment runs before the comparison: with iCounter at 999999 this node gets
        /// 999999, the counter becomes 1000000, fails the test, and is set to 0.
        /// </summary>
        private void InitIndex()
        {
            iIndex = iCounter;
            iCounter = ++iCounter < 1000000 ? iCounter : 0;
        }

        public void InitStartPosition()
        {
            v3StartLocalPosition = transform.localPosition;
        }

        public void ShowHideModel( bool isShow )
        {
            for (int i = 0; i < listMaterialObj.Count; i++)
            {
                if ( listMaterialObj[i] != null )
                {
                    listMaterialObj[i].SetActive(isShow);
                }
            }
        }

        /// <summary>
        /// Returns false and changes nothing when fMoveSpeed is 0.00001 or less. Otherwise it plays
        /// strAnimationState, reuses or adds an ItemMove, and starts a straight move along the
        /// direction chosen by dataNew.enumMoveDir. A direction not listed below stays zero, so the
        /// object does not move.
        /// </summary>
        public bool StartMove()
        {
            if ( fMoveSpeed <= 0.00001f )
            {
                return false;
            }

            PlayerAnimation(strAnimationState);
            scriptItemMove = transform.GetComponent<ItemMove>();
            if (!scriptItemMove)
            {
                scriptItemMove = gameObject.AddComponent<ItemMove>();
            }
            // Must be set before InitWithDirect, which reads fMoveSpeed through it.
            scriptItemMove.itemNode = this;

            #region 单独初始化常规的直线移动，忽略误差

            Vector3 direct = Vector3.zero;
            float fMoveTime = 2f;
            switch (dataNew.enumMoveDir)
            {
                case Enum_MoveDirection.面向角色:
                    direct = Vector3.back;
                    break;
                case Enum_MoveDirection.角色同方向:
                    direct = Vector3.forward;
                    break;
                case Enum_MoveDirection.右:
                    direct = Vector3.right;
                    break;
                case Enum_MoveDirection.左:
                    direct = Vector3.left;
                    break;
            }
            // Time is distance over speed, so the end point lands the configured distance away,
            // e.g. 20 / 10 = 2 s; -1 gives 9999 s instead.
            if (dataNew.fMoveDistance == -1)
            {
                fMoveTime = 9999;
            }
            else
            {
                fMoveTime = dataNew.fMoveDistance / fMoveSpeed;
            }
            scriptItemMove.InitWithDirect(direct, fMoveTime);
            #endregion

            isStartMove = true;

            ShowHideModel(true);
            ItemManager.ins.AddMoveItem( scriptItemMove );
            return true;
        }

        /// <summary>
        /// Unlike the parameterless overload, this does not check fMoveSpeed or play an animation;
        /// the direction and duration come from the caller.
        /// </summary>
        public void StartMove(float accelerate, Vector3 direct , float fMoveTime)
        {
            scriptItemMove = transform.GetComponent<ItemMove>();
            if (!scriptItemMove)
            {
                scriptItemMove = gameObject.AddComponent<ItemMove>();
            }
            scriptItemMove.itemNode = this;

            // The accelerate setter also switches acceleration on, so a near-zero value is not
            // assigned at all.
            if ( Mathf.Abs(accelerate) > 0.00001f )
            {
                scriptItemMove.accelerate = accelerate;
            }

            scriptItemMove.InitWithDirect(direct , fMoveTime);
            isStartMove = true;

            ShowHideModel(true);
            ItemManager.ins.AddMoveItem( scriptItemMove );
        }


        /// <summary>
        /// Stores the squared distance on the XZ plane, with no square root, so any threshold
        /// compared with it must be squared too; e.g. offsets of 3 and 4 give 25.
        /// </summary>
        public void CounterDistance()
        {
            Vector2 v2Player;
            v2Player.x = PlayerManager.ins.transform.position.x;
            v2Player.y = PlayerManager.ins.transform.position.z;

            Vector2 v2Item;
            v2Item.x = transform.position.x;
            v2Item.y = transform.position.z;

            float dx = (v2Player.x - v2Item.x);
            float dy = (v2Player.y - v2Item.y);

            fDistance2Player = dx*dx + dy*dy;
        }

        /// <summary>
        /// Unity cannot start a coroutine on an inactive object, hence the activeSelf check.
        /// </summary>
        public void StartBomb(float delay)
        {
            if (!gameObject.activeSelf)
            {
                return;
            }
            StartCoroutine(BombDelay(delay));
        }

        /// <summary>
        /// After the delay it bursts 8 coins and requests removal; StopAllCoroutines in OnSpawned
        /// and OnDespawned cancels a pending bomb when the object is recycled.
        /// </summary>
        System.Collections.IEnumerator BombDelay(float time)
        {
            yield return new WaitForSeconds(time);
            EnemyAction.CreateMoney(8, Enum_BurstMoneyType.fly, transform);
            AddToBuffer();
        }

        /// <summary>
        /// iHurtNum indexes PlayerManager.lstBurstMoney, and a negative value skips the burst.
        /// Random.Range with ints excludes its upper bound, hence the +1, so min 2 and max 5 yield
        /// 2 to 5 inclusive.
        /// </summary>
        public void BurstMoneyBySkill()
        {
            if ( iHurtNum >= 0 && gameObject.activeSelf && isBurstMoney == false )
            {
                isBurstMoney = true;
                int iNum = UnityEngine.Random.Range( PlayerManager.lstBurstMoney[ iHurtNum ].iMinMoney , PlayerManager.lstBurstMoney[ iHurtNum ].iMaxMoney + 1 );
                EnemyAction.CreateMoney( iNum , Enum_BurstMoneyType.fly , transform );
                // 根据策划需求修改掉落物
                BurstDaoju_FromZhangAi(); 
            }
        }

        // 根据策划需求修改掉落物
        public void BurstDaoju_FromZhangAi()
        {
            float distance = PlayerManager.ins.attrSumStraightDis;
            // The drop distance is the player's accumulated straight distance plus how far the
            // item lies ahead along the player's forward axis, e.g. 500 + 12 = 512.
            distance += Vector3.Dot(PlayerManager.ins.transform.forward,transform.position - PlayerManager.ins.transform.position);
            Enum_ItemID eDaoju = RoadManager.ins.OnRoadDrop(distance,Enum_DropFrom.障碍);//获取生成道具类型

            BurstDaoJu(eDaoju);
        }
        private void BurstDaoJu( Enum_ItemID eDaoJu )
        {
            if ( eDaoJu == Enum_ItemID.None)
            {
                return;
            }
            Debug.LogError("NSNS not support");
        }

        /// <summary>
        /// Uses ItemMove.Init, so the object travels along its own rotated back axis with no time
        /// limit, and accelerates only when accelerate is not near zero.
        /// </summary>
        public void StartMove(float accelerate)
        {
            scriptItemMove = transform.GetComponent<ItemMove>();
            if (!scriptItemMove)
            {
                scriptItemMove = gameObject.AddComponent<ItemMove>();
            }
            scriptItemMove.itemNode = this;

            if (Mathf.Abs(accelerate) > 0.00001f)
            {
                scriptItemMove.accelerate = accelerate;
            }

            scriptItemMove.Init();
            isStartMove = true;

            ShowHideModel(true);
            ItemManager.ins.AddMoveItem( scriptItemMove );
        }


        /// <summary>
        /// Items with no enemy type are queued for removal first. The item's world position is
        /// taken to screen space by the main camera and back out through the UI camera, so the
        /// effect starts where the item appears on screen before ItemFly sends it toward its UI
        /// target.
        /// </summary>
        public void EnergyFly()
        {
            if ( enemyType == Enum_EnemyType.None)
            {
                ItemManager.AddNode2Buff( this , true , false );
            }

			Vector3 v3ScreenPos = Camera.main.WorldToScreenPoint( this.transform.position );

			Vector3 v3 = GameMainBLL.instance.cameraUI.ScreenToWorldPoint( v3ScreenPos );
			Transform trans = ObjectManager.LoadPrefab("Effect", "Eff_Role_EneryFly");

            if ( trans != null )
            {
                trans.parent = GameMainBLL.instance.transEnergyFlyParent;
                trans.localScale = Vector3.one;
                trans.position = v3;

                ItemFly itemFly = trans.GetComponent<ItemFly>();
                itemFly.Set( Enum_ItemFlyType.FlyToTarget_UI, null );
            }
        }

		/// <summary>
		/// Turns the object into a visible, gravity-driven body; isFallItem makes OnDespawned
		/// reverse this.
		/// </summary>
		public void StartFall_Money()
		{
			ShowHideModel( true );
			collider.enabled = true;

			rigidbody.useGravity = true;
			rigidbody.isKinematic = false;

			isFallItem = true;	
		}

        private void GetEnemyScript()
        {
            if ( type == Enum_ItemType.Enemy && !scriptEnemyAction )
            {
                scriptEnemyAction = transform.GetComponent<EnemyAction>();
            }
        }

        /// <summary>
        /// Forwards to the EnemyAction's own Reset, fetched fresh on each call rather than read
        /// from scriptEnemyAction; other item types do nothing.
        /// </summary>
        public void Reset()
        {
            if (type == Enum_ItemType.Enemy)
            {
                EnemyAction enemy = transform.GetComponent<EnemyAction>();
                if (enemy)
			    {
				    enemy.Reset();
			    }
            }
        }

        /// <summary>
        /// Clearing isStartMove halts any ItemMove without removing it. An ItemFly that is already
        /// moving is left alone; otherwise it flies to the sky under the player's bLarger buff and
        /// out of view in all other cases.
        /// </summary>
        public void ItemFly_Run()
        {
            isLockHurt = true;
            isStartMove = false;
            ItemFly itemFly = GetComponent<ItemFly>();
            if ( !itemFly )
            {
                itemFly = gameObject.AddComponent<ItemFly>();
            }
            if (!itemFly.isMove)
            {
                Enum_ItemFlyType iType = Enum_ItemFlyType.FlyOutOfView;

                if ( PlayerManager.ins.playerBuff.bLarger ) //大招
                {
                    iType = Enum_ItemFlyType.FlyToSky;
                }
                else
                {
                    iType = Enum_ItemFlyType.FlyOutOfView;
                }
                itemFly.Set(iType, this);
            }
        }

        /// <summary>
        /// Both Evbelio enemy types play the Fly state on animatorEnemy02Fly instead of using
        /// ItemFly when that animator is set, and Evbelio_XiaoGuai does so only while
        /// isShowScreenEnemy is set. Every other case uses ItemFly_Run. Hurt is locked and movement
        /// stopped either way.
        /// </summary>
        public void ItemFly_Enemy()
        {
            isLockHurt = true;
            isStartMove = false;

            #region// 小怪强化     
            
            if ( enemyType == Enum_EnemyType.Evbelio_XiaoGuai)
            {
                if (GameMainBLL_Evbelio.instance.isShowScreenEnemy)
                {
                    if (dataNew.animatorEnemy02Fly != null)
                    {
                        //1 逃跑
                        string strState = "Fly";
                        dataNew.animatorEnemy02Fly.Play(strState);
                    }
                    else
                    {
                        ItemFly_Run();
                    }
                }
                else
                {
                    //2 消失
                    ItemFly_Run();
                }
            }
            else if(enemyType == Enum_EnemyType.Evbelio_XiaoBoss)
            {
                if (dataNew.animatorEnemy02Fly != null)
                {
                    string strState = "Fly";
                    dataNew.animatorEnemy02Fly.Play(strState);
                }
                else
                {
                    ItemFly_Run();
                }
            }
            else
#endregion
            {
                ItemFly_Run();
            }

            
        }

        /// <summary>
        /// Fires and clears both removal callbacks even when the node is already deleted, then
        /// queues the node with ItemManager, passing forceDelete on, only in the None state.
        /// </summary>
        public void AddToBuffer(bool forceDelete)
        {
            if (OnDeleItemInViewBuffer != null)
            {
                OnDeleItemInViewBuffer(this);
                OnDeleItemInViewBuffer = null;
            }

            if (OnDeleItemHuXing != null)
            {
                OnDeleItemHuXing(this);
                OnDeleItemHuXing = null;
            }

            if (enumDeleteState == Enum_DeleteState.None)
            {
                ItemManager.AddNode2Buff(this, true, forceDelete);
            }
        }

        public void AddToBuffer()
        {
            if (OnDeleItemInViewBuffer != null)
            {
                OnDeleItemInViewBuffer(this);
                OnDeleItemInViewBuffer = null;
            }

            if (OnDeleItemHuXing != null)
            {
                OnDeleItemHuXing(this);
                OnDeleItemHuXing = null;
            }

            if (enumDeleteState == Enum_DeleteState.None)
            {
                ItemManager.AddNode2Buff(this, true, false);
            }
        }

        /// <summary>
        /// Resizes the BoxCollider on the first child of the Triggers child; returns without change
        /// when Triggers is missing or that child has no BoxCollider.
        /// </summary>
        public void SetCollider( Vector3 pos , Vector3 size )
        {
            Transform tran = transform.FindChild("Triggers");
            if ( !tran )
            {
                return;
            }
            Transform tran2 = tran.GetChild(0);
            if (!tran2)
            {
                return;
            }

            BoxCollider boxCollider = ( tran2.collider as BoxCollider ) ;
            if ( boxCollider != null )
            {
                boxCollider.center = pos;
                boxCollider.size = size;
            }
        }

        public Enum_ItemRoad GetRoad()
        {
            return itemRoad;
        }

        /// <summary>
        /// Two nodes are equal when they carry the same spawn index from InitIndex; list lookups
        /// such as Contains and Remove use this.
        /// </summary>
        public override bool Equals(object o)
        {
            ItemNode node = o as ItemNode;

            return !ReferenceEquals(node, null) && this.iIndex == node.iIndex;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Does nothing without a marker parent. The effect is loaded the first time the marker is
        /// shown, and for Evbelio_XiaoGuai every call, showing or hiding, advances the shared
        /// iMissionTargetCount that OnSpawned tests.
        /// </summary>
        public void ShowHideMissionTarget( bool isShow )
        {
            if (transParent_MissionTarget == null)
            {
                return;
            }

            if (isShow && objMissionTarget == null)
            {
                LoadMissionTargetEffect();
            }
            transParent_MissionTarget.gameObject.SetActive(isShow);

            #region// 小怪强化
            if (enemyType == Enum_EnemyType.Evbelio_XiaoGuai)
            {
                ItemManager.ins.iMissionTargetCount++;
            }            
            #endregion
        }

        /// <summary>
        /// Places the effect from the Effect pool under the marker parent with zero local offset,
        /// unit scale and no rotation, and keeps it in objMissionTarget so later shows do not load
        /// it again.
        /// </summary>
        private void LoadMissionTargetEffect()
        {
            if (transParent_MissionTarget == null)
            {
                Print.coutForce("ItemNode.LoadMissionTargetEffect() Mission target parent is null", Enum_Cout_Type.Error, Enum_Author.BJ);
                return;
            }

            string effName = "Eff_3D_MissionTarget";
            Transform tranEff = ObjectManager.LoadPrefab(Enum_PoolName.Effect.ToString(), effName);
            if (tranEff != null)
            {
                tranEff.name = effName;//remove (clone)
                tranEff.parent = transParent_MissionTarget;
                tranEff.localPosition = Vector3.zero;
                tranEff.localScale = Vector3.one;
                tranEff.localRotation = Quaternion.identity;

                objMissionTarget = tranEff.gameObject;
            }
        }

        /// <summary>
        /// Sets only the world Y Euler angle of transRotation and keeps X and Z: 0 for 角色同方向, -180
        /// for 面向角色, 90 for 右 and -90 for 左. The prefab ZA_Vehicle_HuoChe_Heng_Move ignores the
        /// first two.
        /// </summary>
        public void SetRotation(int iDirection)
        {
            if (dataNew.transRotation == null)
            {
                return;
            }

            Enum_MoveDirection EMove = (Enum_MoveDirection)iDirection;
            if ( this.strPrefabName == "ZA_Vehicle_HuoChe_Heng_Move" )
            {
                if ( EMove == Enum_MoveDirection.角色同方向 || EMove == Enum_MoveDirection.面向角色 )
                {
                    return;
                }    
            }

            Vector3 v3Rotation = dataNew.transRotation.eulerAngles;
            switch (EMove)
            {
                case Enum_MoveDirection.角色同方向:
                    v3Rotation.y = 0;
                    break;
                case Enum_MoveDirection.面向角色:
                    v3Rotation.y = -180;
                    break;
                case Enum_MoveDirection.右:
                    v3Rotation.y = 90;
                    break;
                case Enum_MoveDirection.左:
                    v3Rotation.y = -90;
                    break;
            }
            dataNew.transRotation.eulerAngles = v3Rotation;
        }

        /// <summary>
        /// Stretches the trigger's Z scale to fDistance and moves it back by half of that, so it
        /// extends behind the origin; e.g. 8 gives Z scale 8 at local z -4.
        /// </summary>
        public void SetTrigger_Move(float fDistance)
        {
            if (dataNew.transTrigger_Move == null)
            {
                return;
            }
            Vector3 v3Local = dataNew.transTrigger_Move.localPosition;
            Vector3 v3Scale = dataNew.transTrigger_Move.localScale;
            v3Scale.z = fDistance;

            v3Local.z = -fDistance / 2;

            dataNew.transTrigger_Move.localPosition = v3Local;
            dataNew.transTrigger_Move.localScale = v3Scale;
        }
    }//class_n
}//namespace dradevan.Item.
