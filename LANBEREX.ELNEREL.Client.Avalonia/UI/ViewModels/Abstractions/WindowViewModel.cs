using System.ComponentModel;

namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 窗口内容的视图模型：窗口关闭前收到 <see cref="OnClosing"/>（可取消关闭），关闭后释放
/// </summary>
public abstract class WindowViewModel : ViewModelBase
{
    /// <summary>
    /// 窗口将要关闭；<see cref="CancelEventArgs.Cancel"/> 为 <see langword="true"/> 时不关闭
    /// </summary>
    public virtual void OnClosing(object? sender, CancelEventArgs e)
    {
    }
}
