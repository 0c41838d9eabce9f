/*
 * Wraps one stored authenticator for the list UI. The constructor builds its commands, and callers
 * run RefreshCode to update the shown code and countdown. The Steam-only commands open the trade
 * or QR-login pages and persist changes through the home page's SaveAsync. AuthData is the same
 * object the home page holds, so a rename or a new Steam session is visible there and saved by it.
 */
using LANBEREX.ELNEREL.Models;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 令牌列表中的一个令牌
/// </summary>
public sealed class AuthenticatorItemModel : ReactiveObject
{
    /// <summary>
    /// Owner page whose SaveAsync persists the authenticators after a rename, a trade page or a
    /// changed Steam session.
    /// </summary>
    readonly AuthenticatorHomePageViewModel home;

    public AuthenticatorItemModel(AuthenticatorDTO authData, AuthenticatorHomePageViewModel home)
    {
        AuthData = authData;
        this.home = home;
        // The copy command reads CurrentCode when it runs, not the cached Code, so it copies the
        // live value even if RefreshCode has not run since the code rolled over.
        CopyCode = ReactiveCommand.Create(() => App.Instance.CopyToClipboardCommandCore(AuthData.Value.CurrentCode));
        EditAuthNameAsync = ReactiveCommand.CreateFromTask(EditNameAsync);
        ShowSteamTradeWindow = ReactiveCommand.CreateFromTask(ShowTradeAsync);
        ShowSteamQrLoginWindow = ReactiveCommand.CreateFromTask(ShowQrLoginAsync);
    }

    public AuthenticatorDTO AuthData { get; }

    public string AuthName
    {
        get => AuthData.Name;
        set
        {
            // Setting the name also stamps LastUpdate with local time; saving is left to the
            // caller, as EditNameAsync does.
            AuthData.Name = value;
            AuthData.LastUpdate = DateTimeOffset.Now;
            this.RaisePropertyChanged();
        }
    }

    public bool IsSteamAuthenticator => AuthData.Value is SteamAuthenticator;

    /// <summary>
    /// 显示的验证码
    /// </summary>
    public string? Code
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 验证码剩余的秒数
    /// </summary>
    public int SecondsLeft
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 复制当前的验证码
    /// </summary>
    public ICommand CopyCode { get; }

    public ICommand EditAuthNameAsync { get; }

    public ICommand ShowSteamTradeWindow { get; }

    public ICommand ShowSteamQrLoginWindow { get; }

    /// <summary>
    /// 按服务器时间更新显示的验证码
    /// </summary>
    public void RefreshCode()
    {
        Code = AuthData.Value.CurrentCode;
        // ServerTime is divided by 1000 and taken modulo 30, which gives the seconds already spent
        // in the current 30-second window; e.g. 95500 gives 95 % 30 = 5, so 25 seconds remain. For
        // non-negative times the result runs from 1 to 30.
        SecondsLeft = 30 - (int)(AuthData.Value.ServerTime / 1000 % 30);
    }

    /// <summary>
    /// 打开交易确认窗口；窗口打开期间，其中登录的令牌登记在 <see cref="AuthenticatorSavedSteamAccounts"/>
    /// </summary>
    async Task ShowTradeAsync()
    {
        if (AuthData.Value is not SteamAuthenticator authenticator)
            return;
        var id = AuthData.Id;
        // The entry is registered before the page opens and removed in finally, so it is dropped
        // even when showing the page throws.
        AuthenticatorSavedSteamAccounts.TrackLiveAuthenticator(id, authenticator);
        try
        {
            await AuthenticatorHomePageViewModel.ShowPageAsync(Strings.SteamTrade,
                new Views.Pages.SteamTradePage { DataContext = new SteamTradePageViewModel(authenticator, home.SaveAsync) }, null);
        }
        finally
        {
            AuthenticatorSavedSteamAccounts.UntrackLiveAuthenticator(id, authenticator);
        }
    }

    /// <summary>
    /// 打开扫码登录窗口；其中刷新的登录（令牌的 SessionData）在窗口关闭后保存
    /// </summary>
    async Task ShowQrLoginAsync()
    {
        if (AuthData.Value is not SteamAuthenticator authenticator)
            return;
        // The session is captured before the page opens, so the comparison afterwards tells
        // whether the QR login replaced it.
        var sessionData = authenticator.SessionData;
        var viewModel = new SteamQrLoginPageViewModel(this);
        await AuthenticatorHomePageViewModel.ShowPageAsync(Strings.SteamQrLogin, new Views.Pages.SteamQrLoginPage { DataContext = viewModel }, window =>
        {
            // 窗口随内容变高（可调大小的窗口在系统调整其大小后不再随内容变化）
            window.CanResize = false;
            window.Closing += viewModel.OnClosing;
            // The view model is disposed only after the window has closed, which is after its
            // OnClosing handler has run.
            window.Closed += (_, _) => viewModel.Dispose();
        });
        // Saves only when the session differs by != from the captured one, so nothing is written
        // when no login happened.
        if (authenticator.SessionData != sessionData)
            await home.SaveAsync();
    }

    async Task EditNameAsync()
    {
        var name = await AuthenticatorHomePageViewModel.InputAsync(Strings.Auth_EditName, isPassword: false, AuthName);
        // Null, empty or whitespace input counts as a cancel and leaves both the name and storage
        // untouched.
        if (string.IsNullOrWhiteSpace(name))
            return;
        AuthName = name.Trim();
        await home.SaveAsync();
    }
}
