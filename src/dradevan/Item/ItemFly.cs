/*
 * Moves a pickup or effect along one of several flight paths chosen by Enum_ItemFlyType. A caller
 * picks the path with Set, and Run computes that path's target, start point and timing, then
 * enables the component and raises bMoving. LateUpdate drives the flight each frame. FlyOutOfView
 * and FlyToSky hand the motion to an iTween and clear bMoving at once, and FlyToPlayer steers with
 * growing speed. The FlyToTarget kinds advance a 0-to-1 progress by a fixed amount per frame and
 * act on arrival. OnSpawned and OnDespawned both switch the component off, and OnDespawned also
 * clears per-flight state.
 */
#region

using System;
using UnityEngine;
using JetBrains.Annotations;
using dradevan.Tools;

#endregion

namespace dradevan.Item
{
    public class ItemFly : MonoBehaviour
    {
        #region 构造函数

        /// <summary>
        /// Shared by every ItemFly, so changing it changes the step of all of them. It is applied
        /// per frame, not per second: at 0.035, progress reaches 1 on the 29th frame (28 × 0.035 =
        /// 0.98, 29 × 0.035 = 1.015) whatever the frame rate.
        /// </summary>
        public static float fFlyStepDelta = 0.035f;
        /// <summary>
        /// True from Run until the flight ends; the iTween paths clear it on their first update
        /// even though the tween keeps moving the object.
        /// </summary>
        public bool isMove
        {
            get { return bMoving; }
        }

        // Use this for initialization
        void Start()
        {

        }

        /// <summary>
        /// A freshly spawned item stays still until Set or Run enables it.
        /// </summary>
        void OnSpawned()
        {
            this.enabled = false;
        }

        /// <summary>
        /// Drops the item reference and removes any iTween left on the object, so a tween cannot
        /// keep moving the reused instance. It also restores the unit scale that FlyToTarget
        /// shrinks to 0.0625.
        /// </summary>
        void OnDespawned()
        {
            this.enabled = false;
            bMoving = false;
            itemNode = null;

            if (scriptITween != null)
            {
                Destroy(scriptITween);
                scriptITween = null;
            }

            this.transform.localScale = Vector3.one;
        }

        void LateUpdate()
        {
            // The progress paths advance per frame rather than per elapsed time, so this check is
            // what halts them while time is stopped or only the hero is running.
            if (Time.timeScale == 0 || GameMainBLL.isPauseAllExceptHero)
            {
                return;
            }
            // flyType is read every frame, so changing it mid-flight switches the path without
            // rerunning the setup in Run.
            if (bMoving)
            {
                switch (flyType)
                {
                    case Enum_ItemFlyType.FlyToPlayer:
                        FlyToPlayer();
                        break;
                    case Enum_ItemFlyType.FlyOutOfView:
                        FlyOutOfView();
                        break;
                    case Enum_ItemFlyType.FlyToSky:
                        FlyToSky();
                        break;
                    case Enum_ItemFlyType.FlyToTarget:
                        FlyToTarget();
                        break;
                    case Enum_ItemFlyType.FlyToTarget_UI:
                        FlyToTarget_UI();
                        break;
                    case Enum_ItemFlyType.FlyToTarget_Mission:
                        FlyToTarget_Mission();
                        break;
                    case Enum_ItemFlyType.FlyToTarget_Money:
                        FlyToTarget_Money();
                        break;
                    case Enum_ItemFlyType.FlyToTarget_Fruit:
                        FlyToTarget_Fruit();
                        break;
                }

            }
        }

        /// <summary>
        /// Starts a single linear tween to the target computed in Run and clears bMoving, so this
        /// runs once per flight; iTween calls MoveOverEvent when the tween completes.
        /// </summary>
        private void FlyToSky()
        {
            bMoving = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", v3Target, "islocal", false, "easeType", iTween.EaseType.linear, "time", fFlyTime, "oncomplete", "MoveOverEvent"));
            // The tween component is kept so OnDespawned can remove it if the item is despawned
            // mid-tween.
            scriptITween = transform.GetComponent<iTween>();
        }

        /// <summary>
        /// Same hand-off as FlyToSky, but with a bouncing ease and the time Run chose from the
        /// item's road.
        /// </summary>
        private void FlyOutOfView()
        {
            bMoving = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", v3Target, "islocal", false, "easeType", iTween.EaseType.easeOutBounce, "time", fFlyTime, "oncomplete", "MoveOverEvent"));
            scriptITween = transform.GetComponent<iTween>();
        }

        private void FlyToTarget()
        {
            // Slerp treats both points as vectors from the world origin, so the path bows around
            // the origin instead of running straight. The position uses the progress value from
            // before it is increased, so the last drawn point at the default step is 0.98 of the
            // way.
            Vector3 tmpV3 = Vector3.Slerp(v3StartPosition, v3Target, fFlyStep);
            fFlyStep += fFlyStepDelta;
            base.transform.position = tmpV3;

            // On arrival the node is handed to ItemManager.AddNode2Buff with the same two flags
            // every time.
            if (fFlyStep >= 1)
            {
                bMoving = false;
                ItemManager.AddNode2Buff(this.itemNode, true, false);
            }
        }

        private void FlyToTarget_UI()
        {
            Vector3 tmpV3 = Vector3.Slerp(v3StartPosition, v3Target, fFlyStep);
            fFlyStep += fFlyStepDelta;
            base.transform.position = tmpV3;

            // On arrival this object is returned through the Effect pool, and an Eff_2D_EnergyXiFu
            // effect is placed under transEnergyFlyParent at this object's local position.
            if (fFlyStep >= 1)
            {
                bMoving = false;
                ObjectManager.Destroy("Effect", transform);
                var go = ObjectManager.LoadPrefab("Effect", "Eff_2D_EnergyXiFu");

                if (go != null)
                {
                    go.parent = GameMainBLL.instance.transEnergyFlyParent;
                    go.localScale = Vector3.one;
                    go.localPosition = transform.localPosition;
                }
            }
        }

        private void FlyToTarget_Mission()
        {
            Vector3 tmpV3 = Vector3.Slerp(v3StartPosition, v3Target, fFlyStep);
            float tmpFlyStepDelta = fFlyStepDelta;
            // isUseCustomStep lets one instance use its own fCustomStep instead of the shared
            // fFlyStepDelta; only the Mission, Money and Fruit paths check it.
            if (isUseCustomStep)
            {
                tmpFlyStepDelta = fCustomStep;
            }
            fFlyStep += tmpFlyStepDelta;
            base.transform.position = tmpV3;

            if (fFlyStep >= 1)
            {
                bMoving = false;
                // The item is returned through the GameNode pool on arrival.
                ObjectManager.Destroy("GameNode", transform);
            }
        }
        private void FlyToTarget_Fruit()
        {
            // Unlike the other target paths, this one uses Lerp, so the fruit travels in a
            // straight line between the two points.
            Vector3 tmpV3 = Vector3.Lerp(v3StartPosition, v3Target, fFlyStep);
            float tmpFlyStepDelta = fFlyStepDelta;
            if (isUseCustomStep)
            {
                tmpFlyStepDelta = fCustomStep;
            }
            fFlyStep += tmpFlyStepDelta;
            base.transform.position = tmpV3;

            if (fFlyStep >= 1)
            {
                // Arrival deactivates the object instead of returning it to a pool.
                bMoving = false;
                this.enabled = false;
                this.gameObject.SetActive(false);
            }
        }
        private void FlyToTarget_Money()
        {
            // Both ends are taken relative to v3Center and slerped, so the item swings around that
            // center rather than around the world origin, and the center is then added back. The
            // sideways shift of the center from the midpoint is what bends the path.
            Vector3 relativeCenterStart = v3StartPosition - v3Center;
            Vector3 relativeCenterEnd = v3Target - v3Center;
            transform.position = Vector3.Slerp(relativeCenterStart, relativeCenterEnd, fFlyStep);
            transform.position += v3Center;
            float tmpFlyStepDelta = fFlyStepDelta;
            if (isUseCustomStep)
            {
                tmpFlyStepDelta = fCustomStep;
            }
            fFlyStep += tmpFlyStepDelta;

            if (fFlyStep >= 1)
            {
                bMoving = false;
                ObjectManager.Destroy("GameNode", transform);
            }
        }

        /// <summary>
        /// Reached through iTween's oncomplete after a FlyToSky or FlyOutOfView tween, and passes
        /// false to the node's AddToBuffer.
        /// </summary>
        private void MoveOverEvent()
        {
            itemNode.AddToBuffer(false);
        }

        /// <summary>
        /// Speed grows by fAcceleration per second, and each frame the item steps toward a point
        /// 0.9 above the player's origin. For example, speed 20, acceleration 10 and a 0.02 s frame
        /// give speed 20.2 and a step of 0.404. When the remaining distance is shorter than the
        /// step, the item snaps onto the player's origin. bMoving stays true, so it keeps following
        /// the player every frame.
        /// </summary>
        private void FlyToPlayer()
        {
            fSpeed += fAcceleration * Time.smoothDeltaTime;
            float moveTimes = fSpeed * Time.smoothDeltaTime;
            Vector3 v3Dis = PlayerManager.ins.transform.position + Vector3.up * 0.9f - transform.position;
            if (v3Dis.magnitude < moveTimes)
            {

                transform.position = PlayerManager.ins.transform.position;
            }
            else
            {
                transform.position += (v3Dis).normalized * moveTimes;
            }
        }

        /// <summary>
        /// Records the node and path, then starts the flight; the node supplies position, rotation
        /// and road for FlyOutOfView and FlyToSky.
        /// </summary>
        public void Set(Enum_ItemFlyType flyType, ItemNode itemNode)
        {
            this.itemNode = itemNode;
            this.flyType = flyType;
            this.Run();
        }

        /// <summary>
        /// Starts a flight by the enum's numeric value with no item node attached.
        /// </summary>
        public void Set(int type)
        {
            this.itemNode = null;
            this.flyType = (Enum_ItemFlyType)(type);
            this.Run();
        }

        /// <summary>
        /// Each case sets only the fields its own path reads, and fields belonging to other paths
        /// keep what the last flight left. Whatever the type, the setup ends by enabling the
        /// component and raising bMoving.
        /// </summary>
        public void Run()
        {
            switch (flyType)
            {
                case Enum_ItemFlyType.FlyOutOfView:
                    // Without a node there is no road or position to fly from, so the target and
                    // time stay as they were.
                    if ((bool)itemNode)
                    {
                        Enum_ItemRoad road = itemNode.GetRoad();

                        switch (road)
                        {
                            case Enum_ItemRoad.Left:
                                // Side roads fly fBaseFlyDistance (20 units) outward along the
                                // item's own left or right, over 0.5 s.
                                v3Target = itemNode.transform.position + itemNode.transform.rotation * Vector3.left * fBaseFlyDistance;
                                fFlyTime = 0.5f;
                                break;
                            case Enum_ItemRoad.Middle:
                                Vector3 dirOfFly = Vector3.left;
                                // The middle road picks a side at random, with rolls below 50
                                // choosing right. It flies twice as far (40 units) in half the
                                // time (0.25 s).
                                int rand = ConstTools.RandomInRange(0, 100);
                                if (rand < 50)
                                {
                                    dirOfFly = Vector3.right;
                                }

                                v3Target = itemNode.transform.position + itemNode.transform.rotation * dirOfFly * fBaseFlyDistance * 2;
                                fFlyTime = 0.25f;
                                break;
                            case Enum_ItemRoad.Right:
                                v3Target = itemNode.transform.position + itemNode.transform.rotation * Vector3.right * fBaseFlyDistance;
                                fFlyTime = 0.5f;
                                break;
                        }
                    }
                    break;
                case Enum_ItemFlyType.FlyToSky:
                    // The target is 100 units ahead of the node and fBaseFlyDistance above it,
                    // both measured in the node's rotated frame.
                    v3Target = itemNode.transform.position + itemNode.transform.rotation * (Vector3.forward * 100 + Vector3.up * fBaseFlyDistance);
                    fFlyTime = 0.5f;
                    break;
                case Enum_ItemFlyType.FlyToPlayer:
                    // Speed starts at fPrimaryMoveSpeed and is multiplied by 2.5 when the player
                    // has any of the three buffs, so 20 becomes 50. Without a PlayerManager the
                    // base speed is used.
                    fSpeed = fPrimaryMoveSpeed * 1f;
                    if (PlayerManager.ins)
                    {
                        if (PlayerManager.ins.playerBuff.bSpeedUp || PlayerManager.ins.playerBuff.bSkillBuff || PlayerManager.ins.playerBuff.bChargeRunning)
                        {
                            fSpeed *= 2.5f;

                        }
                    }
                    break;
                case Enum_ItemFlyType.FlyToTarget:
                    v3Target = GameMainBLL.instance.transEnergyTarget.position;
                    // The start point takes the target's z, so the flight stays in the target's
                    // depth plane, and progress restarts at 0.
                    v3StartPosition = base.transform.position;
                    v3StartPosition.z = v3Target.z;
                    fFlyStep = 0;
                    // Shrinks the item to 1/16 of its scale for the flight; OnDespawned sets it
                    // back to one.
                    base.transform.localScale = Vector3.one * 0.0625f;
                    break;
                case Enum_ItemFlyType.FlyToTarget_UI:
                    v3Target = GameMainBLL.instance.transEnergyTarget.position;
                    v3StartPosition = base.transform.position;
                    v3StartPosition.z = v3Target.z;
                    fFlyStep = 0;
                    break;
                case Enum_ItemFlyType.FlyToTarget_Mission:
                    v3Target = GameMainBLL_Evbelio.instance.trans_FlyTarget_Mission.position;
                    v3StartPosition = base.transform.position;
                    v3StartPosition.z = v3Target.z;
                    fFlyStep = 0;
                    break;
                case Enum_ItemFlyType.FlyToTarget_Money:
                    v3Target = GameMainBLL_Evbelio.instance.trans_FlyTarget_Money.position;
                    v3StartPosition = base.transform.position;
                    v3StartPosition.z = v3Target.z;
                    // The center starts at the midpoint. For example, start (0,0,z) and target
                    // (4,4,z) give (2,2,z), and an offset of 0.6 moves it to (2.6,2,z), or to
                    // (1.4,2,z) when the sign is flipped.
                    v3Center = (v3StartPosition + v3Target) * 0.5f;
                    // The float Random.Range draws from fOffset_Min to fOffset_Max, and a second
                    // roll below 50 then flips the sign, so the flip matters most when both limits
                    // share a sign.
                    float xOffsetDis = UnityEngine.Random.Range(fOffset_Min, fOffset_Max);
                    Vector3 v3Offset = new Vector3(xOffsetDis, 0, 0);
                    int nNewOffsetFlag = ConstTools.RandomInRange(1, 100);
                    if (nNewOffsetFlag < 50)
                    {
                        v3Offset *= -1;
                    }
                    v3Center += v3Offset;
                    fFlyStep = 0;
                    break;
                case Enum_ItemFlyType.FlyToTarget_Fruit:
                    v3Target = GameMainBLL_Evbelio.instance.trans_FlyTarget_Fruit.position;
                    v3StartPosition = base.transform.position;
                    v3StartPosition.z = v3Target.z;
                    fFlyStep = 0;
                    break;
            }
            this.enabled = true;
            bMoving = true;
        }

        #endregion

        #region 静态数据
        const float fBaseFlyTime = 0.5f;
        /// <summary>
        /// Sets the sideways distance for FlyOutOfView and the height for FlyToSky.
        /// </summary>
        const float fBaseFlyDistance = 20f;
        #endregion

        #region 公开数据
        /// <summary>
        /// Added to the FlyToPlayer speed per second of smoothed frame time.
        /// </summary>
        public float fAcceleration = 10.0f;
        /// <summary>
        /// 控制进度条每一帧前进的步长
        /// </summary>
        public float fCustomStep = 0.035f;
        /// <summary>
        /// 控制中心点偏移
        /// </summary>
        public float fOffset_Min = -1.0f;
        public float fOffset_Max = 1.0f;
        /// <summary>
        /// Set overwrites this field, and LateUpdate dispatches on its current value.
        /// </summary>
        public Enum_ItemFlyType flyType;
        #endregion

        #region 私有数据
        private bool bMoving = false;

        /// <summary>
        /// Starting speed for FlyToPlayer, before any buff multiplier.
        /// </summary>
        public float fPrimaryMoveSpeed;
        private float fSpeed;
        ItemNode itemNode;

        /// <summary>
        /// Destination for every path except FlyToPlayer, which aims at the player's live position.
        /// </summary>
        private Vector3 v3Target;
        /// <summary>
        /// Tween duration; only the iTween paths read it.
        /// </summary>
        private float fFlyTime;
        iTween scriptITween;

        //update 方式
        float fFlyStep = 0;
        /// <summary>
        /// Where the progress paths interpolate from; Run sets it from the current position.
        /// </summary>
        Vector3 v3StartPosition;
        /// <summary>
        /// 控制进度条每一帧前进的步长  是否启用自定义步长
        /// </summary>
        public bool isUseCustomStep = false;
        /// <summary>
        /// 三点一线的中心点
        /// </summary>
        Vector3 v3Center;
        #endregion
    }
}
