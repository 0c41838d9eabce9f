/*
 * Value converters for XAML bindings. Most convert one way only and throw NotSupportedException
 * from ConvertBack. EnumConverter and ColorStringToBrushConverter also convert back.
 * StringFormatConverter is the multi-value one.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media.Imaging;
using Avalonia.Platform;

namespace LANBEREX.ELNEREL.UI.Converters;

/// <summary>
/// 值为 null 或空字符串时为 <see langword="true"/>；参数为 "invert" 时取反
/// </summary>
public sealed class IsNullConverter : IValueConverter
{
    /// <summary>
    /// Returns a boxed bool: the emptiness test XORed with the invert flag. For example, null with
    /// the parameter "invert" gives true != true, which is false.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => (value is null or "") != (parameter is "invert");

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}

/// <summary>
/// 值等于参数时为 <see langword="true"/>
/// </summary>
public sealed class EnumEqualValueConverter : IValueConverter
{
    /// <summary>
    /// Uses object.Equals, so the parameter must be a value of the same enum type. A plain string
    /// parameter never equals an enum value.
    /// </summary>
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => Equals(value, parameter);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}

/// <summary>
/// 按名称在两种枚举之间转换：正向转为参数给出的枚举类型，反向转为绑定目标的类型
/// </summary>
public sealed class EnumConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        => ToEnum(value, parameter as Type);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => ToEnum(value, targetType);

    /// <summary>
    /// Matches by member name, not by number: a value named Dark becomes the member named Dark of
    /// the target type. A non-enum value, a missing or non-enum type, or a name the target lacks
    /// leaves the value unchanged.
    /// </summary>
    static object? ToEnum(object? value, Type? type)
        => value is Enum && type is { IsEnum: true } && Enum.TryParse(type, value.ToString(), out var result) ? result : value;
}

/// <summary>
/// 颜色字符串（#AARRGGBB）与颜色或画刷之间的转换
/// </summary>
public sealed class ColorStringToBrushConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not string s || !Color.TryParse(s, out var color))
            return null;
        // A brush is returned only when the target accepts a brush but not a Color. A target typed
        // object accepts both, so it gets the Color.
        return targetType.IsAssignableFrom(typeof(SolidColorBrush)) && !targetType.IsAssignableFrom(typeof(Color))
            ? new SolidColorBrush(color)
            : color;
    }

    /// <summary>
    /// Any other value, including other kinds of brush, gives null.
    /// </summary>
    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        Color color => color.ToString(),
        ISolidColorBrush brush => brush.Color.ToString(),
        _ => null,
    };
}

/// <summary>
/// 图片路径（avares:// 资源或本机文件）转为位图，找不到时为 null
/// </summary>
public sealed class BitmapAssetValueConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // A null, non-string or empty path gives null.
        if (value is not string path || path.Length == 0)
            return null;
        if (path.StartsWith("avares://", StringComparison.Ordinal))
        {
            // Packed resources are checked with AssetLoader.Exists before they are opened.
            var uri = new Uri(path);
            return AssetLoader.Exists(uri) ? new Bitmap(AssetLoader.Open(uri)) : null;
        }
        // Any other text is treated as a file path, and the file is read only if it exists at
        // conversion time.
        return File.Exists(path) ? new Bitmap(path) : null;
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}

/// <summary>
/// 以第一个值为格式，其余的值填入（string.Format）
/// </summary>
public sealed class StringFormatConverter : IMultiValueConverter
{
    /// <summary>
    /// Returns null when there is no leading format string. For example, the values ["{0} of {1}",
    /// 2, 5] give "2 of 5", formatted with the binding culture.
    /// </summary>
    public object? Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
        => values.Count > 0 && values[0] is string format ? string.Format(culture, format, values.Skip(1).ToArray()) : null;
}
