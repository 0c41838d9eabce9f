namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 账号切换页
/// </summary>
public sealed class GameAccountPageViewModel : ViewModelBase
{
    /// <summary>
    /// Steam 记住的账号
    /// </summary>
    public PlatformAccount SteamAccounts { get; } = new();
}
