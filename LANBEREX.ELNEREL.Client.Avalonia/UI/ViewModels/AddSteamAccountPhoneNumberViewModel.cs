/*
 * Runs a three-step phone binding against a Steam client. SelectIndex goes from 0 to 1 once Steam
 * accepts the number, and to 2 once the email is confirmed and a code has been sent. A correct
 * code invokes Bound. Each client call goes through RunAsync, which sets IsLoading while it runs.
 * On a refusal the step stays where it is and the client's error is shown.
 */
namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 为已登录的 Steam 账号绑定手机号：输入号码，点击发往账号邮箱的确认链接，输入发到手机的短信验证码
/// </summary>
public sealed class AddSteamAccountPhoneNumberViewModel : ViewModelBase
{
    readonly WinAuth.SteamClient client;

    public AddSteamAccountPhoneNumberViewModel(WinAuth.SteamClient client)
    {
        this.client = client;
        StartBindingAsync = ReactiveCommand.CreateFromTask(StartAsync);
        ConfirmBindingEmailAsync = ReactiveCommand.CreateFromTask(ConfirmEmailAsync);
        VerifyAccountPhoneWithCodeAsync = ReactiveCommand.CreateFromTask(VerifyAsync);
    }

    /// <summary>
    /// 当前步骤：手机号、确认邮件、短信验证码
    /// </summary>
    public int SelectIndex
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public bool IsLoading
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? PhoneNumber
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 短信验证码
    /// </summary>
    public string? VerifyCode
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 手机号已绑定（由打开本页的页面设置）
    /// </summary>
    public Action? Bound { get; set; }

    public ICommand StartBindingAsync { get; }

    public ICommand ConfirmBindingEmailAsync { get; }

    public ICommand VerifyAccountPhoneWithCodeAsync { get; }

    async Task StartAsync()
    {
        // The number is trimmed before it is sent. A null email means Steam refused, so the view
        // stays at step 0.
        var email = await RunAsync(() => client.SetPhoneNumberAsync(PhoneNumber?.Trim()));
        if (email is null)
        {
            await RefusedAsync();
            return;
        }
        SelectIndex = 1;
        await AuthenticatorHomePageViewModel.ShowMessageAsync(string.Format(Strings.SteamBindPhone_EmailSent, email));
    }

    async Task ConfirmEmailAsync()
    {
        // True means the link has not been clicked yet, so the view stays on step 1 and the user
        // can retry. Null counts as a refusal, as does a failed code send.
        var waiting = await RunAsync(client.IsWaitingForEmailConfirmationAsync);
        if (waiting == true)
            await AuthenticatorHomePageViewModel.ShowMessageAsync(Strings.SteamBindPhone_EmailNotConfirmed);
        else if (waiting is null || !await RunAsync(client.SendPhoneVerificationCodeAsync))
            await RefusedAsync();
        else
            SelectIndex = 2;
    }

    async Task VerifyAsync()
    {
        if (await RunAsync(() => client.VerifyPhoneAsync(VerifyCode?.Trim())))
            Bound?.Invoke();
        else
            await RefusedAsync();
    }

    /// <summary>
    /// The finally block resets IsLoading even when the call throws. The exception still reaches
    /// the command.
    /// </summary>
    async Task<T> RunAsync<T>(Func<Task<T>> call)
    {
        IsLoading = true;
        try
        {
            return await call();
        }
        finally
        {
            IsLoading = false;
        }
    }

    Task RefusedAsync() => AuthenticatorHomePageViewModel.ShowMessageAsync(string.Format(Strings.Auth_SteamRefused, client.Error));
}
