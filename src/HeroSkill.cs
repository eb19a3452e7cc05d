/*
 * A skill projectile that moves forward each frame and removes itself once it is too far from the
 * player or has flown too far in total. Its damage is computed on start from weapon data for the
 * current role type and weapon level, plus a level bonus for the standard role. When it touches
 * items, OnItemCollider knocks obstacles away, credits kills and score, launches active enemies,
 * damages bosses and buffers other items.
 */
using System;
using UnityEngine;
using dradevan.Item;

public class HeroSkill : EffectParent
{
    public float fSkillDamage;
    
    public float fRunSpeed = 70f;
    //角色距离  
    public float fDistanceFromPlayer = 120f;
    //最远飞出起点距离
    public float fDistanceFromStart = 200f;
    /// <summary>
    /// Distance flown since the last Start, compared with fDistanceFromStart each frame.
    /// </summary>
    protected float fDistanceTotal;

    void Start()
    {
        fDistanceTotal = 0f;
        // Without a PlayerManager instance, fSkillDamage keeps its previous value.
        if (PlayerManager.ins != null)
        {
            int iWeapon = PlayerManager.ins.GetRoleLevelWeapon();
            int iTypeName = GodBLL.GetTypeName(GodBLL.roleTypeInGame);
            // For example, type name 2 gives prop ID 301. The weapon level is 1-based, hence
            // iWeapon - 1.
            int PropID = (iTypeName + 1) * 100 + 1;

            string strHurt = GodBLL.publicData.GetWeaponData(PropID, iWeapon - 1, (int)Enum_WeaponData.Hurt);
            fSkillDamage = Single.Parse(strHurt);

            AdditionalDamageByHero();
        }

        
    }

    void AdditionalDamageByHero()
    {
        //标准角色自身提升伤害
        if (GodBLL.roleTypeInGame == Enum_RoleTypeInGame.StandardRole)
        {
            int iLevel = PlayerManager.ins.GetRoleLevel();
            int iTypeName = GodBLL.GetTypeName(GodBLL.roleTypeInGame);

            // The table is indexed by role type and 1-based role level, so level 1 reads column 0.
            float iAdded = PublicData.fRoleAttribute[iTypeName, iLevel - 1];
            fSkillDamage += iAdded;
        }
    }

    protected void OnSpawned()
    {
        // Re-running Start resets the flown distance and recomputes damage each time OnSpawned is
        // invoked, before the base spawn logic runs.
        Start();
        base.OnSpawned();
    }

    void Update()
    {
        //飞出
        transform.Translate(Vector3.forward * fRunSpeed * Time.deltaTime);
        // Translate moves along the local forward axis by this same step, so the counter tracks
        // the path actually flown.
        fDistanceTotal += fRunSpeed * Time.deltaTime;

        //离起点过远
        if ((transform.position - PlayerManager.ins.transform.position).magnitude > fDistanceFromPlayer)
        {
            DestroySelf();
        }
        if (fDistanceTotal > fDistanceFromStart)
        {
            DestroySelf();
        }
    }

    public virtual void OnItemCollider(ItemNode item, ItemTrigger trigger)
    {
        switch (item.type)
        {
            case Enum_ItemType.ZhangAi:
                item.HideTriggers();
                trigger.ItemFly();
                if (trigger.type == Enum_ItemTriggerType.HitEnemy ||
                    trigger.type == Enum_ItemTriggerType.HurtOrHitEnemy)
                {
                    if (item.enemyType != Enum_EnemyType.None)
                    {
                        PlayerManager.ins.AddEnergy(item);
                        // The true argument records this kill as one done by a skill.
                        PlayerManager.ins.playerCount.KillEnemy(item, true);
                        SoundManager.PlaySoundEffect_Evbelio("Sound_Eff_monster_break", null, null, 0f);
                    }
                }
                //場景牆壁，加分
                if ((trigger.iEffect & 4) != 0)
                {
                    GameMainBLL_Evbelio.instance.Delegate_OnAddScore(item.iEndlessScore, item);
                }
                break;
            case Enum_ItemType.Enemy:
                switch (trigger.type)
                {
                    case Enum_ItemTriggerType.DestroyEnemy:
                        // Only an active enemy is launched; inactive ones are left alone.
                        EnemyAction ea = item.transform.GetComponent("EnemyAction") as EnemyAction;
                        if (ea != null && ea.bActive)
                        {
                            ea.FlyOut();
                        }
                        break;
                    case Enum_ItemTriggerType.HitBoss:
                        // Boss damage uses the fSkillDamage computed in Start and is skipped once
                        // the player is dead.
                        if (item.transform.GetComponent<BasicBoss>().IsActive() && !PlayerManager.ins.dead)
                        {
                            item.transform.GetComponent<BasicBoss>().SufferHit(fSkillDamage);
                        }
                        break;
                    case Enum_ItemTriggerType.Attack:
                        break;
                }
                break;
            case Enum_ItemType.Collider:
                break;
            case Enum_ItemType.JinBi:
                break;
            case Enum_ItemType.Other:
                switch (trigger.type)
                {
                    case Enum_ItemTriggerType.HurtOrDisappear:
                        item.AddToBuffer();
                        break;
                }
                break;
        }
    }
}
