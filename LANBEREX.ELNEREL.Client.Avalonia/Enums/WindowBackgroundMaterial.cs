namespace LANBEREX.ELNEREL.Enums;

/// <summary>
/// 窗口背景材质，按名称对应 <see cref="Avalonia.Controls.WindowTransparencyLevel"/>
/// </summary>
public enum WindowBackgroundMaterial
{
    None,
    Transparent,
    Blur,
    AcrylicBlur,
    Mica,
}
