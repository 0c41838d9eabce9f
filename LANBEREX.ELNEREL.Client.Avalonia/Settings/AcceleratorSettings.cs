/*
 * Keeps per-project enable flags in AcceleratorSettings.json, keyed by "group/project/child"
 * paths; projects without an entry keep the data file's value.
 */
namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 加速项目设置
/// </summary>
public static class AcceleratorSettings
{
    static readonly SettingsFile file = new(nameof(AcceleratorSettings));

    /// <summary>
    /// 勾选过的加速项目组与项目（"组/项目/子项目" → 是否加速），其余取数据文件中的值
    /// </summary>
    public static SettingsProperty<Dictionary<string, bool>> ProjectEnables { get; } = file.Property<Dictionary<string, bool>>(nameof(ProjectEnables), []);

    internal static void Load() => file.Load();
}
