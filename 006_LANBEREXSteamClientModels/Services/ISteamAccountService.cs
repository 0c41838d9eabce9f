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
}
