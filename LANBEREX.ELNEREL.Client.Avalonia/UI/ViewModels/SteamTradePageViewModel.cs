using WinAuth;
using static WinAuth.SteamClient;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// Steam 令牌的交易确认：以令牌的账号登录（可记住登录），列出待确认的交易并接受或拒绝
/// </summary>
public sealed class SteamTradePageViewModel : ViewModelBase
{
    readonly SteamAuthenticator authenticator;
    readonly WinAuth.SteamClient client;
    readonly Func<Task> save;

    /// <param name="save">保存令牌（记住的登录写入其 SessionData 后）</param>
    public SteamTradePageViewModel(SteamAuthenticator authenticator, Func<Task> save)
    {
        this.authenticator = authenticator;
        this.save = save;
        client = authenticator.GetClient();
        AccountName = authenticator.AccountName;
        IsLoggedIn = client.IsLoggedIn;
        Login = ReactiveCommand.CreateFromTask(LoginAsync);
        Refresh = ReactiveCommand.CreateFromTask(RefreshAsync);
        Accept = ReactiveCommand.CreateFromTask<Confirmation>(c => AnswerAsync(c, true));
        Deny = ReactiveCommand.CreateFromTask<Confirmation>(c => AnswerAsync(c, false));
    }

    public string? AccountName
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? Password
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 把登录保存在令牌中
    /// </summary>
    public bool RememberLogin
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public bool IsLoggedIn
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public bool IsLoading
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 待确认的交易
    /// </summary>
    public ObservableCollection<Confirmation> Confirmations { get; } = [];

    public ICommand Login { get; }

    public ICommand Refresh { get; }

    /// <summary>
    /// 接受（参数为确认）
    /// </summary>
    public ICommand Accept { get; }

    /// <summary>
    /// 拒绝（参数为确认）
    /// </summary>
    public ICommand Deny { get; }

    /// <summary>
    /// 已登录时列出确认
    /// </summary>
    public Task LoadAsync() => IsLoggedIn ? RefreshAsync() : Task.CompletedTask;

    async Task LoginAsync()
    {
        IsLoading = true;
        try
        {
            if (!await client.LoginAsync(AccountName?.Trim(), Password))
            {
                await RefusedAsync();
                return;
            }
        }
        finally
        {
            IsLoading = false;
        }
        Password = null;
        IsLoggedIn = true;
        if (RememberLogin)
        {
            authenticator.SessionData = client.Session!.ToString();
            await save();
        }
        await RefreshAsync();
    }

    /// <summary>
    /// 重新列出确认；Steam 拒绝时显示原因并回到登录
    /// </summary>
    async Task RefreshAsync()
    {
        IsLoading = true;
        var confirmations = await client.GetConfirmationsAsync();
        IsLoading = false;
        Confirmations.Clear();
        if (confirmations is null)
        {
            IsLoggedIn = false;
            await RefusedAsync();
            return;
        }
        foreach (var confirmation in confirmations)
            Confirmations.Add(confirmation);
    }

    async Task AnswerAsync(Confirmation confirmation, bool accept)
    {
        if (await client.ConfirmAsync(confirmation, accept))
            Confirmations.Remove(confirmation);
        else
            await RefusedAsync();
    }

    Task RefusedAsync() => AuthenticatorHomePageViewModel.ShowMessageAsync(string.Format(Strings.Auth_SteamRefused, client.Error));
}
