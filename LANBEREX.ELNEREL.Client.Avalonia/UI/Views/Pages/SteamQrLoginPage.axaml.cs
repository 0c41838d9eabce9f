/*
 * Avalonia user control whose constructor only loads its companion XAML layout.
 */
using Avalonia.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class SteamQrLoginPage : UserControl
{
    public SteamQrLoginPage()
    {
        InitializeComponent();
    }
}
