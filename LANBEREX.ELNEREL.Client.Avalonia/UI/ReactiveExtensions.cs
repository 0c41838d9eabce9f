/*
 * Helpers that tie subscriptions to the UI. AddToDispose disposes an object the first time its
 * owner control unloads. ObserveOnUIDispatcher delivers notifications through the Avalonia
 * synchronization context, which runs them on the UI thread.
 */
namespace LANBEREX.ELNEREL.UI;

/// <summary>
/// 订阅与调度的扩展
/// </summary>
public static class ReactiveExtensions
{
    /// <summary>
    /// 控件卸载（离开可视树，如关闭其窗口）时释放
    /// </summary>
    public static void AddToDispose(this IDisposable disposable, Control owner)
    {
        void Unloaded(object? sender, RoutedEventArgs e)
        {
            // Unhooks itself first, so the disposal runs once and the handler stops holding the
            // owner and the disposable.
            owner.Unloaded -= Unloaded;
            disposable.Dispose();
        }
        owner.Unloaded += Unloaded;
    }

    /// <summary>
    /// 在 UI 线程上通知观察者
    /// </summary>
    public static IObservable<T> ObserveOnUIDispatcher<T>(this IObservable<T> source) => source.ObserveOn(new AvaloniaSynchronizationContext());
}
