/*
 * Runs Steam authenticator enrollment as a three-step wizard, with PageIndex 0, 1 and 2. The same
 * EnrollState goes to the authenticator's EnrollAsync at login and again with the SMS code. The
 * last step hands the authenticator to the AddAuthenticatorAsync callback. Phone binding opens its
 * own dialog, and only after a failure has reported RequiresPhone.
 */
using LANBEREX.ELNEREL.UI.Views.Controls;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 加入 Steam 令牌：登录并申请（没有手机号时先绑定），输入短信验证码验证，记下恢复码后保存
/// </summary>
public sealed class JoinSteamAuthenticatorPageViewModel : ViewModelBase
{
    /// <summary>
    /// The authenticator and enrollment state live as long as the page, so the second EnrollAsync
    /// call continues from what the first stored in state.
    /// </summary>
    readonly SteamAuthenticator authenticator = new();
    readonly SteamAuthenticator.EnrollState state = new();

    public JoinSteamAuthenticatorPageViewModel()
    {
        LoginAsync = ReactiveCommand.CreateFromTask(LoginCoreAsync);
        VerifyCodeAsync = ReactiveCommand.CreateFromTask(VerifyCoreAsync);
        SaveAsync = ReactiveCommand.CreateFromTask(SaveCoreAsync);
    }

    /// <summary>
    /// 当前步骤：申请、验证、保存
    /// </summary>
    public int PageIndex
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 正在与 Steam 通信
    /// </summary>
    public bool IsRefreshing
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 账号没有手机号：提示并显示手机号输入框
    /// </summary>
    public bool ShowApplySnackbar
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? AccountName
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? UserPassword
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? PhoneNumber
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 恢复码（解绑令牌时需要）
    /// </summary>
    public string? RevocationCode
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? SmsCode
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 保存加入的令牌（由打开本页的令牌主页设置）
    /// </summary>
    public Func<AuthenticatorDTO, Task>? AddAuthenticatorAsync { get; init; }

    /// <summary>
    /// 登录并申请令牌，Steam 向绑定的手机发送短信验证码
    /// </summary>
    public ICommand LoginAsync { get; }

    public ICommand VerifyCodeAsync { get; }

    public ICommand SaveAsync { get; }

    async Task LoginCoreAsync()
    {
        state.Username = AccountName?.Trim();
        state.Password = UserPassword;
        // Binding is tried only once the phone prompt is showing and a number is entered; a failed
        // or cancelled binding stops before enrolling.
        if (ShowApplySnackbar && !string.IsNullOrWhiteSpace(PhoneNumber) && !await BindPhoneAsync())
            return;
        if (!await EnrollAsync())
        {
            // The |= keeps the prompt visible once any failure has asked for a phone.
            ShowApplySnackbar |= state.RequiresPhone;
            return;
        }
        // The recovery code is read from state after the first step succeeds and is shown on the
        // next page.
        RevocationCode = state.RevocationCode;
        PageIndex = 1;
    }

    async Task VerifyCoreAsync()
    {
        state.ActivationCode = SmsCode?.Trim();
        if (await EnrollAsync())
            PageIndex = 2;
    }

    async Task SaveCoreAsync()
    {
        if (AddAuthenticatorAsync is not null)
            await AddAuthenticatorAsync(new() { Name = authenticator.AccountName ?? AccountName ?? "Steam", Value = authenticator });
    }

    /// <summary>
    /// 令牌加入的下一步；Steam 拒绝时显示原因（没有手机号时由提示条说明）
    /// </summary>
    async Task<bool> EnrollAsync()
    {
        IsRefreshing = true;
        try
        {
            if (await authenticator.EnrollAsync(state))
                return true;
        }
        finally
        {
            // Reset in finally so the busy state clears even if enrollment throws; the exception
            // itself is not caught here.
            IsRefreshing = false;
        }
        // A missing phone is explained by the prompt, so only other refusals show Steam's error
        // text.
        if (!state.RequiresPhone)
            await AuthenticatorHomePageViewModel.ShowMessageAsync(string.Format(Strings.Auth_SteamRefused, state.Error));
        return false;
    }

    /// <summary>
    /// 在对话窗口中为账号绑定输入的手机号，绑定后返回 <see langword="true"/>
    /// </summary>
    async Task<bool> BindPhoneAsync()
    {
        var bound = false;
        var viewModel = new AddSteamAccountPhoneNumberViewModel(authenticator.Client) { PhoneNumber = PhoneNumber?.Trim() };
        await AuthenticatorHomePageViewModel.ShowPageAsync(Strings.SteamBindPhone_Title, new AddSteamAccountPhoneNumberPage { DataContext = viewModel },
            window => viewModel.Bound = () =>
            {
                bound = true;
                window.Close();
            });
        // Stays false unless the view model called Bound before ShowPageAsync finished.
        return bound;
    }
}
