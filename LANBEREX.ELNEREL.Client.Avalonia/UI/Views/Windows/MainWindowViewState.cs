/*
 * Saves a window's navigation and page state so that it can be put back after the window is
 * rebuilt. MainWindowViewState holds the current page, the back and forward stacks, cached page
 * states and the window's placement. TrayPageState keeps a static set of page states that is
 * filled through Set. Capture records a page's view model, scroll offset, pane flag and selected
 * tabs, and Restore applies them to a new page of the same type. Each state can be taken only
 * once, and the scroll offset is applied only after layout has made room for it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Input;
using Avalonia.Threading;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Pages;
using FluentAvalonia.UI.Navigation;
using ReactiveUI;

namespace LANBEREX.ELNEREL.UI.Views.Windows;

/// <summary>
/// 保存窗口重建前需要恢复的导航快照。
/// </summary>
internal sealed class MainWindowViewState
{
    /// <summary>
    /// 当前页面类型。
    /// </summary>
    internal Type CurrentPage { get; init; } = null!;

    /// <summary>
    /// 当前页面参数。
    /// </summary>
    internal object? CurrentParameter { get; init; }

    /// <summary>
    /// 后退导航栈。
    /// </summary>
    internal NavigationEntry[] BackStack { get; init; } = [];

    /// <summary>
    /// 前进导航栈。
    /// </summary>
    internal NavigationEntry[] ForwardStack { get; init; } = [];

    /// <summary>
    /// 已缓存页面状态。
    /// </summary>
    internal Dictionary<Type, PageState> Pages { get; set; } = [];

    /// <summary>
    /// Window position, size and state, recorded in the same snapshot as the navigation.
    /// </summary>
    internal PixelPoint Position { get; set; }
    internal double Width { get; set; }
    internal double Height { get; set; }
    internal WindowState WindowState { get; set; }
    /// <summary>
    /// Page type plus parameter. ToEntry turns this into a FluentAvalonia stack entry with no
    /// transition info.
    /// </summary>
    internal readonly record struct NavigationEntry(Type PageType, object? Parameter)
    {
        internal FAPageStackEntry ToEntry()
        {
            return new(PageType, Parameter, null);
        }
    }

    /// <summary>
    /// Offset and IsPaneOpen are null when the page is not a PageBase. Tabs maps a TabStrip name to
    /// its selected index.
    /// </summary>
    internal sealed record PageState(ViewModelBase ViewModel, Vector? Offset, bool? IsPaneOpen, Dictionary<string, int>? Tabs);
}
internal static class TrayPageState
{
    /// <summary>
    /// Null means no states are pending. Take and Clear reset it to null.
    /// </summary>
    static Dictionary<Type, MainWindowViewState.PageState>? pages;
    internal static void Set(Dictionary<Type, MainWindowViewState.PageState> value) => pages = value;
    /// <summary>
    /// Only the strips named Tabs, AcceleratorTabs and TabSelect that exist in the page's name
    /// scope and have a selection (index 0 or higher) are recorded, so a missing strip leaves no
    /// entry.
    /// </summary>
    internal static MainWindowViewState.PageState Capture(Control page)
    {
        ViewModelBase? viewModel = (page as IViewFor)?.ViewModel as ViewModelBase;
        Vector? offset = (page as PageBase)?.PageScroller?.Offset;
        Dictionary<string, int>? tabs = [];
        INameScope? scope = page.FindNameScope();
        foreach (string name in new[] { "Tabs", "AcceleratorTabs", "TabSelect" })
        {
            TabStrip? tab = scope?.Find<TabStrip>(name);
            if (tab is not null && tab.SelectedIndex >= 0)
            {
                tabs[name] = tab.SelectedIndex;
            }
        }

        return new(viewModel!, offset, (page as PageBase)?.IsPaneOpen, tabs);
    }
    internal static void Restore(Control page)
    {
        // Take removes the state, so only the first page of this type to be restored gets it.
        MainWindowViewState.PageState? state = Take(page.GetType());
        if (state is null)
        {
            return;
        }

        INameScope? scope = page.FindNameScope();
        foreach ((string name, int index) in state.Tabs!)
        {
            TabStrip? tab = scope?.Find<TabStrip>(name);
            // The index is checked against the current item count. For example, a saved index 3 on
            // a strip with 2 items is skipped.
            if (tab is not null && index < tab.ItemCount)
            {
                tab.SelectedIndex = index;
            }
        }

        if (state.IsPaneOpen is { } open && page is PageBase sourcePage)
        {
            sourcePage.IsPaneOpen = open;
        }

        if (state.Offset is { } offset && page is PageBase targetPage)
        {
            RestoreOffset(targetPage, offset);
        }
    }

    /// <summary>
    /// Waits until the scroller's range can hold the saved offset before setting it. User input or
    /// detaching from the visual tree cancels the wait, and a 2-second timeout clamps the offset
    /// instead.
    /// </summary>
    static void RestoreOffset(PageBase page, Vector offset)
    {
        bool stopped = false;
        EventHandler? layout = null;
        EventHandler<VisualTreeAttachmentEventArgs>? detached = null;
        EventHandler<PointerPressedEventArgs>? pointer = null;
        EventHandler<PointerWheelEventArgs>? wheel = null;
        EventHandler<KeyEventArgs>? key = null;
        IDisposable? settle = null;
        IDisposable? timeout = null;

        // Can be called more than once. It unhooks every handler and disposes both timers.
        void Stop()
        {
            if (stopped)
            {
                return;
            }

            stopped = true;
            page.LayoutUpdated -= layout;
            page.DetachedFromVisualTree -= detached;
            page.RemoveHandler(InputElement.PointerPressedEvent, pointer!);
            page.RemoveHandler(InputElement.PointerWheelChangedEvent, wheel!);
            page.RemoveHandler(InputElement.KeyDownEvent, key!);
            settle?.Dispose();
            settle = null;
            timeout?.Dispose();
            timeout = null;
        }

        void Apply(bool final)
        {
            if (stopped)
            {
                return;
            }

            ScrollViewer? scroller = page.PageScroller;
            if (scroller is null)
            {
                if (final)
                {
                    Stop();
                }

                return;
            }

            // The largest usable offset is extent minus viewport. For example, an extent height of
            // 1000 with a viewport of 400 gives 600, so on the timeout a saved Y of 1200 becomes
            // 600.
            double maximumX = Math.Max(0, scroller.Extent.Width - scroller.Viewport.Width);
            double maximumY = Math.Max(0, scroller.Extent.Height - scroller.Viewport.Height);
            // A settle attempt gives up while the content is still too small. Only the final call
            // clamps the offset.
            if (!final && (offset.X > maximumX || offset.Y > maximumY))
            {
                return;
            }

            scroller.Offset = new(Math.Min(offset.X, maximumX), Math.Min(offset.Y, maximumY));
            Stop();
        }

        void Settle()
        {
            // A pending settle timer stops each layout pass from starting another one.
            if (stopped || settle is not null)
            {
                return;
            }

            ScrollViewer? scroller = page.PageScroller;
            if (scroller is null)
            {
                return;
            }

            double maximumX = Math.Max(0, scroller.Extent.Width - scroller.Viewport.Width);
            double maximumY = Math.Max(0, scroller.Extent.Height - scroller.Viewport.Height);
            if (offset.X > maximumX || offset.Y > maximumY)
            {
                return;
            }

            settle = DispatcherTimer.RunOnce(() =>
            {
                // Clearing the timer first lets a later layout pass schedule a new settle if Apply
                // returns early.
                settle = null;
                Apply(false);
            }, TimeSpan.FromMilliseconds(500), DispatcherPriority.Background);
        }

        layout = (_, _) => Settle();
        detached = (_, _) => Stop();
        pointer = (_, _) => Stop();
        wheel = (_, _) => Stop();
        key = (_, _) => Stop();
        // Uses tunnel routing with handled events included, so user input cancels the restore even
        // when a child control handles it.
        page.AddHandler(InputElement.PointerPressedEvent, pointer, RoutingStrategies.Tunnel, true);
        page.AddHandler(InputElement.PointerWheelChangedEvent, wheel, RoutingStrategies.Tunnel, true);
        page.AddHandler(InputElement.KeyDownEvent, key, RoutingStrategies.Tunnel, true);
        page.LayoutUpdated += layout;
        page.DetachedFromVisualTree += detached;
        timeout = DispatcherTimer.RunOnce(() => Apply(true), TimeSpan.FromSeconds(2), DispatcherPriority.Background);
        // The first check runs at Loaded priority, in case no further layout pass happens.
        Dispatcher.UIThread.Post(Settle, DispatcherPriority.Loaded);
    }
    internal static T? GetViewModel<T>(Type pageType) where T : class
    {
        // Reads the view model without removing the state. It returns null when nothing is pending
        // or the type does not match.
        return pages?.TryGetValue(pageType, out MainWindowViewState.PageState? state) is true ? state.ViewModel as T : null;
    }

    internal static MainWindowViewState.PageState? Take(Type pageType)
    {
        if (pages?.Remove(pageType, out MainWindowViewState.PageState? state) is not true)
        {
            return null;
        }

        // Releases the dictionary once the last state has been taken.
        if (pages.Count == 0)
        {
            pages = null;
        }

        return state;
    }

    internal static void Clear() => pages = null;
}
