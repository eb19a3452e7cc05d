using UnityEngine;

namespace dradevan.Item
{
    /// <summary>
    /// 触发物体的动画类型
    /// </summary>
    public enum Enum_TriggerAnimatorType
    {
        /// <summary>
        /// UseAnimationName has a name-based path, unlike the fixed animation members.
        /// </summary>
        None,
        QuanTaoShort,//拳套打短拳
        QuanTaoLong,//拳套疾走
        QuanTaoGesture,//拳套打飞
        UseAnimationName,//使用动画名来播放动画
    }
}
