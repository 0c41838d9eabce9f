/*
 * Avalonia user control code-behind whose constructor only loads the control's XAML-defined
 * layout.
 */
namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class NoticeFlyout : UserControl
{
    public NoticeFlyout()
    {
        InitializeComponent();
    }
}
