/*
 * Exposes one shared view-model manager as a static interface member. Its implementation creates
 * the main window view model on first access. It returns the existing main window, or builds a new
 * one on the UI thread.
 */
namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 视图模型管理
/// </summary>
public interface IViewModelManager
{
    static IViewModelManager Instance { get; } = new ViewModelManager();

    /// <summary>
    /// 主窗口的视图模型
    /// </summary>
    MainWindowViewModel MainWindow { get; }

    /// <summary>
    /// 取得唯一的主窗口，没有时在 UI 线程上创建
    /// </summary>
    Window CreateMainWindow();

    sealed class ViewModelManager : IViewModelManager
    {
        public MainWindowViewModel MainWindow => field ??= new();

        public Window CreateMainWindow()
        {
            // Throws when called off the UI thread.
            Dispatcher.UIThread.VerifyAccess();
            return Views.Windows.MainWindow.Instance ?? new MainWindow();
        }
    }
}
