/*
 * Lets callers attach a handler to a platform lifetime's ShutdownRequested event through a method
 * call rather than the += syntax.
 */
using System;
using System.Runtime.CompilerServices;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Platform;

namespace Avalonia.Controls;

public static class IPlatformLifetimeEventsImplExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void SetShutdownRequested(this IPlatformLifetimeEventsImpl platformLifetime, EventHandler<ShutdownRequestedEventArgs> handler)
    {
        // Only adds a subscription; this method removes no handler attached earlier.
        platformLifetime.ShutdownRequested += handler;
    }
}
