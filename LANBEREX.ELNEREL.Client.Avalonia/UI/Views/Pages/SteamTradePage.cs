using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using LANBEREX.ELNEREL.UI.Views.Controls;
using static WinAuth.SteamClient;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 交易确认（<see cref="SteamTradePageViewModel"/>）：未登录时为登录表单，登录后为待确认的交易，各有接受与拒绝
/// </summary>
public sealed class SteamTradePage : UserControl
{
    public SteamTradePage()
    {
        var login = new StackPanel
        {
            Spacing = 10,
            [!IsVisibleProperty] = new Binding(nameof(SteamTradePageViewModel.IsLoggedIn)) { Converter = BoolConverters.Not },
            Children =
            {
                new TextBox { [!TextBox.TextProperty] = new Binding(nameof(SteamTradePageViewModel.AccountName)), [!TextBox.PlaceholderTextProperty] = Res("BindMobileAccountPlaceholder") },
                new TextBox
                {
                    Classes = { "revealPasswordButton" },
                    [!TextBox.TextProperty] = new Binding(nameof(SteamTradePageViewModel.Password)),
                    [!TextBox.PlaceholderTextProperty] = Res("BindMobilePasswordPlaceholder"),
                    [!TextBox.PasswordCharProperty] = this.GetResourceObservable("PasswordChar").ToBinding(),
                },
                new CheckBox { [!ContentProperty] = Res("Trade_RememberLogin"), [!CheckBox.IsCheckedProperty] = new Binding(nameof(SteamTradePageViewModel.RememberLogin)) },
                Button("Trade_Login", nameof(SteamTradePageViewModel.Login)),
            },
        };
        var list = new ItemsControl
        {
            [!ItemsControl.ItemsSourceProperty] = new Binding(nameof(SteamTradePageViewModel.Confirmations)),
            ItemTemplate = new FuncDataTemplate<Confirmation>((_, _) => new DockPanel
            {
                Margin = new Thickness(0, 0, 0, 12),
                Children =
                {
                    new StackPanel
                    {
                        [DockPanel.DockProperty] = Dock.Right,
                        Orientation = Orientation.Horizontal,
                        VerticalAlignment = VerticalAlignment.Center,
                        Spacing = 8,
                        Children = { PageButton("Trade_Accept", nameof(SteamTradePageViewModel.Accept)), PageButton("Trade_Deny", nameof(SteamTradePageViewModel.Deny)) },
                    },
                    new StackPanel
                    {
                        Children =
                        {
                            new TextBlock { FontWeight = FontWeight.SemiBold, [!TextBlock.TextProperty] = new Binding(nameof(Confirmation.Headline)) },
                            new TextBlock { TextWrapping = TextWrapping.Wrap, [!TextBlock.TextProperty] = new Binding(nameof(Confirmation.Summary)) },
                            new TextBlock { Opacity = 0.6, [!TextBlock.TextProperty] = new MultiBinding
                            {
                                StringFormat = "{0}  {1:g}",
                                Bindings = { new Binding(nameof(Confirmation.TypeName)), new Binding(nameof(Confirmation.Time)) { Converter = new FuncValueConverter<DateTimeOffset, DateTime>(t => t.LocalDateTime) } },
                            } },
                        },
                    },
                },
            }),
        };
        var confirmations = new DockPanel
        {
            [!IsVisibleProperty] = new Binding(nameof(SteamTradePageViewModel.IsLoggedIn)),
            Children =
            {
                new StackPanel { [DockPanel.DockProperty] = Dock.Top, Margin = new Thickness(0, 0, 0, 12), Children = { Button("Trade_Refresh", nameof(SteamTradePageViewModel.Refresh)) } },
                new ContentLoader
                {
                    MinHeight = 120,
                    Content = new ScrollViewer { MaxHeight = 480, Content = list },
                    [!ContentLoader.IsLoadingProperty] = new Binding(nameof(SteamTradePageViewModel.IsLoading)),
                    [!ContentLoader.IsShowNoResultTextProperty] = new Binding("Confirmations.Count") { Converter = new FuncValueConverter<int, bool>(c => c == 0) },
                    [!ContentLoader.NoResultMessageProperty] = Res("Trade_NoConfirmations"),
                },
            },
        };
        // 登录前后同样高，列表不受登录表单的高度所限
        Content = new Panel { MinHeight = 320, Children = { login, confirmations } };
        Loaded += async (_, _) =>
        {
            if (DataContext is SteamTradePageViewModel viewModel)
                await viewModel.LoadAsync();
        };
    }

    static Binding Res(string key) => new("Res." + key) { Source = ResourceService.Current };

    static Button Button(string text, string command) => new() { [!ContentProperty] = Res(text), [!Avalonia.Controls.Button.CommandProperty] = new Binding(command) };

    /// <summary>
    /// 一条确认的按钮：页面的命令，参数为这条确认
    /// </summary>
    static Button PageButton(string text, string command) => new()
    {
        [!ContentProperty] = Res(text),
        [!Avalonia.Controls.Button.CommandProperty] = new Binding("DataContext." + command) { RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(SteamTradePage) } },
        [!Avalonia.Controls.Button.CommandParameterProperty] = new Binding(),
    };
}
