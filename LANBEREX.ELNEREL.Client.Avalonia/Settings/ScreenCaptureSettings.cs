/*
 * Holds one path in ScreenCaptureSettings.json, naming an image file or a folder of images that
 * stand in for the screens; empty means unset.
 */
namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 屏幕截图：本机不截取屏幕，由一个图片文件（或文件夹中的每张图片，各为一块屏幕）代替屏幕的画面
/// </summary>
public static class ScreenCaptureSettings
{
    static readonly SettingsFile file = new(nameof(ScreenCaptureSettings));

    /// <summary>
    /// 代替屏幕的图片文件或文件夹（空为未设置，不能扫描屏幕）
    /// </summary>
    public static SettingsProperty<string> ScreenImagePath { get; } = file.Property(nameof(ScreenImagePath), string.Empty);

    internal static void Load() => file.Load();
}
