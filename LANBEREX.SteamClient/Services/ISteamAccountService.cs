using LANBEREX.SteamClient.Models;

namespace LANBEREX.SteamClient.Services;

/// <summary>
/// Steam 账号服务
/// </summary>
public interface ISteamAccountService
{
    /// <summary>
    /// 用账号的刷新令牌换取新的访问令牌
    /// </summary>
    Task<string> RefreshAccessToken(ulong steamId, string refreshToken);

    /// <summary>
    /// 以移动端的访问令牌读取一个二维码登录请求的设备信息；Steam 拒绝时返回 <see langword="null"/>
    /// </summary>
    Task<CAuthentication_GetAuthSessionInfo_Response> GetAuthSessionInfo(string accessToken, ulong clientId);

    /// <summary>
    /// 以移动端的访问令牌与令牌的签名确认（或拒绝）一个二维码登录请求；Steam 接受时返回 <see langword="true"/>
    /// </summary>
    Task<bool> UpdateAuthSessionWithMobileConfirmation(string accessToken, CAuthentication_UpdateAuthSessionWithMobileConfirmation_Request request);

    /// <summary>
    /// 以账号名与密码（用 Steam 的 RSA 公钥加密）登录；Steam 要求令牌或邮件验证码时向 <paramref name="getSteamGuardCode"/> 询问（返回
    /// <see langword="null"/> 即取消）。Steam 拒绝时抛出 <see cref="InvalidOperationException"/>，其消息为 Steam 给出的原因
    /// </summary>
    /// <param name="rememberLogin">记住登录</param>
    /// <param name="persistentLogin">长期保持登录（否则只在本次会话中）</param>
    /// <param name="isMobile">以手机应用登录（得到手机令牌所需的令牌），否则以社区网站登录</param>
    Task<SteamSession> Login(string accountName, string password, bool rememberLogin, bool persistentLogin, bool isMobile,
        Func<Task<string>> getSteamGuardCode, CancellationToken cancellationToken);

    /// <summary>
    /// 账号的手机令牌状态（ITwoFactorService/QueryStatus 的 JSON 原文）
    /// </summary>
    Task<string> GetAuthenticatorStatus(ulong steamId, string accessToken);

    /// <summary>
    /// 开始把账号的手机令牌移到本机：Steam 向账号绑定的手机发送短信验证码
    /// </summary>
    Task RemoveAuthenticatorViaChallengeStart(string accessToken);

    /// <summary>
    /// 以短信验证码完成移动：原来的令牌失效，返回取代它的令牌（shared_secret、identity_secret、revocation_code 等，JSON）
    /// </summary>
    Task<string> RemoveAuthenticatorViaChallengeContinue(string accessToken, string smsCode);
}
