/*
 * Avalonia code-behind for the share-management page, typed to its view model through
 * ReactiveUserControl.
 */
using LANBEREX.ELNEREL.UI.ViewModels;
using ReactiveUI.Avalonia;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class SteamFamilyShareManagePage : ReactiveUserControl<SteamFamilyShareManagePageViewModel>
{
    public SteamFamilyShareManagePage()
    {
        // Loads the XAML-defined controls, which must exist before anything touches them.
        this.InitializeComponent();
    }
}
