using Avalonia.Platform;
using Avalonia.Styling;

namespace LANBEREX.ELNEREL;

/// <summary>
/// 平台服务
/// </summary>
public interface IPlatformService
{
    static IPlatformService Instance { get; } = new PlatformService();

    /// <summary>
    /// 系统为亮色主题时为 <see langword="true"/>，暗色为 <see langword="false"/>，无法得知时为 <see langword="null"/>
    /// </summary>
    bool? IsLightOrDarkTheme => Application.Current?.PlatformSettings?.GetColorValues().ThemeVariant switch
    {
        PlatformThemeVariant.Light => true,
        PlatformThemeVariant.Dark => false,
        _ => null,
    };

    sealed class PlatformService : IPlatformService;
}
