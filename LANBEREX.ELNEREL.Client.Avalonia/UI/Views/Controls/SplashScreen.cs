using Avalonia.Layout;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

/// <summary>
/// 启动画面
/// </summary>
public sealed class SplashScreen : UserControl
{
    public SplashScreen()
    {
        Content = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Spacing = 16,
            Children =
            {
                new TextBlock { Text = "Back end", FontSize = 28 },
                new ProgressBar { IsIndeterminate = true, Width = 200 },
            },
        };
    }
}
