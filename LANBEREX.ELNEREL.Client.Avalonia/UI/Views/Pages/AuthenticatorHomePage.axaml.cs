/*
 * Builds the content for one entry in the authenticator list: an AuthenticatorItem with a
 * right-click menu. BuildContent reads the hosting page from the XAML service provider, then adds
 * menu items in order, with "-" entries between groups. Items that act on a single entry bind
 * their commands to the item's inherited DataContext. Management, unbind and delete instead call
 * commands on the page's view model and pass the entry as the parameter. Moving an entry goes
 * through the page's own click handlers, and the three helpers below supply the shared bindings
 * and icons.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using LANBEREX.SteamClient.Enums;
using LANBEREX.SteamClient.Models;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.ELNEREL.UI.Views.Pages;
using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 绑定目标主界面
/// </summary>
public partial class AuthenticatorHomePage : PageBase<AuthenticatorHomePageViewModel>
{
    private partial class AuthenticatorHomePageBuilder
    {
        public static object BuildContent(IServiceProvider serviceProvider)
        {
            // The provider must supply an IRootObjectProvider whose root is an
            // AuthenticatorHomePage; a missing service or any other root type makes this line or
            // the next throw.
            var rootProvider = (IRootObjectProvider)serviceProvider.GetService(typeof(IRootObjectProvider))!;
            var page = (AuthenticatorHomePage)rootProvider.RootObject;

            var item = new AuthenticatorItem();
            var flyout = new MenuFlyout();

            var copyItem = new MenuItem();
            flyout.Items.Add(copyItem);
            // A plain path binding resolves against the DataContext the item inherits, so the
            // command is looked up on the entry the item shows.
            copyItem.Bind(MenuItem.CommandProperty, new Binding("CopyCode"));
            copyItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.CopyCode"));
            copyItem.Bind(ToolTip.TipProperty, CreateResourceBinding("Res.CopyCode"));
            copyItem.Icon = new FASymbolIcon { Symbol = FASymbol.Copy };

            var editNameItem = new MenuItem();
            flyout.Items.Add(editNameItem);
            editNameItem.Bind(MenuItem.CommandProperty, new Binding("EditAuthNameAsync"));
            editNameItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.EditName"));
            editNameItem.Icon = new FASymbolIcon { Symbol = FASymbol.Edit };

            var tradeItem = new MenuItem();
            flyout.Items.Add(tradeItem);
            tradeItem.Bind(MenuItem.CommandProperty, new Binding("ShowSteamTradeWindow"));
            tradeItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.SteamTrade"));
            // Trade, QR login and unbind are bound to IsSteamAuthenticator, so they are hidden for
            // entries where it is false.
            tradeItem.Bind(Visual.IsVisibleProperty, new Binding("IsSteamAuthenticator") { Mode = BindingMode.OneWay });
            tradeItem.Icon = CreateFontIcon(page, "\uE9D5");

            var qrLoginItem = new MenuItem();
            flyout.Items.Add(qrLoginItem);
            qrLoginItem.Bind(MenuItem.CommandProperty, new Binding("ShowSteamQrLoginWindow"));
            qrLoginItem.Header = "扫描屏幕二维码登录 Steam";
            qrLoginItem.Bind(Visual.IsVisibleProperty, new Binding("IsSteamAuthenticator") { Mode = BindingMode.OneWay });
            // If the "QrCode" resource is missing or is not a string, the glyph is null and
            // CreateFontIcon leaves the icon's glyph unset.
            qrLoginItem.Icon = CreateFontIcon(page, page.FindResource("QrCode") as string);

            // In Avalonia, a MenuItem whose Header is "-" renders as a separator.
            flyout.Items.Add(new MenuItem { Header = "-" });

            var moveUpItem = new MenuItem();
            flyout.Items.Add(moveUpItem);
            // Reordering is handled by the page's methods instead of a command. Direct and Bubble
            // routing let the page receive clicks raised on this item.
            moveUpItem.AddHandler(MenuItem.ClickEvent, page.OnMoveAuthenticatorUp, RoutingStrategies.Direct | RoutingStrategies.Bubble);
            moveUpItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.MoveUp"));
            moveUpItem.Icon = new FASymbolIcon { Symbol = FASymbol.ChevronUp };

            var moveDownItem = new MenuItem();
            flyout.Items.Add(moveDownItem);
            moveDownItem.AddHandler(MenuItem.ClickEvent, page.OnMoveAuthenticatorDown, RoutingStrategies.Direct | RoutingStrategies.Bubble);
            moveDownItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.MoveDown"));
            moveDownItem.Icon = new FASymbolIcon { Symbol = FASymbol.ChevronDown };

            flyout.Items.Add(new MenuItem { Header = "-" });

            var managementItem = new MenuItem();
            flyout.Items.Add(managementItem);
            managementItem.Bind(MenuItem.CommandProperty, CreatePageCommandBinding("ShowAuthenticatorManagement"));
            // An empty Binding passes the item's whole DataContext as the parameter, so the
            // page-level command knows which entry it acts on.
            managementItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            managementItem.Header = "详情与导出";
            managementItem.Icon = new FASymbolIcon { Symbol = FASymbol.Calendar };

            flyout.Items.Add(new MenuItem { Header = "-" });

            var unbindingItem = new MenuItem();
            flyout.Items.Add(unbindingItem);
            unbindingItem.Bind(MenuItem.CommandProperty, CreatePageCommandBinding("UnbindingSteamAuthAsync"));
            unbindingItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            unbindingItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.UnbindSteamAuthenticator"));
            unbindingItem.Bind(Visual.IsVisibleProperty, new Binding("IsSteamAuthenticator") { Mode = BindingMode.OneWay });
            unbindingItem.Icon = CreateFontIcon(page, "\uECC9");

            var deleteItem = new MenuItem();
            flyout.Items.Add(deleteItem);
            deleteItem.Bind(MenuItem.CommandProperty, CreatePageCommandBinding("DeleteAuthAsync"));
            deleteItem.Bind(MenuItem.CommandParameterProperty, new Binding());
            // The resource observable updates the foreground whenever the resource changes, for
            // example on a theme switch, which a one-time lookup would not.
            deleteItem.Bind(TemplatedControl.ForegroundProperty, deleteItem.GetResourceObservable("SystemFillColorCriticalBrush"));
            deleteItem.Bind(MenuItem.HeaderProperty, CreateResourceBinding("Res.Delete"));
            deleteItem.Icon = new FASymbolIcon { Symbol = FASymbol.Delete };

            item.ContextFlyout = flyout;
            return item;
        }

        /// <summary>
        /// Headers and tooltips bind to paths on ResourceService.Current. Each uses OneWay, so the
        /// text can refresh when that source raises change notifications.
        /// </summary>
        static Binding CreateResourceBinding(string path) => new(path)
        {
            Mode = BindingMode.OneWay,
            Source = ResourceService.Current,
        };

        /// <summary>
        /// The path is prefixed with DataContext, so the command is read from the nearest
        /// PageBase's view model and not from the entry.
        /// </summary>
        static Binding CreatePageCommandBinding(string command) => new($"DataContext.{command}")
        {
            // The menu is shown in a popup, outside the page's visual tree: the page is a logical ancestor.
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(PageBase),
                Tree = TreeType.Logical,
            },
        };

        static FAFontIcon CreateFontIcon(AuthenticatorHomePage page, string? glyph)
        {
            var icon = new FAFontIcon();
            // The font family is set only when the resource resolves to a FontFamily. Otherwise
            // the icon keeps its default font.
            if (page.FindResource("SymbolThemeFontFamily") is FontFamily fontFamily)
                icon.FontFamily = fontFamily;
            if (glyph != null)
                icon.Glyph = glyph;
            return icon;
        }
    }
}
