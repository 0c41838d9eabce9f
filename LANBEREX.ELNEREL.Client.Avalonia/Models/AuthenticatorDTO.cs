using WinAuth;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 解密后的一个令牌
/// </summary>
public sealed class AuthenticatorDTO
{
    /// <summary>
    /// 保存的记录的编号（<see cref="Entities.AccountPlatformAuthenticator.Id"/>），保存时更新
    /// </summary>
    public ushort Id { get; set; }

    public required string Name { get; set; }

    public required Authenticator Value { get; init; }

    public DateTimeOffset Created { get; init; } = DateTimeOffset.Now;

    public DateTimeOffset LastUpdate { get; set; } = DateTimeOffset.Now;
}
