/*
 * Stores module lists and module UI switches in ModuleSettings.json. Modules, Personalize and
 * Panels default to null, leaving callers to fall back to built-in data, while CommunityModules
 * defaults to an empty array.
 */
using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 模块设置：各列表的顺序与状态，以及界面开关；列表为空时取程序自带的数据
/// </summary>
public static class ModuleSettings
{
    static readonly SettingsFile file = new(nameof(ModuleSettings));

    /// <summary>
    /// Arrays compare by reference, so saving happens only when a new array is assigned; changing
    /// an item inside the current array writes nothing.
    /// </summary>
    public static SettingsProperty<ModuleItem[]?> Modules { get; } = file.Property<ModuleItem[]?>(nameof(Modules), null);

    public static SettingsProperty<ModuleItem[]?> Personalize { get; } = file.Property<ModuleItem[]?>(nameof(Personalize), null);

    public static SettingsProperty<ModuleItem[]?> Panels { get; } = file.Property<ModuleItem[]?>(nameof(Panels), null);

    /// <summary>
    /// 已安装的社区模块
    /// </summary>
    public static SettingsProperty<ModuleItem[]> CommunityModules { get; } = file.Property<ModuleItem[]>(nameof(CommunityModules), []);

    public static SettingsProperty<bool> Is3D { get; } = file.Property(nameof(Is3D), false);

    public static SettingsProperty<bool> MultiSelect { get; } = file.Property(nameof(MultiSelect), true);

    public static SettingsProperty<bool> DragCross { get; } = file.Property(nameof(DragCross), false);

    /// <summary>
    /// 同一项最多同时打开的数量
    /// </summary>
    public static SettingsProperty<int> MaxNumberOfOpenings { get; } = file.Property(nameof(MaxNumberOfOpenings), 1);

    internal static void Load() => file.Load();
}
