using LANBEREX.ELNEREL.Models.Steam;
using LANBEREX.SteamClient.Models;
using LANBEREX.SteamClient.Services;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// Steam 登录：账号名与密码（Steam 要求时再询问令牌或邮件验证码），或令牌中保存的账号；登录后交给 <see cref="LoginSucceededAsync"/>
/// </summary>
/// <param name="user">再次登录的用户（填入其账号名），新登录时为 <see langword="null"/></param>
/// <param name="rememberLogin">记住登录</param>
/// <param name="persistentLogin">长期保持登录</param>
/// <param name="password">填入的密码</param>
/// <param name="isMobile">以手机应用登录（用于手机令牌）</param>
public sealed class SteamLoginViewModel(SteamLoginUser? user, bool rememberLogin, bool persistentLogin,
    ISteamAccountService accountService, string? password, bool isMobile) : ViewModelBase
{
    CancellationTokenSource cancellation = new();

    /// <summary>
    /// 登录的状态
    /// </summary>
    public sealed class LoginBind : ReactiveObject
    {
        /// <summary>
        /// 显示的状态文本
        /// </summary>
        public string? Text
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }

        public SteamLoginResult? Result
        {
            get;
            set => this.RaiseAndSetIfChanged(ref field, value);
        }
    }

    public LoginBind Bind { get; } = new();

    /// <summary>
    /// 登录完成（令牌已存入）的用户
    /// </summary>
    public SteamLoginUser? User
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = user;

    public string? UserName
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = user?.DisplayName;

    public string? Password
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = password;

    public bool IsLoading
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public bool IsLoggedIn
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 令牌中保存的、可直接登录的账号
    /// </summary>
    public IReadOnlyList<SteamSavedLoginAccount> SavedAccounts
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    } = [];

    /// <summary>
    /// 登录成功后的下一步（参数为登录的会话）
    /// </summary>
    public Func<SteamSession, Task>? LoginSucceededAsync { get; init; }

    /// <summary>
    /// 以账号名与密码登录
    /// </summary>
    public ICommand LoginCommand => field ??= ReactiveCommand.CreateFromTask(async () =>
    {
        if (string.IsNullOrWhiteSpace(UserName) || string.IsNullOrEmpty(Password))
        {
            Bind.Text = Strings.Login_Steam_InputAccount;
            return;
        }
        var (name, pass) = (UserName.Trim(), Password);
        await LoginAsync(name, token => accountService.Login(name, pass, rememberLogin, persistentLogin, isMobile, AskSteamGuardCodeAsync, token));
    });

    /// <summary>
    /// 读取令牌中保存的账号
    /// </summary>
    public ICommand LoadSavedAccountsCommand => field ??= ReactiveCommand.CreateFromTask(LoadSavedAccountsAsync);

    /// <summary>
    /// 以保存的账号登录（参数为账号）
    /// </summary>
    public ICommand SavedLoginCommand => field ??= ReactiveCommand.CreateFromTask<SteamSavedLoginAccount>(account => LoginAsync(account.Text, account.LoginAsync));

    async Task LoginAsync(string accountName, Func<CancellationToken, Task<SteamSession>> login)
    {
        var token = cancellation.Token;
        IsLoading = true;
        Bind.Text = Strings.Login_Steam_LoggingIn;
        SteamSession session;
        try
        {
            session = await login(token);
        }
        catch (Exception e) when (e is InvalidOperationException or HttpRequestException or OperationCanceledException or System.Text.Json.JsonException)
        {
            // 取消了验证码的询问，或离开了页面
            Bind.Text = e is OperationCanceledException and not TaskCanceledException || token.IsCancellationRequested
                ? Strings.Login_Steam_Cancelled
                : string.Format(Strings.Login_Steam_Failed, e.Message);
            Bind.Result = new() { ResultType = SteamLoginResult.EResultType.Failure };
            return;
        }
        finally
        {
            IsLoading = false;
        }
        IsLoggedIn = true;
        Bind.Text = string.Format(Strings.Login_Steam_Succeeded, accountName);
        Bind.Result = new()
        {
            ResultType = SteamLoginResult.EResultType.Success,
            User = new() { SteamID = ulong.Parse(session.SteamId), DisplayName = accountName },
        };
        if (LoginSucceededAsync is not null)
            await LoginSucceededAsync(session);
    }

    static async Task<string?> AskSteamGuardCodeAsync()
    {
        var prompt = new TextBoxWindowViewModel();
        return await IWindowManager.Instance.ShowTaskDialogAsync(prompt, Strings.Login_Steam_InputGuardCode) ? prompt.Value : null;
    }

    async Task LoadSavedAccountsAsync()
    {
        try
        {
            SavedAccounts = await Ioc.Get<ISteamSavedAccountProvider>().LoadAsync(cancellation.Token);
            Bind.Text = SavedAccounts.Count == 0 ? Strings.Login_Steam_NoSavedAccount : null;
        }
        catch (InvalidOperationException e)
        {
            Bind.Text = e.Message;
        }
    }

    /// <summary>
    /// Steam 客户端是否记住了登录的用户，及其文件夹
    /// </summary>
    public async Task<SteamLoginResultBindVO?> CheckSteamLogin(SteamLoginUser? steamUser)
    {
        if (steamUser?.SteamID is not { } steamId)
            return null;
        var steam = ISteamService.Instance;
        var stored = (await Task.Run(steam.GetRememberUserList)).FirstOrDefault(u => u.SteamId64 == steamId.ToString());
        return new() { UserID = stored is null ? 0 : steamId, UseSteamUser = stored?.RememberPassword == true, Path = steam.SteamDirPath };
    }

    /// <summary>
    /// 取消正在进行的登录
    /// </summary>
    public void Cancel()
    {
        cancellation.Cancel();
        cancellation = new();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !Disposed)
        {
            cancellation.Cancel();
            cancellation.Dispose();
        }
        base.Dispose(disposing);
    }
}
