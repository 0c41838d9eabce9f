/*
 * Code-behind for an Avalonia page typed to ProxySettingsWindowViewModel through
 * ReactiveUserControl.
 */
using LANBEREX.ELNEREL.UI.ViewModels;
using ReactiveUI.Avalonia;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class ProxySettingsPage : ReactiveUserControl<ProxySettingsWindowViewModel>
{
    public ProxySettingsPage()
    {
        // Loads the paired XAML markup so its controls exist.
        InitializeComponent();
    }
}
