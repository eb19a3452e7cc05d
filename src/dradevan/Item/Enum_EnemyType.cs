/*
 * Enemy kinds. None is -1 so that the real kinds start at 0 with Human1, and all values are
 * implicit, so each member's number comes from its position.
 */
using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 敌人类型
    /// </summary>
    public enum Enum_EnemyType
    {
        None = -1,
        Human1,
        Boss_ZhutianTongzi,
        Human2,
        HJ_Eye,
        HJ_LaoShu,
        Boss_DuMoJiang,
        Boss_ZhutianTongzi2,
        Boss_ZhutianTongzi3,
        Boss_DuMoJiang2,
        Boss_DuMoJiang3,
        Endless_Boss_ZhutianTongzi,
        Endless_Boss_ZhutianTongzi2,
        Endless_Boss_ZhutianTongzi3,
        Endless_Boss_DuMoJiang,
        Endless_Boss_DuMoJiang2,
        Endless_Boss_DuMoJiang3,
        Evbelio_XiaoGuai,
        Evbelio_XiaoBoss,

        /// <summary>
        /// EnumLength is 18, one past Evbelio_XiaoBoss at 17, and stays last so it remains the
        /// count of real kinds.
        /// </summary>
        EnumLength,
    }
}
