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
}
