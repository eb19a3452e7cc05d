using System.Globalization;
using UnityEngine;
using dradevan.Item;
using dradevan.Tools;

/// <summary>
/// The hero's skills as they act on a run: what they set up when a game starts, and how much
/// longer they make a buff last. Each form (RoleData.NSNS_FormType) has one skill, named by its
/// Skill_ID_1 column in PublicData.arrRoleAttr (whose last column describes it); its value is read
/// from the skill table (PublicData.List_Skill_Data, columns Read_Data_Node.Enum_Skill_Type):
/// the start value plus the step of each level above 1. Without a form or a table row a skill
/// gives nothing.
/// </summary>
public static class SkillManager
{
	/// <summary>
	/// Applies the skills' special effects when a run starts (after PlayerManager set the run's
	/// counts for one skill use): Lgn uses the recorder for free that many times, Dabai sprints the
	/// high sprint for free that many times, Nvwang may sprint that many times in a row (5 at most).
	/// </summary>
	public static void SetSpecial_InitGame()
	{
		RoleData.NSNS_FormType form = GodBLL.formType_NSNS;
		float fValue;
		if (!GetSkillValue(form, out fValue))
		{
			return;
		}
		GameUIRootBLL uiRoot = GameMainBLL.instance.uiRootBLL;
		int iValue = Mathf.FloorToInt(fValue + 0.5f);
		switch (form)
		{
			case RoleData.NSNS_FormType.Lgn:
				uiRoot.iNum_AutoJiLuYi = iValue;
				break;
			case RoleData.NSNS_FormType.Dabai:
				uiRoot.iNum_Auto_ChargeRunning = iValue;
				break;
			case RoleData.NSNS_FormType.Nvwang:
				uiRoot.iNum_SkillCount = Mathf.Clamp(iValue, 1, 5);
				uiRoot.iNum_SkillCountCur = uiRoot.iNum_SkillCount;
				break;
			default:
				return;
		}
		Print.coutForce("SkillManager: skill of " + form + " at run start, value " + iValue);
	}

	/// <summary>
	/// The time the skills add to the buff of that effect: Nvchongke makes every timed item last
	/// her skill's value longer.
	/// </summary>
	public static float StrengthenBuff_BySkill(Enum_ItemSingleEffect effect)
	{
		if (GodBLL.formType_NSNS != RoleData.NSNS_FormType.Nvchongke)
		{
			return 0f;
		}
		switch (effect)
		{
			case Enum_ItemSingleEffect.WuDi:
			case Enum_ItemSingleEffect.AddSpeed:
			case Enum_ItemSingleEffect.CiTie:
			case Enum_ItemSingleEffect.JinBiShuangBei:
			case Enum_ItemSingleEffect.DoubleEnergy:
				break;
			default:
				return 0f;
		}
		float fValue;
		if (!GetSkillValue(GodBLL.formType_NSNS, out fValue))
		{
			return 0f;
		}
		return fValue;
	}

	/// <summary>
	/// The value of the form's skill at the form's level; false without a form or a table row.
	/// </summary>
	private static bool GetSkillValue(RoleData.NSNS_FormType form, out float fValue)
	{
		fValue = 0f;
		if (form == RoleData.NSNS_FormType.EnumLength)
		{
			return false;
		}
		int iSkillID;
		if (!int.TryParse(GodBLL.publicData.GetRoleAttr(form, PublicData.Enum_RoleAttrIndex.Skill_ID_1, 0), out iSkillID))
		{
			return false;
		}
		Read_Data_Node node;
		if (!GodBLL.publicData.List_Skill_Data.TryGetValue(iSkillID, out node) || node.strStageStarData == null
			|| node.strStageStarData.Length <= (int)Read_Data_Node.Enum_Skill_Type.技能升级效果)
		{
			Print.coutForce("SkillManager: no skill " + iSkillID + " of " + form + " in the skill table", Enum_Cout_Type.Warning);
			return false;
		}
		float fStart;
		float fStep;
		if (!float.TryParse(node.strStageStarData[(int)Read_Data_Node.Enum_Skill_Type.技能初始数值], NumberStyles.Float, CultureInfo.InvariantCulture, out fStart))
		{
			return false;
		}
		if (!float.TryParse(node.strStageStarData[(int)Read_Data_Node.Enum_Skill_Type.技能升级效果], NumberStyles.Float, CultureInfo.InvariantCulture, out fStep))
		{
			fStep = 0f;
		}
		// NSNS_formData holds one level per form but the last (Nvwang); that one counts as level 1.
		int iLevel = 1;
		if ((int)form < GodBLL.NSNS_formData.Length)
		{
			iLevel = Mathf.Max(1, GodBLL.NSNS_formData[(int)form].level);
		}
		fValue = fStart + fStep * (iLevel - 1);
		return true;
	}
}
