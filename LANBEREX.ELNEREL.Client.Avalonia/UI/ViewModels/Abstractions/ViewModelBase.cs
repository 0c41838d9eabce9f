/*
 * Base class for view models that own subscriptions. AddTo places an IDisposable in the view
 * model's CompositeDisposable, and Dispose releases them all together. The Disposed flag keeps a
 * repeated Dispose from releasing anything twice.
 */
using System.Reactive.Disposables;

namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 视图模型基类；释放时一并释放以 <see cref="ViewModelBaseExtensions.AddTo{T}"/> 交给它的对象
/// </summary>
public abstract class ViewModelBase : ReactiveObject, IDisposable
{
    /// <summary>
    /// Internal so that the AddTo extension in this file can add to it.
    /// </summary>
    internal readonly CompositeDisposable disposables = [];

    /// <summary>
    /// 已释放
    /// </summary>
    protected bool Disposed { get; private set; }

    /// <summary>
    /// 离开页面（关闭它所在的窗口）时调用
    /// </summary>
    public virtual void Deactivation()
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Disposed is set even when disposing is false, so a later Dispose(true) releases nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposing && !Disposed)
            disposables.Dispose();
        Disposed = true;
    }
}

public static class ViewModelBaseExtensions
{
    /// <summary>
    /// 视图模型释放时一并释放
    /// </summary>
    public static T AddTo<T>(this T disposable, ViewModelBase viewModel) where T : IDisposable
    {
        // Adding to a CompositeDisposable that is already disposed disposes the item immediately.
        viewModel.disposables.Add(disposable);
        return disposable;
    }
}
