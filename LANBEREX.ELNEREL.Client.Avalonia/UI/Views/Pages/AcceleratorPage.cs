/*
 * Assembles the accelerator page in code rather than from XAML markup. The root panel holds a
 * title header and separator, then an ItemsControl over the view model's Groups, then a game info
 * section and a proxy settings section, all wrapped in one ScrollViewer. A single ResourceParents
 * provider, listing the page and the application, is passed to every builder call.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.UI.ViewModels;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class AcceleratorPage : PageBase<AcceleratorPageViewModel>
{
    /// <summary>
    /// 由构建方法组成页面：标题，加速项目组（各组的项目树），代理设置
    /// </summary>
    public AcceleratorPage()
    {
        // The page comes before the application in Parents, and the application must already exist
        // when the page is constructed.
        IServiceProvider resources = new ResourceParents([this, Application.Current!]);
        var rootPanel = (StackPanel)AcceleratorPageBuilders.BuildRootPanel(resources);
        // Templates are chosen by item type: AccelerateProjectGroupDTO items get a separator above
        // an accelerator border, and string items get a text block.
        var groups = new ItemsControl
        {
            ItemsPanel = new FuncTemplate<Panel?>(() => (Panel)AcceleratorPageBuilders.BuildSettingsStackPanel(resources)),
            DataTemplates =
            {
                new FuncDataTemplate<AccelerateProjectGroupDTO>((_, _) => new StackPanel
                {
                    Children =
                    {
                        (Control)AcceleratorPageBuilders.BuildSeparatorStackPanel(resources),
                        (Control)AcceleratorPageBuilders.BuildAcceleratorBorder(resources),
                    },
                }),
                new FuncDataTemplate<string>((_, _) => (Control)AcceleratorPageBuilders.BuildTextBlockRoot(resources)),
            },
        };
        // The path is relative, so it resolves against the page's DataContext, which must expose
        // Groups.
        groups.Bind(ItemsControl.ItemsSourceProperty, new Binding(nameof(AcceleratorPageViewModel.Groups)));
        rootPanel.Children.Add(groups);
        // This section and the proxy settings section each get a new view model, separate from the
        // page's own.
        rootPanel.Children.Add(new GameInfoPage { DataContext = new GameInfoPageViewModel() });
        rootPanel.Children.Add(new ProxySettingsPage { DataContext = new ProxySettingsWindowViewModel() });
        Content = new ScrollViewer { Content = rootPanel };
        // This runs only after Content is set, and it receives the root panel.
        AddProxyService(rootPanel);
    }

    /// <summary>
    /// 构建方法查找静态资源之处：页面与应用程序的资源
    /// </summary>
    sealed class ResourceParents(object[] parents) : IServiceProvider, IAvaloniaXamlIlParentStackProvider
    {
        public IEnumerable<object> Parents => parents;

        /// <summary>
        /// The provider returns itself for any interface it implements, such as the parent stack
        /// provider, and null for any other type.
        /// </summary>
        public object? GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;
    }

    private partial class AcceleratorPageBuilders
    {
        public static object BuildRootPanel(IServiceProvider serviceProvider)
        {
            var rootPanel = new StackPanel
            {
                Margin = new Thickness(10.0),
            };

            var headerPanel = new DockPanel();
            rootPanel.Children.Add(headerPanel);

            var titleText = new TextBlock();
            headerPanel.Children.Add(titleText);
            // The title resolves TitleBarName from the inherited DataContext.
            titleText.Bind(TextBlock.TextProperty, new Binding("TitleBarName"));

            var separator = new Separator();
            rootPanel.Children.Add(separator);
            separator.Classes.Add("Separator");

            return rootPanel;
        }
    }
}
