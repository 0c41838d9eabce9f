/*
 * Code-behind for an Avalonia user control whose content is defined in XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using LANBEREX.ELNEREL.UI.ViewModels;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class AddSteamAccountPhoneNumberPage : UserControl
{
    public AddSteamAccountPhoneNumberPage()
    {
        // Loads the XAML-defined content into this control when it is constructed.
        this.InitializeComponent();
    }
}
