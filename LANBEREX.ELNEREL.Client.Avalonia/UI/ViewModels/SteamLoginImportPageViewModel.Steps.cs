using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using LANBEREX.ELNEREL.Models.Steam;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.SteamClient.Models;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// Steam 登录导入：登录后读取账号的手机令牌状态；已有令牌的，以短信验证码把它移到本程序（Steam 给出取代它的令牌），没有的加入新令牌；
/// 验证后立即保存（原来的令牌已失效），并显示恢复码
/// </summary>
public sealed partial class SteamLoginImportPageViewModel
{
    /// <summary>
    /// 账号已有手机令牌（<see langword="true"/>）、没有（<see langword="false"/>），或未能读取（<see langword="null"/>）
    /// </summary>
    bool? authenticatorStatus;

    /// <summary>
    /// 保存导入的令牌（由打开本页的令牌主页设置）
    /// </summary>
    public Func<AuthenticatorDTO, Task>? AddAuthenticatorAsync { get; init; }

    /// <summary>
    /// 确认后发送短信验证码：移动已有的令牌，或加入新令牌（没有手机号时先绑定）
    /// </summary>
    public ICommand SendCodeCommand => field ??= ReactiveCommand.CreateFromTask(() => StepAsync(SendCodeAsync));

    /// <summary>
    /// 以短信验证码完成移动或加入，并保存令牌
    /// </summary>
    public ICommand VerifyCodeCommand => field ??= ReactiveCommand.CreateFromTask(() => StepAsync(VerifyCodeAsync));

    /// <summary>
    /// Set in OnLoginSucceededAsync; the steps rely on it being present.
    /// </summary>
    WinAuth.SteamClient.SteamSession Session => steamAuthenticator.Client.Session!;

    async Task OnLoginSucceededAsync(SteamSession session)
    {
        // Uses the login's sessionid cookie. Without one, a random ID of 24 lowercase hex
        // characters (12 bytes) is used.
        sessionId = session.CookieContainer?.GetAllCookies()["sessionid"]?.Value ?? Convert.ToHexString(RandomNumberGenerator.GetBytes(12)).ToLowerInvariant();
        steamAuthenticator.Client.Session = new()
        {
            SteamID = ulong.Parse(session.SteamId),
            AccessToken = session.AccessToken,
            RefreshToken = session.RefreshToken,
            SessionID = sessionId,
        };
        hasAuthenticatedSession = true;
        // The status is read before the confirm tab is shown. If the read fails, SendCodeAsync
        // reads it again.
        await StepAsync(ReadAuthenticatorStatusAsync);
        SelectIndex = TAB_INDEX_LOGINCONFIRM;
    }

    /// <summary>
    /// 进行一步（页面关闭时取消）：期间显示加载中；Steam 拒绝或无法连接时在状态中说明
    /// </summary>
    async Task StepAsync(Func<CancellationToken, Task> step)
    {
        // After disposal no step runs and no loading state is touched.
        if (Disposed)
            return;
        IsLoading = true;
        try
        {
            // Only the caught types become a status message. Other exceptions propagate to the
            // command.
            await step(lifetime.Token);
        }
        catch (Exception e) when (e is InvalidOperationException or HttpRequestException or OperationCanceledException or JsonException)
        {
            Login.Bind.Text = string.Format(Strings.Auth_SteamRefused, e.Message);
        }
        finally
        {
            IsLoading = false;
        }
    }

    async Task ReadAuthenticatorStatusAsync(CancellationToken token)
    {
        // Set before awaiting, so a failed or cancelled read leaves the status pending.
        requiresAuthenticatorStatus = true;
        authenticatorStatus = ParseAuthenticatorStatus(await _steamAccountService.GetAuthenticatorStatus(Session.SteamID, Session.AccessToken!).WaitAsync(token));
        // A status that could not be parsed also stays pending.
        requiresAuthenticatorStatus = authenticatorStatus is null;
        Login.Bind.Text = authenticatorStatus switch
        {
            true => string.Format(Strings.LoginImport_HasAuthenticator, Login.Bind.Result?.User?.DisplayName),
            false => string.Format(Strings.LoginImport_NoAuthenticator, Login.Bind.Result?.User?.DisplayName),
            null => Strings.LoginImport_StatusUnknown,
        };
    }

    async Task SendCodeAsync(CancellationToken token)
    {
        if (!hasAuthenticatedSession)
            return;
        // One retry per send. If the status is still unknown, the step stops with the status text
        // already set.
        if (requiresAuthenticatorStatus)
        {
            await ReadAuthenticatorStatusAsync(token);
            if (requiresAuthenticatorStatus)
                return;
        }
        if (authenticatorStatus == true)
        {
            // With an existing authenticator, the removal challenge starts the SMS code for moving
            // it here.
            await _steamAccountService.RemoveAuthenticatorViaChallengeStart(Session.AccessToken!).WaitAsync(token);
        }
        else
        {
            // When phone verification is flagged, the phone is bound first. If the dialog ends
            // without a binding, the step stops.
            if (IsVerifyAccountPhone && !await BindPhoneAsync())
                return;
            if (!await steamAuthenticator.EnrollAsync(_enrollState))
            {
                // The |= keeps the flag once set, so a later refusal that does not need a phone
                // does not clear it.
                IsVerifyAccountPhone |= _enrollState.RequiresPhone;
                Login.Bind.Text = _enrollState.RequiresPhone ? Strings.InputMobilePhoneNumberDypanmicY : string.Format(Strings.Auth_SteamRefused, _enrollState.Error);
                return;
            }
            RevocationCodeText = _enrollState.RevocationCode;
        }
        Login.Bind.Text = Strings.InputMobileVerificationCodeY;
        SelectIndex = TAB_INDEX_VERIFYCODE;
    }

    async Task VerifyCodeAsync(CancellationToken token)
    {
        // A blank code is sent as an empty string and Steam decides.
        var code = PhoneCodeText?.Trim() ?? "";
        if (authenticatorStatus == true)
        {
            // The response describes the replacing authenticator. steamid is filled in when absent
            // so SteamData carries it.
            var replacement = JsonNode.Parse(await _steamAccountService.RemoveAuthenticatorViaChallengeContinue(Session.AccessToken!, code).WaitAsync(token))!;
            replacement["steamid"] ??= Session.SteamID.ToString();
            steamAuthenticator.SecretKey = Convert.FromBase64String(replacement["shared_secret"]!.ToString());
            steamAuthenticator.Serial = replacement["serial_number"]?.ToString();
            // An existing device ID is kept; a new one is generated only when none is set.
            steamAuthenticator.DeviceId ??= "android:" + Guid.NewGuid();
            steamAuthenticator.SteamData = replacement.ToJsonString();
            RevocationCodeText = replacement["revocation_code"]?.ToString();
        }
        else
        {
            _enrollState.ActivationCode = code;
            // The second enrollment call, now with the activation code, completes the new
            // authenticator.
            if (!await steamAuthenticator.EnrollAsync(_enrollState))
            {
                Login.Bind.Text = string.Format(Strings.Auth_SteamRefused, _enrollState.Error);
                return;
            }
        }
        var user = Login.Bind.Result?.User;
        // A save failure only changes the result type and is logged. The authenticator is already
        // active at Steam at this point, so the flow still finishes.
        var type = SteamLoginResult.EResultType.Success_SDA_Upload;
        try
        {
            if (AddAuthenticatorAsync is not null)
                await AddAuthenticatorAsync(new() { Name = steamAuthenticator.AccountName ?? user?.DisplayName ?? "Steam", Value = steamAuthenticator });
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            Log.Error(nameof(SteamLoginImportPageViewModel), e, "保存导入的令牌失败");
            type = SteamLoginResult.EResultType.Success_SDA_Upload_Error;
        }
        Login.Bind.Result = new() { ResultType = type, User = user, UserRow = user };
        SelectIndex = TAB_INDEX_DONE;
    }

    /// <summary>
    /// 在对话窗口中为账号绑定输入的手机号，绑定后返回 <see langword="true"/>
    /// </summary>
    async Task<bool> BindPhoneAsync()
    {
        // bound is set only by the page's Bound callback, which also closes the window. Any other
        // way of ending the dialog returns false.
        var bound = false;
        var viewModel = new AddSteamAccountPhoneNumberViewModel(steamAuthenticator.Client) { PhoneNumber = PhoneNumberText?.Trim() };
        await AuthenticatorHomePageViewModel.ShowPageAsync(Strings.SteamBindPhone_Title, new AddSteamAccountPhoneNumberPage { DataContext = viewModel },
            window => viewModel.Bound = () =>
            {
                bound = true;
                window.Close();
            });
        return bound;
    }
}
