/*
 * Display converters, both one-way. A non-empty font name becomes a FontFamily, and anything else
 * becomes the default family. Any value is looked up by its ToString in the Strings resources,
 * falling back to the name itself.
 */
using System.Globalization;
using Avalonia.Data.Converters;

namespace LANBEREX.ELNEREL.UI.Converters;

/// <summary>
/// 字体名称转为字体
/// </summary>
public sealed class NameToFontFamilyConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value is string { Length: > 0 } name ? new FontFamily(name) : FontFamily.Default;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}

/// <summary>
/// 枚举名称转为当前语言的显示名称（名称即资源键），没有该资源时为名称本身
/// </summary>
public sealed class EnumLocalizationNameConverter : IValueConverter
{
    /// <summary>
    /// Uses Strings.Culture rather than the culture argument, so the text follows the app language.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => value?.ToString() is { } name ? Strings.ResourceManager.GetString(name, Strings.Culture) ?? name : null;

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
