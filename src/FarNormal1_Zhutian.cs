/*
 * Far normal boss skill: casting plays attack animation 1 and spawns a "Car" item one unit above
 * the boss. AttackEnd returns the boss to idle, marks the AI idle and resets its common cooldown
 * before the ending step.
 */
using UnityEngine;

public class FarNormal1_Zhutian : FarNormalSkill {

	private Enum_BossHorizonState eCastCondition_HorizonState;

	// Use this for initialization
	void Start () {
	
	}
	
    public override void Update()
    {

    }

	public void StartSkill()
	{
		// CanAttack always returns true, so this goes straight to the attack step.
		if (CanAttack ()) {
			eSkillStep = Enum_BossSkillStep.attack;
			Attack();
		}
		else{
			eSkillStep = Enum_BossSkillStep.prepareWalk;
			PrepareWalk();
		}
	}

	public bool CanAttack()
	{
		return true;
	}
	
	public void PrepareWalk(){
	}

	public void prepareWalkEnd()
	{
		eSkillStep = Enum_BossSkillStep.attack;
		Attack ();
	}

	public void Attack()
	{
	}

	public override void AttackEnd(){
		BasicBoss.ins.ChangeAnimator (Enum_BossAnimatorState.idle);
		BasicBoss.ins.myAI.bIdle = true;
		BasicBoss.ins.myAI.ResetCommonCD ();


		// The step is set to ending before SkillEnding runs.
		eSkillStep = Enum_BossSkillStep.ending;
		SkillEnding ();
	}

	public void SkillEnding(){

	}


	/**
     * 技能是否在CD中
     */
	public override bool IsInCoolDown(){
		
		
		// Never reports cooldown, so a boss that skips cooled-down skills can always pick this
		// one.
		return false;
	}
	
	/**
     * 释放技能
     */
	public override void CastSkill(){
		
		BasicBoss.ins.ChangeAnimator_DoAttack (1);
		
		dradevan.Item.ItemNode item=dradevan.Item.ItemManager.CreateSingleItem( "Car");
		
		item.transform.position=BasicBoss.ins.transform.position;
		item.transform.Translate(Vector3.up*1);
		
	}
	
	/**
     * 伤害生效的一霎那
     */
	public override void HurtPoint(){
	}
	
	/**
     * 技能被打断
     */
	public override void InterruptSkill(){

	}

	/**
     * 屏幕时间暂停
     */
	public override void PauseSkill(){}
	
	/**
     * 屏幕时间恢复
     */
	public override void ResumeSkill(){}

	
}
