/*
 * Code-behind for a user control; its constructor only builds the layout declared in the paired
 * markup.
 */
using Avalonia.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class DnsListEditor : UserControl
{
    public DnsListEditor() => this.InitializeComponent();
}
