/*
 * Concrete boss whose Start fills life, collects its model, animator, AI and four skill kinds from
 * child objects, and hides the model before calling the base Start. CastSkill casts a random ready
 * skill of the requested type. ChangeAnimator maps generic animator states onto this boss's own
 * enum. The effect loaders attach named effects through EffectManager to the boss or to the boss
 * camera.
 */
using UnityEngine;
using System.Collections;

public class ZhutianTongzi2 : BasicBoss
{

    /// <summary>
    /// View that ShowView reveals after a delay and DestroyCars knocks flying; both do nothing when
    /// it is null.
    /// </summary>
    public BossView scriptBossView = null;

    // Use this for initialization
    void Awake()
    {
        UniqueBoss();
    }

    /// <summary>
    /// Each OnSpawned re-registers the boss and reruns Start in full, rebuilding life and the skill
    /// arrays.
    /// </summary>
    void OnSpawned()
    {
        UniqueBoss();
        Start();
    }

    void Start()
    {
        // The move effect is reached through ins; on low quality or below it is disabled and the
        // reference cleared, so later null checks skip it.
        if (null != ins.effectBossMove)
        {
            ins.EffectBossMove(false);
            if (GodBLL.quality <= QuailtyType.LOW)
            {
                ins.effectBossMove.SetActive(false);
                ins.effectBossMove = null;
            }
        }

        fBossLife = fBossMaxLife;

        // The "shudun" child supplies the animator and model, and the "skill" child supplies all
        // skill components and the AI.
        animatorManager = transform.FindChild("shudun").GetComponent<BossAnimator>();

        fsSkills = transform.FindChild("skill").GetComponents<FarStrikeSkill>();
        fnSkills = transform.FindChild("skill").GetComponents<FarNormalSkill>();
        msSkills = transform.FindChild("skill").GetComponents<MeleeStrikeSkill>();
        mnSkills = transform.FindChild("skill").GetComponents<MeleeNormalSkill>();
        myAI = transform.FindChild("skill").GetComponent<BossAI>();

        bossObject = transform.FindChild("shudun").gameObject;
        // Model starts hidden here; Start itself never shows it again.
        bossObject.SetActive(false);

        base.Start();
    }


    public void ShowView()
    {
        // Shows the view after a one-second wait. WaitForSeconds counts scaled time, so a time
        // scale of 0 holds it back.
        StartCoroutine(ShowBossViewMethod());
    }

    IEnumerator ShowBossViewMethod()
    {
        yield return new WaitForSeconds(1.0f);
        if (null != scriptBossView)
        {
            scriptBossView.gameObject.SetActive(true);
        }
    }


    void Update()
    {
        if (!IsActive())
        {
            return;
        }
        if (GameMainBLL.isPauseAllExceptHero)
        {
            return;
        }
        if (Time.timeScale == 0)
        {
            return;
        }
        UpdateBossPosition();
    }


    /**
     * 销毁己方所有car
     */
    public override void DestroyCars()
    {
        if (null != scriptBossView)
        {
            scriptBossView.KnockFly();
        }
    }

    /**
     * 被击后无能状态结束。
     */
    public override void BeijiEnd()
    {
        ChangeAnimator(Enum_BossAnimatorState.idle);
        myAI.IncompleteReset();
    }


    public bool CastSkill(Enum_BossSkillType skillType)
    {
        //gonna randomly pick one skill and go
        BossSkill[] possibleSkills = GetSkillsByType(skillType);
        if (possibleSkills.Length == 0)
        {
            return false;
        }
        // Random start index, then a wrap-around scan. For 4 skills and firstSkill 3 the order is
        // 3, 0, 1, 2, and the first skill out of cooldown is cast and recorded.
        int firstSkill = Random.Range(0, possibleSkills.Length);
        for (int i = 0; i < possibleSkills.Length; ++i)
        {

            if (!possibleSkills[(firstSkill + i) % possibleSkills.Length].IsInCoolDown())
            {
                eCurSkillType = skillType;
                nSkillIndex = (firstSkill + i) % possibleSkills.Length;
                possibleSkills[(firstSkill + i) % possibleSkills.Length].CastSkill();
                return true;
            }
        }
        // Reached when the type has no ready skill; the recorded skill type and index are left
        // unchanged.
        return false;

    }


    public override void ChangeAnimator(Enum_BossAnimatorState eState)
    {
        Enum_Zhutian2AnimatorState eZtState = GetZhutianAnimatorState(eState);
        animatorManager.ChangeAnimatorState((int)eZtState);
    }

    private Enum_Zhutian2AnimatorState GetZhutianAnimatorState(Enum_BossAnimatorState eState)
    {
        switch (eState)
        {

            case Enum_BossAnimatorState.idle:
                return Enum_Zhutian2AnimatorState.idle;
            case Enum_BossAnimatorState.bossShow:
                return Enum_Zhutian2AnimatorState.bossShow;
            case Enum_BossAnimatorState.attacked:
                return Enum_Zhutian2AnimatorState.attacked;
            case Enum_BossAnimatorState.dead:
                return Enum_Zhutian2AnimatorState.dead;

            // Unknown states log a message and fall back to idle.
            default:
                Debug.Log("这尼玛绝逼搞错了，程序员快来查查");
                return Enum_Zhutian2AnimatorState.idle;

        }
    }

    public override void ChangeAnimator_DoAttack(int iState)
    {
        // Passes the raw attack number to the animator without mapping.
        animatorManager.ChangeAnimatorState(iState);
    }

    public override void LoadEffect_chuchang()
    {
        // The effect is parented to the boss and reset to zero local position and rotation.
        Transform effect = EffectManager.LoadEffect("BOSS_ZTTZ_chuchang",transform);
        effect.localPosition = Vector3.zero;
        effect.localRotation = Quaternion.identity;
    }

    public override void LoadEffect_Ultimate()
    {
        Transform effect = EffectManager.LoadEffect("BOSS_ZTTZ_Ultimate", transform);
        effect.localPosition = Vector3.zero;
        effect.localRotation = Quaternion.identity;
        effect.localScale = new Vector3(1, 1, 1);
    }

    public override void LoadText_Ultimate()
    {
        Transform effect = EffectManager.LoadEffect("SkillText_ZTTZ_0", GameMainBLL.instance.bossCamera.transform);
        effect.localPosition = Vector3.zero;
        effect.localRotation = Quaternion.identity;
    }
}
