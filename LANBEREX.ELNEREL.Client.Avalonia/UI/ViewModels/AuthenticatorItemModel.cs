using LANBEREX.ELNEREL.Models;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 令牌列表中的一个令牌
/// </summary>
public sealed class AuthenticatorItemModel : ReactiveObject
{
    readonly AuthenticatorHomePageViewModel home;

    public AuthenticatorItemModel(AuthenticatorDTO authData, AuthenticatorHomePageViewModel home)
    {
        AuthData = authData;
        this.home = home;
        CopyCode = ReactiveCommand.Create(() => App.Instance.CopyToClipboardCommandCore(AuthData.Value.CurrentCode));
        EditAuthNameAsync = ReactiveCommand.CreateFromTask(EditNameAsync);
        // 确认交易与扫码登录尚未接入
        ShowSteamTradeWindow = ReactiveCommand.Create(() => { }, Observable.Return(false));
        ShowSteamQrLoginWindow = ReactiveCommand.Create(() => { }, Observable.Return(false));
    }

    public AuthenticatorDTO AuthData { get; }

    public string AuthName
    {
        get => AuthData.Name;
        set
        {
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
        SecondsLeft = 30 - (int)(AuthData.Value.ServerTime / 1000 % 30);
    }

    async Task EditNameAsync()
    {
        var name = await AuthenticatorHomePageViewModel.InputAsync(Strings.Auth_EditName, isPassword: false, AuthName);
        if (string.IsNullOrWhiteSpace(name))
            return;
        AuthName = name.Trim();
        await home.SaveAsync();
    }
}
