using UnityEngine;

///  <summary>
///  PlayerPrefs存储的主键
///  </summary>
public class PlayerPrefs_Key {
    //当前使用的角色
    public const string Key_RoleIndex = "KeyUseForm";

    //关卡存储
    public const string Key_StagePass = "Evbelio_StagePass";

    //存储这一关角色获得的星星数
    public const string Key_StageStar = "Evbelio_StageStar";

    //存储角色等级
    public const string Key_RoleLevel = "Evbelio_RoleLevel_";

    //存储上次签到日期
    public const string Key_LastSignInDate = "Evbelio_LastSignInDate";

    //存储连续签到天数
    public const string Key_SignInLastDays = "Evbelio_SignInLastDays";

    //存储能量值
    public const string Key_Power = "Evbelio_Power";

    //解锁角色
    public const string Key_RoleUnlockStage = "Unlock_";

    //签到领取时间
    public const string Key_DaySignInTime = "SignInTime_";

    //是否解压了资源
    public const string Key_ExtractResource = "ExtractResource";
}
