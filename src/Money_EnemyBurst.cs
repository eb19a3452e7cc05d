/*
 * Controls a dropped burst item that acts as a pickup coin. While it is not already moving, each
 * frame it checks whether it lies inside a box around the player and, if so, turns off its trigger
 * and gravity and starts flying toward collection. If it stays outside and keeps moving away,
 * ItemNode.AddToBuffer is called. A sideways clamp keeps it within reach of the player's lateral
 * movement, and OnSpawned and OnDespawned restore the collider, gravity, scale and checking state
 * for pool reuse.
 */
using UnityEngine;
using dradevan.Item;

/// <summary>
/// 掉落爆掉物视为怪物，通过特定值判断代入硬币计算
/// </summary>
public class Money_EnemyBurst : Money
{

    private bool bFarChecking;
    private float fWaitingTime;
    private float fCheckingTime;
    private float fDisFromRole;

    /// <summary>
    /// 开启慢速吸引距离Z上
    /// </summary>
    public float fDis_CiTie_Z = 5;
    public float fDis_CiTie_X = 8;

    /// <summary>
    /// 强制容错范围检查
    /// </summary>
    [HideInInspector]
    public bool bDrag = true;

    /// <summary>
    /// 长时间未触发碰撞检查判定超出想要时间上限（单位：秒）
    /// </summary>
    private float fWaitingTimeLimit = 3;

    /// <summary>
    /// 距离超出判定上限时检测次数时间
    /// </summary>
    private float fCheckingTimeLimit = 2;

    // Update is called once per frame
    private void Update()
    {
        // While everything except the hero is paused, neither the checks nor base.Update run.
        if(GameMainBLL.isPauseAllExceptHero)
            return;

        if (!bMoving)
        {
            CheckAutoCitie();
            CheckBurstDis();
        }

        base.Update();
    }

    public override void OnSpawned()
    {
        var trigger = GetComponent<CapsuleCollider>();
        if (trigger != null)
        {
            trigger.enabled = true;
        }

        if (transform.rigidbody != null)
        {
            transform.rigidbody.useGravity = true;
        }

        // The trigger gets the inverse scale to cancel the object's own: with fCoinScaleMax 2 the
        // object is scaled 2 and the trigger 0.5.
        transform.localScale = new Vector3(fCoinScaleMax, fCoinScaleMax, fCoinScaleMax);
        if(objTrigger != null)
            objTrigger.localScale = new Vector3(1 / fCoinScaleMax, 1 / fCoinScaleMax, 1 / fCoinScaleMax);
    }

    protected override void OnDespawned()
    {
        base.OnDespawned();
        
        if (rigidbody != null)
        {
            rigidbody.velocity = Vector3.zero;
        }

        // Clearing bFarChecking makes the next life start with a fresh wait before any distance
        // comparison.
        bFarChecking = false;
    }


    /// <summary>
    /// 延时一段时间
    /// </summary>
    /// <returns></returns>
    private System.Collections.IEnumerator CounterForDestroy()
    {
        yield return new WaitForSeconds(5);

    }

    /// <summary>
    /// 进入角色周边进行自我吸收（自动），也可主动触发
    /// </summary>
    private void CheckAutoCitie()
    {
        // A dead player stops both attraction and the drift-away check.
        if(PlayerManager.ins.dead)
            return;

        Vector3 roleGainingPos = PlayerManager.ins.transform.position;
        // The offset is measured along the player's forward and right axes; with the defaults an
        // item within 5 units ahead or behind and 8 to either side is collected, and the trigger
        // and gravity are switched off before ActiveMove.
        Vector3 d = transform.position - roleGainingPos;
        Vector3 forward = PlayerManager.ins.transform.forward.normalized;
        Vector3 right = PlayerManager.ins.transform.right.normalized;

        //符合吸收范围
        if (Mathf.Abs(Vector3.Dot(d, forward)) < fDis_CiTie_Z && Mathf.Abs(Vector3.Dot(d, right)) < fDis_CiTie_X)
        {

            var trigger = GetComponent<CapsuleCollider>();
            if (trigger != null)
            {
                trigger.enabled = false;
            }

            if (transform.rigidbody != null)
            {
                transform.rigidbody.useGravity = false;
            }

            ActiveMove(Enum_BurstMoneyType.fly);
            return;  //判断吸收成功
        }

        // The drift check is armed on the first frame outside the box, then waits
        // fWaitingTimeLimit (3 s) of frames spent outside before comparing distances.
        if (bFarChecking)
        {
            if (fWaitingTime < fWaitingTimeLimit)
            {
                fWaitingTime += Time.deltaTime;
                return;
            }

            float disCurrent = d.magnitude;
            // Each frame's distance is compared with the last one; an equal or shrinking distance
            // resets the timer, while growing for more than fCheckingTimeLimit (2 s) in a row
            // calls AddToBuffer. fDisFromRole starts at 0, so the first comparison after the wait
            // counts as growing.
            if (disCurrent > fDisFromRole)
            {
                fCheckingTime += Time.deltaTime;
                if (fCheckingTime > fCheckingTimeLimit)
                {
                    GetComponent<ItemNode>().AddToBuffer();
                }
            }
            else
            {
                //判断时重置时间
                fCheckingTime = 0;
            }
            fDisFromRole = disCurrent;
        }
        else
        {
            if (!PlayerManager.ins.dead)
            {
                bFarChecking = true;
                fWaitingTime = 0;
                fCheckingTime = 0;
                fDisFromRole = 0;
            }
        }

    }

    /// <summary>
    /// 检查是否远离，碰瓷自动吸收（需与角色下一定空间距离）
    /// </summary>
    private void CheckBurstDis()
    {
        // Uses posRoleInMiddle and only the sideways offset; clearing bDrag turns the clamp off.
        if (bDrag)
        {
            Vector3 roleGainingPos = PlayerManager.ins.posRoleInMiddle;
            Vector3 d = transform.position - roleGainingPos;
            Vector3 right = PlayerManager.ins.transform.right.normalized;

            float disX = Vector3.Dot(d, right);
            // The item is pulled back onto the line at ±offsetMove. With fDis_CiTie_X 8 and
            // fMaxDis 3, offsetMove is 5: disX 7 moves it 2 toward the middle and disX -6 moves it
            // 1 back, leaving ±5.
            float offsetMove = fDis_CiTie_X - PlayerManager.ins.moveHorizon.fMaxDis;

            if (disX > offsetMove)
            {
                transform.position = transform.position - (disX - offsetMove) * right;
            }
            else if (disX < -offsetMove)
            {
                transform.position = transform.position - (disX + offsetMove) * right;
            }
        }
    }
}
