/*
 * Loads the page's Avalonia markup, then sets a new view model as the page's data context.
 */
using LANBEREX.ELNEREL.UI.ViewModels;
using Avalonia.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class JoinSteamAuthenticatorPage : UserControl
{
    public JoinSteamAuthenticatorPage()
    {
        this.InitializeComponent();

        // Each page instance gets its own view model instance.
        this.DataContext = new JoinSteamAuthenticatorPageViewModel();
    }
}
