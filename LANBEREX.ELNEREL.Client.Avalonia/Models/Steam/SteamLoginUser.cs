namespace LANBEREX.ELNEREL.Models.Steam;

/// <summary>
/// 登录 Steam 的用户
/// </summary>
public sealed class SteamLoginUser : ReactiveObject
{
    public ulong? SteamID { get; init; }

    /// <summary>
    /// 显示的名称（登录的账号名）
    /// </summary>
    public string? DisplayName { get; init; }

    /// <summary>
    /// 本机记住此用户的 Steam 客户端所在的文件夹
    /// </summary>
    public string? SteamRunDirectory
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public DateTimeOffset? LastLoginTime
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
}
