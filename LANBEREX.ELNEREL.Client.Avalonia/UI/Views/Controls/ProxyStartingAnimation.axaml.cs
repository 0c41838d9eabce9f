using Avalonia.Animation;
using Avalonia.Styling;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class ProxyStartingAnimation : UserControl
{
    /// <summary>
    /// 初始化 <see cref="ProxyStartingAnimation"/> 类的新实例。
    /// </summary>
    public ProxyStartingAnimation()
    {
        // Loads the XAML; pulse and spinner bind to Root.IsEffectivelyVisible, so they stop when
        // hidden.
        InitializeComponent();
    }
}
