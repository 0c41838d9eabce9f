namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 平台上记住的一个账号
/// </summary>
public interface IAccount
{
    /// <summary>
    /// 账号 ID（Steam 为 SteamID64）
    /// </summary>
    string AccountId { get; }

    /// <summary>
    /// 登录用的账号名
    /// </summary>
    string? AccountName { get; }

    /// <summary>
    /// 显示的名称（昵称）
    /// </summary>
    string? DisplayName { get; }

    /// <summary>
    /// 备注名
    /// </summary>
    string? AliasName { get; set; }

    /// <summary>
    /// 最后登录的时间
    /// </summary>
    DateTime LastLoginTime { get; }

    /// <summary>
    /// 是最近登录的账号
    /// </summary>
    bool MostRecent { get; }

    /// <summary>
    /// 记住了密码
    /// </summary>
    bool RememberPassword { get; }

    /// <summary>
    /// 头像图片
    /// </summary>
    string? ImagePath { get; }

    /// <summary>
    /// 头像边框图片
    /// </summary>
    string? AvatarFramePath { get; }
}
