/*
 * Moves its object in local space every LateUpdate at a stored velocity, either along the object's
 * own back axis (Init) or along a fixed direction for a set time, after which it snaps to the end
 * point and disables itself (InitWithDirect). ItemNode adds this component and sets itemNode
 * before calling either initializer, since both read itemNode.fMoveSpeed. The object moves only on
 * frames where itemNode.isStartMove is true.
 */
using UnityEngine;

namespace dradevan.Item
{
    public class ItemMove : MonoBehaviour
    {
        public ItemNode itemNode;

        public delegate void RemoveMoveItem( ItemMove node );
        /// <summary>
        /// ItemNode invokes this with the component and then clears it, just before destroying the
        /// component.
        /// </summary>
        public RemoveMoveItem OnRemoveMoveItem;
        Transform trans;
        Vector3 v3LoaclPosition; //当前点
        Vector3 v3Delta; //移动增量
        Vector3 v3Direct; //方向
        float fAccelerated;
        bool isHaveAccelerate = false;
        bool hasDirect = false; //有没有设置方向
        float fMovingTime;
        float fTimeAccumulate = 0;
        Vector3 thePosEnd;
        /// <summary>
        /// Setting a value also turns acceleration on; nothing in this class turns it off again.
        /// </summary>
        public float accelerate
        {
            get{ return fAccelerated; }
            set
            {
                fAccelerated = value;
                isHaveAccelerate = true;
            }
        }
        void Start()
        {
        }
        
        public void Init()
        {
            trans = transform;

            v3LoaclPosition = trans.transform.localPosition;
            v3Delta = trans.localRotation * Vector3.back * itemNode.fMoveSpeed;
        }

        public void InitWithDirect(Vector3 direct , float fMoveTime)
        {
            trans = transform;
            v3LoaclPosition = trans.transform.localPosition;
            // With a unit direct of (0,0,-1), speed 10 and time 2, the end point lies 20 units
            // along local -z from the start.
            thePosEnd = v3LoaclPosition + direct * itemNode.fMoveSpeed * fMoveTime;
            v3Delta = direct.normalized * itemNode.fMoveSpeed;
            hasDirect = true;
            v3Direct = direct.normalized;
            fMovingTime = fMoveTime;
            fTimeAccumulate = 0;
        }
        
        public void LateUpdate()
        {
            if (PlayerManager.ins == null)
            {
                return;
            }

            if (Time.timeScale == 0 || GameMainBLL.isPauseAllExceptHero)
            {
                return;
            }
            
            if ( PlayerManager.ins.fRunSpeed_Cur <= 0.00001f || PlayerManager.ins.dead )
            { return; }

            if (itemNode && itemNode.isStartMove)
            {
                if ( isHaveAccelerate )
                {
                    if (hasDirect)
                    {
                        v3Delta += v3Direct*fAccelerated*Time.smoothDeltaTime;
                    }
                    else
                    {
                        v3Delta += trans.localRotation * Vector3.back * fAccelerated * Time.smoothDeltaTime;
                    }
                }

                v3LoaclPosition += v3Delta * Time.smoothDeltaTime;
                trans.localPosition = v3LoaclPosition;

                if (hasDirect)
                {
                    fTimeAccumulate += Time.deltaTime;
                    // Once the elapsed time passes fMovingTime, the object is placed exactly on
                    // thePosEnd and the component is disabled, which stops further LateUpdate
                    // calls.
                    if (fTimeAccumulate > fMovingTime)
                    {
                        trans.localPosition = thePosEnd;
                        enabled = false;
                    }
                }
            }
        }
    }
}
