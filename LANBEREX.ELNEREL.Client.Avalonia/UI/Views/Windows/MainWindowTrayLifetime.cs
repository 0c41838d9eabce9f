/*
 * Sends the main window to the tray after it stays hidden or minimized for a while. Visibility and
 * window-state changes record the last visible state and restart a timer. Each tick rechecks the
 * window and asks it to close for the tray, or retries every five seconds. Closing the window
 * stops the timer and detaches the handlers.
 */
namespace LANBEREX.ELNEREL.UI.Views.Windows;

internal sealed class MainWindowTrayLifetime
{
    private readonly MainWindow window;
    private readonly DispatcherTimer timer = new()
    {
        Interval = TimeSpan.FromSeconds(2)
    };
    private WindowState lastVisibleState;

    internal MainWindowTrayLifetime(MainWindow window)
    {
        this.window = window;
        timer.Tick += OnTimerTick;
        window.PropertyChanged += OnWindowPropertyChanged;
        window.Closed += OnWindowClosed;

        // A start-minimized launch with the tray icon enabled begins the two-second countdown
        // straight away.
        if (Startup.Instance.IsMinimize && Settings.GeneralSettings.TrayIcon.Value)
        {
            timer.Start();
        }
    }

    private void OnWindowPropertyChanged(object? sender, AvaloniaPropertyChangedEventArgs e)
    {
        if (e.Property != Visual.IsVisibleProperty && e.Property != Window.WindowStateProperty)
        {
            return;
        }

        if (window.IsVisible && window.WindowState != WindowState.Minimized)
        {
            lastVisibleState = window.WindowState;
            timer.Stop();
        }
        else if (Settings.GeneralSettings.TrayIcon.Value)
        {
            timer.Stop();
            // Each new hide or minimize resets the wait to two seconds, dropping any five-second
            // retry interval.
            timer.Interval = TimeSpan.FromSeconds(2);
            timer.Start();
        }
    }

    private void OnTimerTick(object? sender, EventArgs e)
    {
        timer.Stop();
        if ((window.IsVisible && window.WindowState != WindowState.Minimized) ||
            !Settings.GeneralSettings.TrayIcon.Value ||
            window.PlatformImpl is null)
        {
            return;
        }

        try
        {
            // Release needs a tray icon and an explicit-shutdown lifetime, so closing the window
            // does not end the app; a false result retries.
            if (Startup.Instance.HasTrayIcon &&
                App.Instance.ApplicationLifetime is Avalonia.Controls.ApplicationLifetimes.IClassicDesktopStyleApplicationLifetime { ShutdownMode: Avalonia.Controls.ShutdownMode.OnExplicitShutdown } &&
                window.TryCloseForTray(lastVisibleState))
            {
                return;
            }

            timer.Interval = TimeSpan.FromSeconds(5);
            timer.Start();
        }
        catch (Exception ex)
        {
            Log.Error(nameof(MainWindowTrayLifetime), ex, "Could not release the tray window.");
        }
    }

    private void OnWindowClosed(object? sender, EventArgs e)
    {
        timer.Stop();
        window.PropertyChanged -= OnWindowPropertyChanged;
        window.Closed -= OnWindowClosed;
    }
}
