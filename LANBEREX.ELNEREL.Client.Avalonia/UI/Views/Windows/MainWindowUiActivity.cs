/*
 * Counts open UI activity scopes across threads; IsActive is true while any scope returned by
 * Enter is undisposed.
 */
namespace LANBEREX.ELNEREL.UI.Views.Windows;

internal static class MainWindowUiActivity
{
    private static int activeCount;

    internal static bool IsActive => Volatile.Read(ref activeCount) != 0;

    internal static IDisposable Enter()
    {
        Scope scope = new();
        Interlocked.Increment(ref activeCount);
        return scope;
    }

    private sealed class Scope : IDisposable
    {
        private int disposed;

        public void Dispose()
        {
            // Exchange makes Dispose idempotent, so each scope decrements the count only once.
            if (Interlocked.Exchange(ref disposed, 1) == 0)
            {
                Interlocked.Decrement(ref activeCount);
            }
        }
    }
}
