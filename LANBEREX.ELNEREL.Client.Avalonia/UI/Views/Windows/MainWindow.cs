using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Platform;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.Views.Pages;

namespace LANBEREX.ELNEREL.UI.Views.Windows;

/// <summary>
/// 主窗口
/// </summary>
public sealed class MainWindow : FAAppWindow
{
    /// <summary>
    /// 当前的主窗口，释放到托盘后为 <see langword="null"/>
    /// </summary>
    public static MainWindow? Instance { get; private set; }

    /// <summary>
    /// 释放到托盘时保存的窗口状态
    /// </summary>
    static MainWindowViewState? trayState;

    readonly FANavigationView navigation;
    readonly FAFrame frame;
    readonly Dictionary<Type, Control> pages = [];
    object? currentParameter;

    public MainWindow()
    {
        // Instance is set first, so code running during construction already sees this window as
        // current.
        Instance = this;
        Title = "Back end";
        Width = 1000;
        Height = 700;
        Icon = new Avalonia.Media.Imaging.Bitmap(AssetLoader.Open(new Uri(AppIconUri)));
        // Only the first window of the process gets the splash screen and the start-minimized
        // option. Windows rebuilt from the tray skip both.
        if (!AppSplashScreen.IsInitialized)
        {
            AppSplashScreen.IsInitialized = true;
            SplashScreen = new AppSplashScreen();
            if (Startup.Instance.IsMinimize)
                WindowState = WindowState.Minimized;
        }

        // The factory caches into pages, so each page type is created once per window. That cache
        // is what TryCloseForTray captures.
        frame = new FAFrame { NavigationPageFactory = new PageFactory(pages) };
        frame.Navigated += (_, e) =>
        {
            // The parameter is kept for TryCloseForTray, which stores it with the current page.
            currentParameter = e.Parameter;
            // navigation is assigned below. This handler only runs on a navigation, after the
            // constructor has finished.
            navigation!.IsBackEnabled = frame.CanGoBack;
            // This is null when no tab has this page type, which clears the menu selection.
            navigation.SelectedItem = (DataContext as MainWindowViewModel)?.TabItems.FirstOrDefault(t => t.PageType == e.SourcePageType);
            // The shown page is handed to TrayPageState, which holds the page states that
            // ShowFromTray passed in.
            TrayPageState.Restore((Control)e.Content!);
        };
        navigation = new FANavigationView
        {
            Content = frame,
            IsSettingsVisible = false,
            // 底部菜单中的按钮本身就是菜单项
            MenuItemTemplate = new FuncDataTemplate<object>((tab, _) => tab as FANavigationViewItem ?? new FANavigationViewItem
            {
                [!ContentControl.ContentProperty] = new Binding(nameof(TabItemViewModel.Header)),
                IconSource = new FAImageIconSource
                {
                    [!FAImageIconSource.SourceProperty] = new Binding(nameof(TabItemViewModel.Icon))
                    {
                        Source = tab,
                        Converter = Application.Current!.FindResource("BitmapAssetValueConverter") as Avalonia.Data.Converters.IValueConverter,
                    },
                },
            }),
        };
        navigation.Bind(FANavigationView.MenuItemsSourceProperty, new Binding("TabItems"));
        navigation.SelectionChanged += (_, e) =>
        {
            // The check stops the selection set in Navigated from starting a second navigation to
            // the same page.
            if (e.SelectedItem is TabItemViewModel tab && frame.CurrentSourcePageType != tab.PageType)
                frame.Navigate(tab.PageType);
        };
        navigation.BackRequested += (_, _) => GoBack();
        var notices = NoticesItem();
        // SelectsOnInvoked is false, so invoking the notices item leaves the selection alone and
        // only opens its flyout.
        navigation.FooterMenuItems.Add(notices);
        navigation.ItemInvoked += (_, e) =>
        {
            if (e.InvokedItemContainer == notices)
                FlyoutBase.ShowAttachedFlyout(notices);
        };
        KeyBindings.Add(new KeyBinding { Gesture = new KeyGesture(Key.Left, KeyModifiers.Alt), Command = ReactiveCommand.Create(GoBack) });
        KeyBindings.Add(new KeyBinding { Gesture = new KeyGesture(Key.Right, KeyModifiers.Alt), Command = ReactiveCommand.Create(GoForward) });

        Content = new Panel
        {
            Children =
            {
                BackgroundLayer(),
                BackgroundImage(),
                navigation,
            },
        };
        // TransparencyLevelHint takes a list, hence the one-element array. Unknown materials fall
        // back to None.
        this.Bind(TransparencyLevelHintProperty, UISettings.WindowBackgroundMaterial.WhenAnyValue(x => x.Value)
            .Select(m => new[] { m switch
            {
                WindowBackgroundMaterial.Transparent => WindowTransparencyLevel.Transparent,
                WindowBackgroundMaterial.Blur => WindowTransparencyLevel.Blur,
                WindowBackgroundMaterial.AcrylicBlur => WindowTransparencyLevel.AcrylicBlur,
                WindowBackgroundMaterial.Mica => WindowTransparencyLevel.Mica,
                _ => WindowTransparencyLevel.None,
            } }));
        // The background is transparent so the background layer, the image and the window material
        // show through.
        Background = Brushes.Transparent;

        CreateTrayIcon();
        _ = new MainWindowTrayLifetime(this);
        Closed += (_, _) =>
        {
            // A window rebuilt later replaces Instance, so it is only cleared while it still
            // points to this window.
            if (Instance == this)
                Instance = null;
            // Closed by the user with no tray to come back from: the program ends.
            if (trayState is null && !(Startup.Instance.HasTrayIcon && GeneralSettings.TrayIcon.Value))
                (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.Shutdown();
        };
    }

    const string AppIconUri = "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/app.png";

    static Control BackgroundLayer()
    {
        var layer = new Border();
        layer.Bind(Border.BackgroundProperty, layer.GetResourceObservable("SolidBackgroundFillColorBaseBrush"));
        layer.Bind(OpacityProperty, UISettings.WindowBackgroundOpacity.WhenAnyValue(x => x.Value));
        return layer;
    }

    static Control BackgroundImage()
    {
        var image = new Image();
        image.Bind(IsVisibleProperty, UISettings.WindowBackgroundCustomImage.WhenAnyValue(x => x.Value));
        image.Bind(OpacityProperty, UISettings.WindowBackgroundCustomImageOpacity.WhenAnyValue(x => x.Value));
        image.Bind(Image.StretchProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImageStretch,
            Converter = Application.Current!.FindResource("EnumConverter") as Avalonia.Data.Converters.IValueConverter,
            ConverterParameter = typeof(Stretch),
        });
        image.Bind(Image.SourceProperty, new Binding("Value")
        {
            Source = UISettings.WindowBackgroundCustomImagePath,
            Converter = Application.Current!.FindResource("BitmapAssetValueConverter") as Avalonia.Data.Converters.IValueConverter,
        });
        return image;
    }

    /// <summary>
    /// 菜单底部的通知按钮，弹出未读的官方通知，每次弹出时重新取得
    /// </summary>
    static FANavigationViewItem NoticesItem()
    {
        var item = new FANavigationViewItem
        {
            IconSource = new FASymbolIconSource { Symbol = FASymbol.Alert },
            SelectsOnInvoked = false,
        };
        item.Bind(ContentControl.ContentProperty, new Binding("Res.Notices") { Source = ResourceService.Current });
        var flyout = new Flyout { Content = new NoticeFlyout(), Placement = PlacementMode.RightEdgeAlignedBottom };
        // The list is refreshed on every opening without awaiting, so opening is not held up by
        // the refresh.
        flyout.Opening += (_, _) => _ = NoticeService.Current.RefreshAsync();
        FlyoutBase.SetAttachedFlyout(item, flyout);
        return item;
    }

    void GoBack()
    {
        if (frame.CanGoBack)
            frame.GoBack();
    }

    void GoForward()
    {
        if (frame.CanGoForward)
            frame.GoForward();
    }

    /// <summary>
    /// 打开设置中选择的启动页面，未选择时打开第一个标签页
    /// </summary>
    public void SetStartDefaultPageName()
    {
        // This requires DataContext to be a MainWindowViewModel. With no tabs, nothing is
        // navigated to.
        var tabs = ((MainWindowViewModel)DataContext!).TabItems;
        var tab = tabs.FirstOrDefault(t => t.Name == UISettings.StartDefaultPageName.Value) ?? tabs.FirstOrDefault();
        if (tab is not null)
            frame.Navigate(tab.PageType);
    }

    /// <summary>
    /// 保存窗口状态后关闭窗口，释放到托盘；界面正忙时不释放
    /// </summary>
    internal bool TryCloseForTray(WindowState lastVisibleState)
    {
        // This is refused while a dialog holds MainWindowUiActivity, or before any page has been
        // shown.
        if (MainWindowUiActivity.IsActive || frame.CurrentSourcePageType is not { } current)
            return false;

        // The state is saved before closing, so the Closed handler sees trayState and does not
        // shut the program down. The WindowState stored is the caller's lastVisibleState, not the
        // current one.
        trayState = new()
        {
            CurrentPage = current,
            CurrentParameter = currentParameter,
            BackStack = frame.BackStack.Select(e => new MainWindowViewState.NavigationEntry(e.SourcePageType, e.Parameter)).ToArray(),
            ForwardStack = frame.ForwardStack.Select(e => new MainWindowViewState.NavigationEntry(e.SourcePageType, e.Parameter)).ToArray(),
            Pages = pages.ToDictionary(p => p.Key, p => TrayPageState.Capture(p.Value)),
            Position = Position,
            Width = ClientSize.Width,
            Height = ClientSize.Height,
            WindowState = lastVisibleState,
        };
        this.CloseCore_(WindowCloseReason.WindowClosing, isProgrammatic: true, ignoreCancel: true);
        return true;
    }

    /// <summary>
    /// 显示主窗口；已释放到托盘时按保存的状态重建
    /// </summary>
    public static void ShowFromTray()
    {
        // A window that is still open is only brought to the front, and restored if minimized.
        if (Instance is { } window)
        {
            window.Show();
            if (window.WindowState == WindowState.Minimized)
                window.WindowState = WindowState.Normal;
            window.Activate();
            return;
        }

        window = new MainWindow { DataContext = IViewModelManager.Instance.MainWindow };
        if (trayState is { } state)
        {
            // The saved state is consumed once. It is cleared before rebuilding so that a later
            // close with no tray ends the program.
            trayState = null;
            TrayPageState.Set(state.Pages);
            // The location must be Manual, or the startup location would override the saved
            // Position.
            window.WindowStartupLocation = WindowStartupLocation.Manual;
            window.Position = state.Position;
            window.Width = state.Width;
            window.Height = state.Height;
            window.WindowState = state.WindowState;
            // Navigate first, then replace both stacks, so the restored history is exactly what
            // was captured.
            window.frame.Navigate(state.CurrentPage, state.CurrentParameter);
            window.frame.BackStack.Clear();
            foreach (var entry in state.BackStack)
                window.frame.BackStack.Add(entry.ToEntry());
            window.frame.ForwardStack.Clear();
            foreach (var entry in state.ForwardStack)
                window.frame.ForwardStack.Add(entry.ToEntry());
            // Navigated ran before the back stack was restored, so IsBackEnabled is refreshed
            // here.
            window.navigation.IsBackEnabled = window.frame.CanGoBack;
        }
        else
        {
            window.SetStartDefaultPageName();
        }

        // This makes the lifetime treat the rebuilt window as the main window.
        if (Application.Current?.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            desktop.MainWindow = window;
        window.Show();
    }

    /// <summary>
    /// 托盘图标：显示窗口、退出
    /// </summary>
    static void CreateTrayIcon()
    {
        // The tray icon is created once per process. HasTrayIcon also tells the Closed handler
        // that a tray exists.
        if (Startup.Instance.HasTrayIcon)
            return;
        var show = new NativeMenuItem();
        show.Bind(NativeMenuItem.HeaderProperty, new Binding("Res.ShowWindow") { Source = ResourceService.Current });
        show.Click += (_, _) => ShowFromTray();
        var exit = new NativeMenuItem();
        exit.Bind(NativeMenuItem.HeaderProperty, new Binding("Res.Exit") { Source = ResourceService.Current });
        exit.Click += (_, _) => (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.Shutdown();
        var trayIcon = new TrayIcon
        {
            Icon = new WindowIcon(AssetLoader.Open(new Uri(AppIconUri))),
            ToolTipText = "Back end",
            Menu = new NativeMenu { Items = { show, exit } },
        };
        trayIcon.Clicked += (_, _) => ShowFromTray();
        TrayIcon.SetIcons(Application.Current!, [trayIcon]);
        Startup.Instance.HasTrayIcon = true;
    }

    /// <summary>
    /// 每种页面在窗口中只创建一次
    /// </summary>
    sealed class PageFactory(Dictionary<Type, Control> pages) : IFANavigationPageFactory
    {
        public Control GetPage(Type srcType)
        {
            // Activator needs a public parameterless constructor on the page type.
            if (!pages.TryGetValue(srcType, out var page))
                pages[srcType] = page = (Control)Activator.CreateInstance(srcType)!;
            return page;
        }

        /// <summary>
        /// target must be a Control, or the cast throws.
        /// </summary>
        public Control GetPageFromObject(object target) => (Control)target;
    }
}
