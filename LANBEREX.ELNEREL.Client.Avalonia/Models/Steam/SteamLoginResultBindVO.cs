namespace LANBEREX.ELNEREL.Models.Steam;

/// <summary>
/// 登录的 Steam 账号在本机 Steam 客户端中的记录
/// </summary>
public sealed class SteamLoginResultBindVO
{
    /// <summary>
    /// Steam 客户端记住的此用户的 Steam ID，没有记住时为 0
    /// </summary>
    public ulong UserID { get; init; }

    /// <summary>
    /// Steam 客户端记住了此用户的密码，可直接切换到它
    /// </summary>
    public bool UseSteamUser { get; init; }

    /// <summary>
    /// Steam 客户端的文件夹
    /// </summary>
    public string? Path { get; init; }
}
