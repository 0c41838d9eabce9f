/*
 * Supplies the app's splash screen, which shows a SplashScreen control with no name, icon or
 * minimum show time, and runs startup work once. The single cached task does three things in
 * order. It configures LiveCharts and creates the main window on the UI thread. It then awaits
 * Startup initialisation off the UI thread. Finally it returns to the UI thread to attach the view
 * model, subscribe settings and set the start page.
 */
using LiveChartsCore.SkiaSharpView;

namespace LANBEREX.ELNEREL.UI.Views.Windows;

/// <summary>
/// App Splash Screen.
/// </summary>
public sealed class AppSplashScreen : IFAApplicationSplashScreen
{
    /// <summary>
    /// 初始化状态
    /// </summary>
    public static bool IsInitialized;

    readonly object initializationSync = new();

    /// <summary>
    /// 初始化任务
    /// </summary>
    Task? initializationTask;

    /// <inheritdoc/>
    public string? AppName => null;

    /// <inheritdoc/>
    public IImage? AppIcon => null;

    /// <inheritdoc/>
    public object? SplashScreenContent => new Controls.SplashScreen();

    /// <summary>
    /// 最小显示时间ms
    /// </summary>
    int IFAApplicationSplashScreen.MinimumShowTime => 0;

    /// <inheritdoc/>
    Task IFAApplicationSplashScreen.RunTasks(CancellationToken token)
    {
        lock (initializationSync)
        {
            // Under the lock every caller gets the same task, so initialisation never starts
            // twice, and only the first caller's token is used.
            return initializationTask ??= RunTasksCore(token);
        }
    }

    /// <summary>
    /// 异步初始化
    /// </summary>
    Task RunTasksCore(CancellationToken token)
    {
#pragma warning disable CA2016 // 转发 "CancellationToken" 参数
        // Task.Run keeps the awaited startup work off the UI thread, and each UI step is
        // marshalled back with Dispatcher.UIThread.Invoke, which blocks this worker until the step
        // finishes.
        return Task.Run(async () =>
        {
            // 初始化图表库
            Dispatcher.UIThread.Invoke(() => LiveCharts.Configure(config =>
            {
                config.AddSkiaSharp();
                _ = config.HasGlobalSKTypeface(SkiaSharp.SKFontManager.Default.MatchCharacter('汉'));
                // With the Default theme, the chart theme follows the platform's light or dark
                // state; if that state is null, no chart theme is added.
                if (App.Instance.Theme == AppTheme.Default)
                {
                    var isLightOrDarkTheme = IPlatformService.Instance.IsLightOrDarkTheme;
                    if (isLightOrDarkTheme != null)
                    {
                        var theme = IApplication.GetAppThemeByIsLightOrDarkTheme(isLightOrDarkTheme.Value);
                        if (theme == AppTheme.Light)
                            config.AddLightTheme();
                        else
                            config.AddDarkTheme();
                    }
                }
                else if (App.Instance.Theme == AppTheme.Light)
                    config.AddLightTheme();
                else
                    config.AddDarkTheme();
            }));

            var mainWindow = Dispatcher.UIThread.Invoke(IViewModelManager.Instance.CreateMainWindow);

            var startup = Startup.Instance;
            await startup.InitAsync(token);

            // 预加载MainWindow
            Dispatcher.UIThread.Invoke(() =>
            {
                mainWindow.DataContext = IViewModelManager.Instance.MainWindow;
                startup.InitSettingSubscribe();
                if (mainWindow is MainWindow window)
                {
                    window.SetStartDefaultPageName();
                }
            });
        }, token);
#pragma warning restore CA2016 // 转发 "CancellationToken" 参数
    }
}
