/*
 * Holds account-switching settings in GameAccountSettings.json: whether account cards show names,
 * remark names by account ID, and per-platform settings. The Steam entry defaults to
 * ProgramFilesX86\Steam on Windows and to .local/share/Steam under the user profile elsewhere.
 */
using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 账号切换设置
/// </summary>
public static class GameAccountSettings
{
    static readonly SettingsFile file = new(nameof(GameAccountSettings));

    /// <summary>
    /// 账号卡片上显示账号名
    /// </summary>
    public static SettingsProperty<bool> IsShowAccountName { get; } = file.Property(nameof(IsShowAccountName), true);

    /// <summary>
    /// 账号的备注名（账号 ID → 备注名）
    /// </summary>
    public static SettingsProperty<Dictionary<string, string>> AccountRemarks { get; } = file.Property<Dictionary<string, string>>(nameof(AccountRemarks), []);

    /// <summary>
    /// 各平台的设置（平台名称 → 设置）；Steam 的安装文件夹默认为 Steam 通常的安装位置
    /// </summary>
    public static SettingsProperty<Dictionary<string, PlatformSettings>> PlatformSettings { get; } = file.Property<Dictionary<string, PlatformSettings>>(nameof(PlatformSettings), new()
    {
        [ISteamService.Steam] = new()
        {
            PlatformPath = OperatingSystem.IsWindows()
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), "Steam")
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "Steam"),
        },
    });

    /// <summary>
    /// Load replaces each whole value with the file's, so the default Steam path survives only when
    /// PlatformSettings is absent from the file.
    /// </summary>
    internal static void Load() => file.Load();
}
