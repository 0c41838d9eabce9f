/*
 * Avalonia control that puts keyboard focus on its ServerAddress field once it has loaded.
 */
namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class DnsListManager : UserControl
{
    public DnsListManager()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Focus is posted at Background priority so that higher-priority queued dispatcher work
        // runs first.
        Dispatcher.UIThread.Post(() => ServerAddress.Focus(), DispatcherPriority.Background);
    }
}
