namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 视图模型基类
/// </summary>
public abstract class ViewModelBase : ReactiveObject, IDisposable
{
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

    protected virtual void Dispose(bool disposing) => Disposed = true;

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
