/*
 * Code-behind for the Steam Guard import page, which loads its markup and gives it a view model
 * when none is present.
 */
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.UI.ViewModels;
using Microsoft.Win32;
using ReactiveUI.Avalonia;
namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class SteamGuardImportPage : ReactiveUserControl<SteamGuardImportPageViewModel> {
    public SteamGuardImportPage() {
        InitializeComponent();

        // A context that is already set, such as one inherited from a parent control, is kept and
        // not replaced.
        if (DataContext == null) {
            DataContext = new SteamGuardImportPageViewModel();
        }
    }
}
