/*
 * The Avalonia application. It loads its XAML and, once the framework is ready, creates the main
 * window through IViewModelManager. It also exposes the app-wide commands for opening links and
 * copying text. Startup controls its appearance through Theme, SetThemeAccent and SetFont, which
 * turn stored settings into a theme variant, a FluentAvalonia accent colour and a font resource.
 */
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input.Platform;
using Avalonia.Markup.Xaml;
using Avalonia.Styling;
using FluentAvalonia.Styling;

namespace LANBEREX.ELNEREL.UI;

/// <summary>
/// 应用程序
/// </summary>
public partial class App : Application, IApplication
{
    /// <summary>
    /// The null-forgiving operator only silences the warning. Before the application exists this
    /// returns null.
    /// </summary>
    public static App Instance => (App)Current!;

    /// <summary>
    /// 当前应用的主题
    /// </summary>
    public AppTheme Theme
    {
        get;
        set
        {
            field = value;
            // Any value other than Light or Dark, such as FollowingSystem, becomes Default, which
            // follows the operating system.
            RequestedThemeVariant = value switch
            {
                AppTheme.Light => ThemeVariant.Light,
                AppTheme.Dark => ThemeVariant.Dark,
                _ => ThemeVariant.Default,
            };
        }
    }

    /// <summary>
    /// 打开一条官方通知（参数为通知地址）：用系统的浏览器打开并标为已读
    /// </summary>
    public ICommand OfficialMessagesClick { get; } = ReactiveCommand.Create<string>(url =>
    {
        IPlatformService.Instance.OpenUrl(url);
        NoticeService.Current.MarkRead(url);
    });

    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    /// <summary>
    /// 复制文本到剪贴板
    /// </summary>
    public ICommand CopyToClipboardCommand { get; }

    /// <summary>
    /// 用系统的浏览器打开网址
    /// </summary>
    public ICommand OpenBrowserCommand { get; } = ReactiveCommand.Create<string>(url => IPlatformService.Instance.OpenUrl(url));

    public App()
    {
        // Created in the constructor rather than in an initialiser because it refers to an
        // instance method.
        CopyToClipboardCommand = ReactiveCommand.Create<string?>(CopyToClipboardCommandCore);
    }

    /// <summary>
    /// 复制文本到主窗口的剪贴板
    /// </summary>
    public void CopyToClipboardCommandCore(string? text)
    {
        // Null or empty text is ignored. The clipboard write is started but not awaited.
        if (!string.IsNullOrEmpty(text))
            MainWindow.Instance?.Clipboard?.SetTextAsync(text);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // Only a desktop lifetime gets a main window; other lifetimes go straight to the base
        // call.
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = IViewModelManager.Instance.CreateMainWindow();
        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// 使用系统强调色，或自定义的颜色
    /// </summary>
    public void SetThemeAccent(bool useSystemThemeAccent, string? color)
    {
        // First throws if no FluentAvaloniaTheme is among the styles. Setting null drops the
        // custom accent so the system accent shows, and an unparseable colour falls back the same
        // way.
        Styles.OfType<FluentAvaloniaTheme>().First().CustomAccentColor =
            useSystemThemeAccent || !Color.TryParse(color, out var c) ? null : c;
    }

    /// <summary>
    /// 界面字体，空为主题的默认字体
    /// </summary>
    public void SetFont(string? fontName)
    {
        // Removing the key lets the theme's own ContentControlThemeFontFamily resource apply
        // again.
        if (string.IsNullOrEmpty(fontName))
            Resources.Remove("ContentControlThemeFontFamily");
        else
            Resources["ContentControlThemeFontFamily"] = new FontFamily(fontName);
    }
}
