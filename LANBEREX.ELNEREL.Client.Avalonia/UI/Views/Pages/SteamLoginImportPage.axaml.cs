namespace LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// Steam 登录导入（视图模型 <see cref="SteamLoginImportPageViewModel"/>）
/// </summary>
public partial class SteamLoginImportPage : UserControl
{
    public SteamLoginImportPage() => InitializeComponent();
}
