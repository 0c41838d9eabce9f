using Avalonia.VisualTree;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 主窗口中的页面
/// </summary>
public class PageBase : UserControl
{
    public static readonly StyledProperty<bool> IsPaneOpenProperty =
        AvaloniaProperty.Register<PageBase, bool>(nameof(IsPaneOpen));

    /// <summary>
    /// 页面的侧边窗格是否展开
    /// </summary>
    public bool IsPaneOpen
    {
        get => GetValue(IsPaneOpenProperty);
        set => SetValue(IsPaneOpenProperty, value);
    }

    /// <summary>
    /// 页面内容的滚动视图
    /// </summary>
    public ScrollViewer? PageScroller => this.GetVisualDescendants().OfType<ScrollViewer>().FirstOrDefault();
}

/// <summary>
/// 带视图模型的页面；窗口从托盘恢复时沿用原来的视图模型
/// </summary>
public class PageBase<TViewModel> : PageBase, IViewFor<TViewModel> where TViewModel : ViewModelBase
{
    public PageBase()
    {
        ViewModel = TrayPageState.GetViewModel<TViewModel>(GetType()) ?? Activator.CreateInstance<TViewModel>();
    }

    public TViewModel? ViewModel
    {
        get => DataContext as TViewModel;
        set => DataContext = value;
    }

    object? IViewFor.ViewModel
    {
        get => ViewModel;
        set => ViewModel = (TViewModel?)value;
    }
}
