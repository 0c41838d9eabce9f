/*
 * Holds the notice server URL, where empty turns fetching off, and the URLs of read notices in
 * NoticeSettings.json; NoticeService reads both and appends to the read list.
 */
namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 官方通知设置
/// </summary>
public static class NoticeSettings
{
    static readonly SettingsFile file = new(nameof(NoticeSettings));

    /// <summary>
    /// 通知服务器的地址（空为未设置，不取通知）
    /// </summary>
    public static SettingsProperty<string> NoticeServerUrl { get; } = file.Property(nameof(NoticeServerUrl), string.Empty);

    /// <summary>
    /// 已读的通知（通知地址）
    /// </summary>
    public static SettingsProperty<string[]> ReadNotices { get; } = file.Property<string[]>(nameof(ReadNotices), []);

    internal static void Load() => file.Load();
}
