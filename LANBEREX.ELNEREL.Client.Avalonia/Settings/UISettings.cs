/*
 * Declares the interface settings as static properties, each created from one settings file named
 * after this class, keyed by the property name and given a default value. Load reads that file.
 * Startup.InitAsync calls it, and Startup.InitSettingSubscribe then follows Theme,
 * UseSystemThemeAccent, ThemeAccent, Language and FontName to apply them to the running app.
 */
namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 界面设置
/// </summary>
public static class UISettings
{
    /// <summary>
    /// Every property below is created from this one file, so a single Load covers them all. Static
    /// initialisers run in textual order, so this field must stay above the properties that call
    /// file.Property.
    /// </summary>
    static readonly SettingsFile file = new(nameof(UISettings));

    /// <summary>
    /// 启动时打开的页面（标签名称）
    /// </summary>
    public static SettingsProperty<string?> StartDefaultPageName { get; } = file.Property<string?>(nameof(StartDefaultPageName), null);

    /// <summary>
    /// 菜单顺序（标签名称）
    /// </summary>
    public static SettingsProperty<string[]> MenuOrder { get; } = file.Property<string[]>(nameof(MenuOrder), []);

    /// <summary>
    /// 重命名后的菜单标题（标签名称 → 标题）
    /// </summary>
    public static SettingsProperty<Dictionary<string, string>> MenuHeaders { get; } = file.Property<Dictionary<string, string>>(nameof(MenuHeaders), []);

    public static SettingsProperty<bool> IsShowAdvertisement { get; } = file.Property(nameof(IsShowAdvertisement), true);

    /// <summary>
    /// FollowingSystem is neither Light nor Dark, so App.Theme maps it to ThemeVariant.Default.
    /// </summary>
    public static SettingsProperty<AppTheme> Theme { get; } = file.Property(nameof(Theme), AppTheme.FollowingSystem);

    public static SettingsProperty<bool> UseSystemThemeAccent { get; } = file.Property(nameof(UseSystemThemeAccent), true);

    /// <summary>
    /// Kept as a #AARRGGBB string. App.SetThemeAccent ignores it while UseSystemThemeAccent is true
    /// or when it does not parse as a colour.
    /// </summary>
    public static SettingsProperty<string> ThemeAccent { get; } = file.Property(nameof(ThemeAccent), "#FF0078D4");

    /// <summary>
    /// 界面语言（区域名称）
    /// </summary>
    public static SettingsProperty<string> Language { get; } = file.Property(nameof(Language), "zh-Hans");

    /// <summary>
    /// 界面字体（字体名称，空为默认字体）
    /// </summary>
    public static SettingsProperty<string> FontName { get; } = file.Property(nameof(FontName), string.Empty);

    /// <summary>
    /// The default is qualified with Enums. because inside this class the name
    /// WindowBackgroundMaterial refers to this property, not to the enum type.
    /// </summary>
    public static SettingsProperty<WindowBackgroundMaterial> WindowBackgroundMaterial { get; } = file.Property(nameof(WindowBackgroundMaterial), Enums.WindowBackgroundMaterial.None);

    public static SettingsProperty<double> WindowBackgroundOpacity { get; } = file.Property(nameof(WindowBackgroundOpacity), 1d);

    public static SettingsProperty<bool> WindowBackgroundCustomImage { get; } = file.Property(nameof(WindowBackgroundCustomImage), false);

    public static SettingsProperty<string?> WindowBackgroundCustomImagePath { get; } = file.Property<string?>(nameof(WindowBackgroundCustomImagePath), null);

    public static SettingsProperty<double> WindowBackgroundCustomImageOpacity { get; } = file.Property(nameof(WindowBackgroundCustomImageOpacity), 0.3d);

    public static SettingsProperty<XamlMediaStretch> WindowBackgroundCustomImageStretch { get; } = file.Property(nameof(WindowBackgroundCustomImageStretch), XamlMediaStretch.UniformToFill);

    /// <summary>
    /// Called from Startup.InitAsync on the UI thread, together with the other settings files.
    /// </summary>
    internal static void Load() => file.Load();
}
