namespace LANBEREX.ELNEREL;

/// <summary>
/// 应用程序
/// </summary>
public interface IApplication
{
    /// <summary>
    /// 由系统的亮色（<see langword="true"/>）或暗色（<see langword="false"/>）得出应用主题
    /// </summary>
    static AppTheme GetAppThemeByIsLightOrDarkTheme(bool isLightOrDarkTheme)
        => isLightOrDarkTheme ? AppTheme.Light : AppTheme.Dark;
}
