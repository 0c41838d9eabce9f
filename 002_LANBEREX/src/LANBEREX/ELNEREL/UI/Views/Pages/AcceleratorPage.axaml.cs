using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class AcceleratorPage : PageBase<LANBEREX.ELNEREL.UI.ViewModels.AcceleratorPageViewModel>
{
    private partial class AcceleratorPageBuilders
    {
        public static object BuildRootPanel(System.IServiceProvider serviceProvider)
        {
            var rootPanel = new StackPanel
            {
                Margin = new Thickness(10.0),
            };

            var headerPanel = new DockPanel();
            rootPanel.Children.Add(headerPanel);

            var titleText = new TextBlock();
            headerPanel.Children.Add(titleText);
            // The path is resolved against the inherited DataContext at runtime, so renaming
            // TitleBarName leaves the title empty without a compile error.
            titleText.Bind(TextBlock.TextProperty, new Binding("TitleBarName"));

            var separator = new Separator();
            rootPanel.Children.Add(separator);
            // This class only changes the separator's look where a style selects it.
            separator.Classes.Add("Separator");

            return rootPanel;
        }
    }
}
