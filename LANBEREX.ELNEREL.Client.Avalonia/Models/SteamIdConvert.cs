namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// SteamID 的各种写法
/// </summary>
/// <param name="steamId64">SteamID64</param>
public sealed class SteamIdConvert(string steamId64)
{
    /// <summary>
    /// 个人账号的 SteamID64 与 32 位 ID 之差
    /// </summary>
    internal const long BaseId64 = 76561197960265728;

    readonly long id32 = long.Parse(steamId64) - BaseId64;

    /// <summary>
    /// STEAM_0:Y:Z
    /// </summary>
    public string Id => $"STEAM_0:{id32 & 1}:{id32 >> 1}";

    /// <summary>
    /// [U:1:N]
    /// </summary>
    public string Id3 => $"[U:1:{id32}]";

    /// <summary>
    /// 32 位 ID
    /// </summary>
    public string Id32 => id32.ToString();

    public string Id64 => (id32 + BaseId64).ToString();
}
