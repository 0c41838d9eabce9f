namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// Steam 服务器的地址
/// </summary>
public static class SteamWebSettings
{
    static readonly SettingsFile file = new(nameof(SteamWebSettings));

    /// <summary>
    /// Steam Web API（令牌的服务器时间等）
    /// </summary>
    public static SettingsProperty<string> WebApiUrl { get; } = file.Property(nameof(WebApiUrl), "https://api.steampowered.com");

    /// <summary>
    /// Steam 社区（交易确认）
    /// </summary>
    public static SettingsProperty<string> CommunityUrl { get; } = file.Property(nameof(CommunityUrl), "https://steamcommunity.com");

    internal static void Load() => file.Load();
}
