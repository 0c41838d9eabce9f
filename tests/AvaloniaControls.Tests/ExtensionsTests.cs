/*
 * Headless Avalonia tests of the window and lifetime extension methods: closing with and without
 * honouring a cancelling Closing handler, applying a resize with its reason, and adding shutdown
 * handlers. For that last case, a DispatchProxy stands in for the platform lifetime interface and
 * records the handlers it is given.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless.XUnit;
using Avalonia.Platform;
using System.Reflection;

namespace AvaloniaControls.Tests;

public class ExtensionsTests
{
    [AvaloniaFact]
    public void CloseCore_IgnoreCancelClosesDespiteCancellingHandler()
    {
        var window = new Window();
        var closed = false;
        // This handler cancels every close request, so only ignoreCancel can get the window shut.
        window.Closing += (_, e) => e.Cancel = true;
        window.Closed += (_, _) => closed = true;
        window.Show();

        window.CloseCore_(WindowCloseReason.WindowClosing, isProgrammatic: true, ignoreCancel: false);
        Assert.False(closed);
        Assert.True(window.IsVisible);

        window.CloseCore_(WindowCloseReason.WindowClosing, isProgrammatic: true, ignoreCancel: true);
        Assert.True(closed);
        Assert.False(window.IsVisible);
    }

    [AvaloniaFact]
    public void HandleResized_SetsClientSizeAndReportsReason()
    {
        var window = new Window { Width = 100, Height = 100 };
        WindowResizedEventArgs? resized = null;
        window.Resized += (_, e) => resized = e;
        window.Show();

        // The new client size and the User reason must both reach the Resized event arguments.
        window.HandleResized_(new Size(320, 240), WindowResizeReason.User);

        Assert.Equal(new Size(320, 240), window.ClientSize);
        Assert.NotNull(resized);
        Assert.Equal(WindowResizeReason.User, resized.Reason);
        Assert.Equal(new Size(320, 240), resized.ClientSize);
    }

    [Fact]
    public void SetShutdownRequested_AddsEachHandler()
    {
        // DispatchProxy.Create returns an object that implements the interface and routes each
        // call to LifetimeEvents.Invoke.
        var lifetime = DispatchProxy.Create<IPlatformLifetimeEventsImpl, LifetimeEvents>();
        var calls = new List<string>();
        lifetime.SetShutdownRequested((_, _) => calls.Add("first"));
        // Handlers are combined in the order they were added, so the second one runs last and its
        // Cancel = true is what the shared args end up holding.
        lifetime.SetShutdownRequested((_, e) => { calls.Add("second"); e.Cancel = true; });

        var args = new ShutdownRequestedEventArgs();
        ((LifetimeEvents)(object)lifetime).ShutdownRequested!.Invoke(lifetime, args);

        Assert.Equal(["first", "second"], calls);
        Assert.True(args.Cancel);
    }

    // The compile-time Avalonia interface cannot be implemented in code, so the test builds one at run time.
    public class LifetimeEvents : DispatchProxy
    {
        public EventHandler<ShutdownRequestedEventArgs>? ShutdownRequested;

        /// <summary>
        /// Every call is treated as an event accessor, with args[0] as the handler: names starting
        /// with "add_" combine it, and any other name removes it.
        /// </summary>
        protected override object? Invoke(MethodInfo? method, object?[]? args)
        {
            var handler = (EventHandler<ShutdownRequestedEventArgs>)args![0]!;
            ShutdownRequested = method!.Name.StartsWith("add_") ? ShutdownRequested + handler : ShutdownRequested - handler;
            return null;
        }
    }
}
