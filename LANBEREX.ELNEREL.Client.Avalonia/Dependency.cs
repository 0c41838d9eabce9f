using Avalonia.VisualTree;
using LANBEREX.ELNEREL.UI.Views.Pages;

namespace LANBEREX.ELNEREL;

/// <summary>
/// 各页面之间的联动
/// </summary>
public static class Dependency
{
    /// <summary>
    /// 重新读取账号页显示的 Steam 用户（账号页未显示时不必：它显示时会读取）
    /// </summary>
    public static void RefreshSteamUsers()
    {
        foreach (var page in MainWindow.Instance?.GetVisualDescendants().OfType<GameAccountPage>() ?? [])
            _ = page.ViewModel!.SteamAccounts.LoadAccountsAsync();
    }
}
