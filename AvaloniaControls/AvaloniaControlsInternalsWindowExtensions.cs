using System.Runtime.CompilerServices;

namespace Avalonia.Controls;

/// <summary>
/// Wraps Avalonia's internal methods/properties in test assemblies with objects.
/// </summary>
public static class AvaloniaControlsInternalsWindowExtensions
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void CloseCore_(this Window window, WindowCloseReason reason, bool isProgrammatic, bool ignoreCancel)
    {
        // Forwards the close reason and flags unchanged; ignoreCancel decides whether handlers can
        // cancel closing.
        window.CloseCore(reason, isProgrammatic, ignoreCancel);
    }

    /// <summary>
    /// Reaches the window's resize handling, so tests can simulate a platform resize with
    /// a chosen reason.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static void HandleResized_(this Window window, Size clientSize, WindowResizeReason reason)
    {
        window.HandleResized(clientSize, reason);
    }
}
