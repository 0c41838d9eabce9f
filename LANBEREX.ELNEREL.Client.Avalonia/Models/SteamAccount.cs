/*
 * Wraps one SteamUser read from Steam's remembered users as an account entry. The ID, names and
 * login flags are read straight from the wrapped user. The alias starts from the saved account
 * remarks, keyed by SteamID64. The avatar path is looked up once, when the account is built.
 */
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// Steam 记住的一个账号
/// </summary>
public sealed class SteamAccount(SteamUser steamUser) : ReactiveObject, IAccount
{
    public SteamUser SteamUser { get; } = steamUser;

    public string AccountId => SteamUser.SteamId64;

    public string? AccountName => SteamUser.AccountName;

    public string? DisplayName => SteamUser.PersonaName;

    /// <summary>
    /// Starts as the remark saved under this SteamID64, or null when there is none; setting it
    /// raises a change notification.
    /// </summary>
    public string? AliasName
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = GameAccountSettings.AccountRemarks.Value.GetValueOrDefault(steamUser.SteamId64);

    /// <summary>
    /// Converts the Unix-second Timestamp to local time; a Timestamp of 0 (nothing read) gives the
    /// Unix epoch.
    /// </summary>
    public DateTime LastLoginTime => DateTimeOffset.FromUnixTimeSeconds(SteamUser.Timestamp).LocalDateTime;

    public bool MostRecent => SteamUser.MostRecent;

    public bool RememberPassword => SteamUser.RememberPassword;

    /// <summary>
    /// Read once by the initializer, so an avatar cached after construction is not picked up; null
    /// when Steam's avatar cache has no PNG for this ID.
    /// </summary>
    public string? ImagePath { get; } = ISteamService.Instance.GetAvatarPath(steamUser.SteamId64);

    /// <summary>
    /// 头像边框：Steam 的本机文件中没有，故为空
    /// </summary>
    public string? AvatarFramePath => null;

    /// <summary>
    /// 下次启动 Steam 时的好友状态，<see langword="null"/> 为不改变
    /// </summary>
    public PersonaState? PersonaState { get; set; }

    /// <summary>
    /// Writes through to the wrapped SteamUser, whose value ISteamService.SetCurrentUser copies
    /// into loginusers.vdf.
    /// </summary>
    public bool WantsOfflineMode
    {
        get => SteamUser.WantsOfflineMode;
        set => SteamUser.WantsOfflineMode = value;
    }

    public bool SkipOfflineModeWarning
    {
        get => SteamUser.SkipOfflineModeWarning;
        set => SteamUser.SkipOfflineModeWarning = value;
    }
}
