/*
 * Wires the application together in two phases. InitAsync runs on the UI thread: it registers the
 * Steam account services in Ioc and loads the settings files, with game and project data loaded in
 * between. InitSettingSubscribe then pushes the current UI and Steam web settings into App,
 * ResourceService and SteamAuthenticator and keeps them in step with later changes. It therefore
 * needs the settings already loaded.
 */
using LANBEREX.ELNEREL.Settings;
using LANBEREX.SteamClient.Services;

namespace LANBEREX.ELNEREL;

/// <summary>
/// 程序启动
/// </summary>
public sealed class Startup
{
    public static Startup Instance { get; } = new();

    /// <summary>
    /// 以最小化启动
    /// </summary>
    public bool IsMinimize { get; set; }

    /// <summary>
    /// 托盘图标已创建
    /// </summary>
    public bool HasTrayIcon { get; set; }

    /// <summary>
    /// 设置与数据所在的文件夹
    /// </summary>
    public string DataFolder { get; set; } = Path.Combine(
        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LANBEREX.ELNEREL");

    /// <summary>
    /// 创建程序的服务，从数据文件夹加载设置
    /// </summary>
    public Task InitAsync(CancellationToken token) => Dispatcher.UIThread.InvokeAsync(() =>
    {
        // The whole body runs on the UI thread through the dispatcher. The returned task completes
        // when the body finishes, faults if it throws, and the token can cancel the work before it
        // starts.
        Ioc.Register<ISteamAccountService>(new SteamAccountService());
        Ioc.Register<ISteamSavedAccountProvider>(new AuthenticatorSavedSteamAccounts());
        GeneralSettings.Load();
        UISettings.Load();
        ProxySettings.Load();
        AcceleratorSettings.Load();
        NoticeSettings.Load();
        GameAcceleratorSettings.Load();
        // Game and project data load after the accelerator settings loaded just above them.
        GameAcceleratorService.Current.LoadGames();
        AccelerateProjectService.Load();
        ModuleSettings.Load();
        GameAccountSettings.Load();
        // Must be loaded before InitSettingSubscribe reads WebApiUrl and CommunityUrl.
        SteamWebSettings.Load();
        ScreenCaptureSettings.Load();
    }, DispatcherPriority.Normal, token).GetTask();

    /// <summary>
    /// 应用界面设置，并在设置变更时再次应用；设置了程序启动时开始加速的，启动加速
    /// </summary>
    public void InitSettingSubscribe()
    {
        // WhenAnyValue emits the current value at once and then each change. Each subscription
        // therefore applies the loaded setting and also follows later edits. None of these
        // subscriptions is disposed.
        UISettings.Theme.WhenAnyValue(x => x.Value)
            .Subscribe(t => App.Instance.Theme = t);
        // CombineLatest emits only after both sources have a value, then re-applies the accent
        // whenever either the switch or the colour changes.
        UISettings.UseSystemThemeAccent.WhenAnyValue(x => x.Value)
            .CombineLatest(UISettings.ThemeAccent.WhenAnyValue(x => x.Value))
            .Subscribe(t => App.Instance.SetThemeAccent(t.First, t.Second));
        UISettings.Language.WhenAnyValue(x => x.Value)
            .Subscribe(ResourceService.ChangeLanguage);
        UISettings.FontName.WhenAnyValue(x => x.Value)
            .Subscribe(App.Instance.SetFont);
        // The URLs are set on the SteamAuthenticator type itself, so a change reaches all Steam
        // authenticators at once.
        SteamWebSettings.WebApiUrl.WhenAnyValue(x => x.Value)
            .Subscribe(url => WinAuth.SteamAuthenticator.ApiUrl = url);
        SteamWebSettings.CommunityUrl.WhenAnyValue(x => x.Value)
            .Subscribe(url => WinAuth.SteamAuthenticator.CommunityUrl = url);
        // Reading MainWindow creates the main window view model on first access.
        IViewModelManager.Instance.MainWindow.ApplyMenuSettings();
        // The option is read only once here. FromAsync starts the proxy on subscription, and only
        // a failed result is logged, with its code and exception.
        if (ProxySettings.ProgramStartupRunProxy.Value)
            Observable.FromAsync(ProxyService.Current.StartProxyAsync).Where(r => !r)
                .Subscribe(r => Log.Error(nameof(ProxyService), null, $"启动加速失败（{r.Code}）{r.Exception}"));
    }
}
