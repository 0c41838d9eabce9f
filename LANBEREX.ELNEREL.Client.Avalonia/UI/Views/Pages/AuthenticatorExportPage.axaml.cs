/*
 * Avalonia page control whose constructor only loads its XAML-defined layout.
 */
using Avalonia.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class AuthenticatorExportPage : UserControl
{
    public AuthenticatorExportPage()
    {
        // Without this call the XAML-declared child controls are never created.
        InitializeComponent();
    }
}
