namespace LANBEREX.ELNEREL.Enums;

/// <summary>
/// 应用主题
/// </summary>
public enum AppTheme
{
    /// <summary>
    /// 跟随系统
    /// </summary>
    FollowingSystem,

    /// <summary>
    /// 默认主题，即跟随系统
    /// </summary>
    Default = FollowingSystem,

    Light,

    Dark,
}
