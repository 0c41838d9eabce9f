/*
 * Holds the tray-icon switch in GeneralSettings.json, on by default; each change is written back
 * at once.
 */
namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 通用设置
/// </summary>
public static class GeneralSettings
{
    static readonly SettingsFile file = new(nameof(GeneralSettings));

    /// <summary>
    /// 关闭或最小化的窗口释放到托盘
    /// </summary>
    public static SettingsProperty<bool> TrayIcon { get; } = file.Property(nameof(TrayIcon), true);

    internal static void Load() => file.Load();
}
