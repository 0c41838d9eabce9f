using Avalonia.Layout;
using LANBEREX.ELNEREL.UI.Views.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class AcceleratorPage
{
    /// <summary>
    /// 标题旁的启动/停止加速按钮，其下启动失败的消息与运行中加载的脚本，启动期间覆盖页面的动画
    /// </summary>
    void AddProxyService(StackPanel rootPanel)
    {
        var proxy = ProxyService.Current;
        var failure = new TextBlock { IsVisible = false, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 8, 0, 0) };
        failure.Bind(TextBlock.ForegroundProperty, failure.GetResourceObservable("SystemFillColorCriticalBrush"));
        var button = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            Classes = { "accent" },
            Command = ReactiveCommand.CreateFromTask(async () =>
            {
                if (proxy.ProxyRunning)
                {
                    await proxy.StopProxyAsync();
                    return;
                }
                var result = await proxy.StartProxyAsync();
                failure.Text = $"{Strings.Accelerator_StartProxyFailed}（{result.Code}）{Environment.NewLine}{result.Exception?.Split(Environment.NewLine)[0]}";
                failure.IsVisible = !result;
            }, proxy.WhenAnyValue(x => x.IsStarting).Select(starting => !starting)),
        };
        button.Bind(ContentControl.ContentProperty, ResourceService.Current.WhenAnyValue(x => x.Res)
            .CombineLatest(proxy.WhenAnyValue(x => x.ProxyRunning), (_, running) => running ? Strings.Accelerator_StopProxy : Strings.Accelerator_StartProxy));
        DockPanel.SetDock(button, Dock.Right);
        ((DockPanel)rootPanel.Children[0]).Children.Insert(0, button);
        rootPanel.Children.Insert(2, failure);
        var scripts = new ProxyServiceStatus { Margin = new Thickness(0, 8, 0, 0) };
        scripts.Bind(IsVisibleProperty, proxy.WhenAnyValue(x => x.ProxyRunning));
        rootPanel.Children.Insert(3, scripts);

        var starting = new ProxyStartingAnimation();
        starting.Bind(IsVisibleProperty, proxy.WhenAnyValue(x => x.IsStarting));
        var page = (Control)Content!;
        Content = null;
        Content = new Panel { Children = { page, starting } };
    }
}
