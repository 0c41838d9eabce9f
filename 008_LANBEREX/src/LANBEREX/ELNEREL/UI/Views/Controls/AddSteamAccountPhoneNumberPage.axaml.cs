using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using LANBEREX.ELNEREL.Client.Avalonia.Controls;
using LANBEREX.ELNEREL.Client.Avalonia.Extensions;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.Client.Resources.Strings;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class AddSteamAccountPhoneNumberPage : UserControl
{
    public AddSteamAccountPhoneNumberPage()
    {
        // Loads the paired XAML, where both the Stepper and Carousel follow SelectIndex.
        this.InitializeComponent();
    }
}
