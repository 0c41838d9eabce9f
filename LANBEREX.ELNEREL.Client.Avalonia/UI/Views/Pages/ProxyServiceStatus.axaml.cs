/*
 * Page control whose constructor only loads its markup-defined layout.
 */
namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// 运行状态/代理服务
/// </summary>
public partial class ProxyServiceStatus : UserControl
{
    public ProxyServiceStatus()
    {
        // Loads the paired AXAML content; without this call the page stays empty.
        this.InitializeComponent();
    }
}
