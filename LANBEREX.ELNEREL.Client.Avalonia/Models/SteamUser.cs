namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// Steam 记住的一个用户（Steam 安装文件夹中 config/loginusers.vdf 的一项）
/// </summary>
public sealed class SteamUser
{
    public required string SteamId64 { get; init; }

    public string? AccountName { get; init; }

    public string? PersonaName { get; init; }

    public bool RememberPassword { get; init; }

    public bool MostRecent { get; init; }

    /// <summary>
    /// 最后登录的时间（Unix 秒）
    /// </summary>
    public long Timestamp { get; init; }

    /// <summary>
    /// 以离线模式启动
    /// </summary>
    public bool WantsOfflineMode { get; set; }

    /// <summary>
    /// 离线模式启动时不显示警告
    /// </summary>
    public bool SkipOfflineModeWarning { get; set; }

    /// <summary>
    /// 用户数据文件夹，相对于 Steam 安装文件夹
    /// </summary>
    public string UserdataPath => Path.Combine("userdata", new SteamIdConvert(SteamId64).Id32);
}
