using System.Net;

namespace LANBEREX.SteamClient.Models;

/// <summary>
/// 登录 Steam 得到的会话：账号、令牌，以及网页登录的 Cookie
/// </summary>
public sealed class SteamSession
{
    /// <summary>
    /// 账号的 64 位 Steam ID（十进制）
    /// </summary>
    public string SteamId { get; init; }

    public string AccessToken { get; init; }

    public string RefreshToken { get; init; }

    /// <summary>
    /// 网页登录的 Cookie（steamLoginSecure、sessionid），只以账号密码登录时为 <see langword="null"/>
    /// </summary>
    public CookieContainer CookieContainer { get; init; }
}
