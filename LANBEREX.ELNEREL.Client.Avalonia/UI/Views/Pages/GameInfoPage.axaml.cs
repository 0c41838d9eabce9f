/*
 * Avalonia page view whose ReactiveUI base types it to GameInfoPageViewModel.
 */
using LANBEREX.ELNEREL.UI.ViewModels;
using ReactiveUI.Avalonia;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class GameInfoPage : ReactiveUserControl<GameInfoPageViewModel>
{
    public GameInfoPage()
    {
        // Builds the controls declared in the page's XAML.
        InitializeComponent();
    }
}
