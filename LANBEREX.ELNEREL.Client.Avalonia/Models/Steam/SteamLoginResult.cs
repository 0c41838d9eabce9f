namespace LANBEREX.ELNEREL.Models.Steam;

/// <summary>
/// Steam 登录的结果
/// </summary>
public sealed class SteamLoginResult
{
    public enum EResultType
    {
        /// <summary>
        /// 已登录
        /// </summary>
        Success,

        /// <summary>
        /// 登录失败（原因见状态文本）
        /// </summary>
        Failure,

        /// <summary>
        /// 登录后已把账号的令牌存入本程序
        /// </summary>
        Success_SDA_Upload,

        /// <summary>
        /// 登录后未能把令牌存入本程序
        /// </summary>
        Success_SDA_Upload_Error,
    }

    public required EResultType ResultType { get; init; }

    /// <summary>
    /// 登录的用户
    /// </summary>
    public SteamLoginUser? User { get; init; }

    /// <summary>
    /// 要随登录更新的用户记录
    /// </summary>
    public SteamLoginUser? UserRow { get; init; }
}
