using System.Diagnostics;
using Avalonia.Platform;
using Avalonia.Styling;

namespace LANBEREX.ELNEREL;

/// <summary>
/// 平台服务
/// </summary>
public interface IPlatformService
{
    /// <summary>
    /// 当前平台；测试换成记录调用的实现
    /// </summary>
    static IPlatformService Instance { get; set; } = new PlatformService();

    /// <summary>
    /// 系统为亮色主题时为 <see langword="true"/>，暗色为 <see langword="false"/>，无法得知时为 <see langword="null"/>
    /// </summary>
    bool? IsLightOrDarkTheme => Application.Current?.PlatformSettings?.GetColorValues().ThemeVariant switch
    {
        PlatformThemeVariant.Light => true,
        PlatformThemeVariant.Dark => false,
        _ => null,
    };

    /// <summary>
    /// 用系统的浏览器打开网址
    /// </summary>
    void OpenUrl(string url) => Open(url);

    /// <summary>
    /// 用系统的文件管理器打开文件夹
    /// </summary>
    void OpenFolder(string path) => Open(path);

    /// <summary>
    /// 交给系统打开（Linux 上为 xdg-open）
    /// </summary>
    private static void Open(string target)
    {
        try
        {
            Process.Start(new ProcessStartInfo(target) { UseShellExecute = true })?.Dispose();
        }
        catch (Exception e)
        {
            Log.Error(nameof(IPlatformService), e, $"Open {target} failed");
        }
    }

    sealed class PlatformService : IPlatformService;
}
