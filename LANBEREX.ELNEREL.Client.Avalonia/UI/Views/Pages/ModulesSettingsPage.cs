using Avalonia.Metadata;
using LANBEREX.ELNEREL.UI.ViewModels.Pages;

// 003 Settings_UI 的标记不加前缀地使用事件行为（Interaction.Behaviors、EventTriggerBehavior 等），
// 如 Avalonia.Xaml.Behaviors 那样把行为所在的命名空间并入 Avalonia 的 XAML 命名空间
[assembly: XmlnsDefinition("https://github.com/avaloniaui", "LANBEREX.ELNEREL.UI.Views.Controls")]

namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 模块设置页
/// </summary>
public sealed class ModulesSettingsPage : PageBase<Settings_UIPageViewModel>
{
    public ModulesSettingsPage()
    {
        ViewModel = Settings_UIPageViewModel.Instance;
        Content = new ScrollViewer { Content = new Settings_Modules() };
    }
}
