namespace LANBEREX.ELNEREL.Enums;

/// <summary>
/// 图片拉伸方式，按名称对应 <see cref="Avalonia.Media.Stretch"/>
/// </summary>
public enum XamlMediaStretch
{
    None,
    Fill,
    Uniform,
    UniformToFill,
}
