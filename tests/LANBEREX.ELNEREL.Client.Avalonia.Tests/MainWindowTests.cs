using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using FluentAvalonia.UI.Windowing;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Pages;
using LANBEREX.ELNEREL.UI.Views.Windows;

/// <summary>
/// A second tab's page: it scrolls, and has a tab strip and a pane.
/// </summary>
public sealed class TestPage : PageBase<TestPageViewModel>
{
    public TestPage()
    {
        var tabs = new TabStrip { Name = "Tabs", ItemsSource = new[] { "a", "b", "c" } };
        Content = new ScrollViewer { Content = new StackPanel { Children = { tabs, new Border { Height = 3000 } } } };
        var scope = new NameScope();
        scope.Register("Tabs", tabs);
        NameScope.SetNameScope(this, scope);
    }
}

public sealed class TestPageViewModel : ViewModelBase;

public static class Started
{
    /// <summary>
    /// The First main window, as App created it, and the page it showed once started.
    /// </summary>
    public static MainWindow? First;
    public static object? StartPage;

    /// <summary>
    /// Starts the program once per test run (the main window App created, with its splash), then hands out the
    /// current main window.
    /// </summary>
    public static async Task<MainWindow> MainWindowAsync()
    {
        if (First is null)
        {
            IViewModelManager.Instance.MainWindow.TabItems.Add(new("Test", typeof(TestPage), null));
            First = (MainWindow)((IClassicDesktopStyleApplicationLifetime)App.Instance.ApplicationLifetime!).MainWindow!;
            First.Show();
            await Until(() => First.DataContext is not null && Frame(First).Content is not null);
            StartPage = Frame(First).Content;
        }
        return MainWindow.Instance!;
    }

    public static FAFrame Frame(Window window) => window.GetVisualDescendants().OfType<FAFrame>().First();

    public static async Task Until(Func<bool> condition, int milliseconds = 5000)
    {
        for (var waited = 0; !condition() && waited < milliseconds; waited += 20)
            await Task.Delay(20);
        Assert.True(condition());
    }

    /// <summary>
    /// Scrolls the control into view (in each scroll viewer around it), then waits until it has settled (the pending
    /// work and a frame, as a mouse event runs first, move it no more) and is what the window finds at this point of
    /// it (its centre unless given): no entrance animation, scrolling or overlay in the way. Returns the point.
    /// </summary>
    public static async Task<Point> HitAsync(TopLevel window, Control control, Point? point = null)
    {
        Point? at = null;
        await Until(() =>
        {
            Dispatcher.UIThread.RunJobs();
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            Dispatcher.UIThread.RunJobs();
            foreach (var scroller in control.GetVisualAncestors().OfType<ScrollContentPresenter>())
            {
                window.UpdateLayout();
                scroller.BringDescendantIntoView(control, new Rect(control.Bounds.Size));
            }
            window.UpdateLayout();
            var last = at;
            at = control.TranslatePoint(point ?? new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), window);
            return at == last && at is { } p && new Rect(window.ClientSize).Contains(p)
                && window.InputHitTest(p) is Visual hit && (hit == control || control.IsVisualAncestorOf(hit));
        });
        return at!.Value;
    }

    /// <summary>
    /// Clicks the control with the mouse once the click would reach it (see <see cref="HitAsync"/>).
    /// </summary>
    public static async Task ClickAsync(TopLevel window, Control control, Point? point = null, MouseButton button = MouseButton.Left, RawInputModifiers modifiers = RawInputModifiers.None)
    {
        var at = await HitAsync(window, control, point);
        window.MouseDown(at, button, modifiers);
        window.MouseUp(at, button, modifiers);
    }

    /// <summary>
    /// Drags the control with the mouse onto the other's place, pressed once the mouse reaches both.
    /// </summary>
    public static async Task DragAsync(TopLevel window, Control from, Control to)
    {
        await HitAsync(window, to);
        window.MouseDown(await HitAsync(window, from), MouseButton.Left);
        var at = await HitAsync(window, to);
        window.MouseMove(at);
        window.MouseUp(at, MouseButton.Left);
    }
}

public class MainWindowTests
{
    [AvaloniaFact]
    public async Task StartRunsTheSplashOnceThenShowsTheStartPageWithItsViewModel()
    {
        var window = await Started.MainWindowAsync();

        var splash = Assert.IsType<AppSplashScreen>(Started.First!.SplashScreen);
        Assert.Same(((IFAApplicationSplashScreen)splash).RunTasks(default), ((IFAApplicationSplashScreen)splash).RunTasks(default));
        Assert.Same(window, IViewModelManager.Instance.CreateMainWindow());
        Assert.Same(IViewModelManager.Instance.MainWindow, window.DataContext);
        var page = Assert.IsType<SettingsPage>(Started.StartPage);
        Assert.IsType<SettingsPageViewModel>(page.ViewModel);
    }

    [AvaloniaFact]
    public async Task AWindowMinimisedForTwoSecondsIsReleasedAndRestoredAsItWas()
    {
        var window = await Started.MainWindowAsync();
        var frame = Started.Frame(window);
        GeneralSettings.TrayIcon.Value = true;
        window.Position = new PixelPoint(30, 40);
        window.Width = 900;
        window.Height = 650;
        frame.Navigate(typeof(SettingsPage));
        frame.BackStack.Clear();
        frame.Navigate(typeof(TestPage));
        frame.Navigate(typeof(SettingsPage));
        frame.GoBack();
        var page = Assert.IsType<TestPage>(frame.Content);
        var viewModel = page.ViewModel;
        page.IsPaneOpen = true;
        page.FindControl<TabStrip>("Tabs")!.SelectedIndex = 2;
        // The selected tab's bring-into-view, posted once it is laid out, is done before the page is scrolled.
        window.UpdateLayout();
        Dispatcher.UIThread.RunJobs();
        page.PageScroller!.Offset = new Vector(0, 400);

        // While a dialog is open the window stays.
        using (MainWindowUiActivity.Enter())
            Assert.False(window.TryCloseForTray(WindowState.Normal));

        window.WindowState = WindowState.Minimized;
        await Started.Until(() => MainWindow.Instance is null, 4000);
        Assert.False(window.IsVisible);

        MainWindow.ShowFromTray();
        var restored = MainWindow.Instance!;
        Assert.NotSame(window, restored);
        frame = Started.Frame(restored);
        page = Assert.IsType<TestPage>(frame.Content);
        Assert.Same(viewModel, page.ViewModel);
        Assert.Equal([typeof(SettingsPage)], frame.BackStack.Select(e => e.SourcePageType));
        Assert.Equal([typeof(SettingsPage)], frame.ForwardStack.Select(e => e.SourcePageType));
        Assert.True(page.IsPaneOpen);
        Assert.Equal(2, page.FindControl<TabStrip>("Tabs")!.SelectedIndex);
        await Started.Until(() => page.PageScroller?.Offset.Y == 400, 3000);
        Assert.Equal(new PixelPoint(30, 40), restored.Position);
        Assert.Equal(new Size(900, 650), restored.ClientSize);
        Assert.Equal(WindowState.Normal, restored.WindowState);
    }
}
