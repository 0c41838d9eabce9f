namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 设置页
/// </summary>
public sealed class SettingsPage : PageBase<SettingsPageViewModel>
{
    public SettingsPage()
    {
        Content = new ScrollViewer
        {
            Content = new Settings_UI { Margin = new Thickness(24, 12) },
        };
    }
}
