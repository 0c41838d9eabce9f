using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 令牌页：保存的令牌，导入与导出
/// </summary>
public partial class AuthenticatorHomePage
{
    public AuthenticatorHomePage()
    {
        var services = new RootObjectProvider(this);
        var list = new ItemsControl
        {
            ItemsPanel = new FuncTemplate<Panel?>(() => new WrapPanel()),
            ItemTemplate = new FuncDataTemplate<AuthenticatorItemModel>((_, _) => (Control)AuthenticatorHomePageBuilder.BuildContent(services)),
            [!ItemsControl.ItemsSourceProperty] = new Binding(nameof(AuthenticatorHomePageViewModel.Authenticators)),
        };
        var toolbar = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Margin = new Thickness(0, 0, 0, 12),
            Children =
            {
                ToolbarButton("Res.Auth_JoinSteamAuthenticator", nameof(AuthenticatorHomePageViewModel.ShowJoinSteamAuthenticator)),
                ToolbarButton("Res.Auth_SteamLoginImport", nameof(AuthenticatorHomePageViewModel.ShowSteamLoginImport)),
                ToolbarButton("Res.Auth_SteamGuardImport", nameof(AuthenticatorHomePageViewModel.ShowSteamGuardImport)),
                ToolbarButton("Res.Auth_ImportFile", nameof(AuthenticatorHomePageViewModel.ImportFile)),
                ToolbarButton("Res.Auth_Export", nameof(AuthenticatorHomePageViewModel.ShowExport)),
                ToolbarButton("Res.Auth_SecondaryPassword", nameof(AuthenticatorHomePageViewModel.SetSecondaryPassword)),
            },
        };
        DockPanel.SetDock(toolbar, Dock.Top);
        var panel = new DockPanel { Children = { toolbar, new ScrollViewer { Content = list } } };
        panel.Bind(MarginProperty, panel.GetResourceObservable("PageMargin"));
        Content = panel;
        Loaded += async (_, _) => await ViewModel!.LoadAsync();
    }

    static Button ToolbarButton(string text, string command) => new()
    {
        [!ContentProperty] = new Binding(text) { Source = ResourceService.Current },
        [!Button.CommandProperty] = new Binding(command),
    };

    void OnMoveAuthenticatorUp(object? sender, RoutedEventArgs e) => Move(sender, -1);

    void OnMoveAuthenticatorDown(object? sender, RoutedEventArgs e) => Move(sender, 1);

    async void Move(object? sender, int step)
    {
        if ((sender as Control)?.DataContext is AuthenticatorItemModel item && ViewModel is { } vm)
            await vm.MoveAsync(item, step);
    }

    /// <summary>
    /// 列表项模板所需的根对象（本页）
    /// </summary>
    sealed class RootObjectProvider(AuthenticatorHomePage page) : IServiceProvider, IRootObjectProvider
    {
        public object RootObject => page;

        public object IntermediateRootObject => page;

        public object? GetService(Type serviceType) => serviceType == typeof(IRootObjectProvider) ? this : null;
    }
}
