/*
 * Exposes UI texts through a Strings instance that bindings read as Res. ChangeLanguage sets the
 * culture on Strings and replaces Res, so every binding reads its text again. Also offers the
 * language list and the system fonts for pickers.
 */
using System.Globalization;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 界面文本资源，切换语言时通知绑定刷新
/// </summary>
public sealed class ResourceService : ReactiveObject
{
    public static ResourceService Current { get; } = new();

    /// <summary>
    /// 当前语言的文本，按资源键绑定（Res.键）
    /// </summary>
    public Strings Res
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    } = new();

    /// <summary>
    /// 可选语言（区域名称 → 显示名称）
    /// </summary>
    public static KeyValuePair<string, string>[] Languages { get; } =
    [
        new("zh-Hans", "简体中文"),
        new("en", "English"),
    ];

    /// <summary>
    /// 默认字体（字体名称为空）与本机字体（显示名称 → 字体名称）
    /// </summary>
    public static KeyValuePair<string, string>[] Fonts => field ??= FontManager.Current.SystemFonts
        .Select(f => f.Name).Distinct().Order()
        .Select(n => new KeyValuePair<string, string>(n, n)).Prepend(new(Strings.Settings_UI_DefaultFont, "")).ToArray();

    /// <summary>
    /// Looks up its text on each read of Value, so it follows the current culture without being
    /// replaced.
    /// </summary>
    public static ResourceString Settings_UI_ChangeMenuHeader { get; } = new(nameof(Strings.Settings_UI_ChangeMenuHeader));

    public static void ChangeLanguage(string? language)
    {
        // A null or empty language clears the culture; an unknown name throws
        // CultureNotFoundException before Res changes.
        Strings.Culture = string.IsNullOrEmpty(language) ? null : CultureInfo.GetCultureInfo(language);
        // A new instance is needed because RaiseAndSetIfChanged notifies only when the value
        // differs.
        Current.Res = new();
    }

    /// <summary>
    /// 当前语言下的一条文本
    /// </summary>
    public sealed record ResourceString(string Key)
    {
        /// <summary>
        /// Falls back to the key itself when no text is found, so a missing entry shows its key.
        /// </summary>
        public string Value => Strings.ResourceManager.GetString(Key, Strings.Culture) ?? Key;
    }
}
