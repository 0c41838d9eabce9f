using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;

namespace LANBEREX.Common.Security;

/// <summary>
/// 用密码加密数据（PBKDF2-SHA256 派生密钥，AES-GCM）；密码错误时无法解密
/// </summary>
public static class PasswordCipher
{
    const int SaltSize = 16, NonceSize = 12, TagSize = 16, Iterations = 10000;

    /// <summary>
    /// 加密：盐 + 随机数 + 校验标记 + 密文
    /// </summary>
    public static byte[] Encrypt(ReadOnlySpan<byte> data, string password)
    {
        var result = new byte[SaltSize + NonceSize + TagSize + data.Length];
        var salt = result.AsSpan(0, SaltSize);
        var nonce = result.AsSpan(SaltSize, NonceSize);
        RandomNumberGenerator.Fill(salt);
        RandomNumberGenerator.Fill(nonce);
        using var aes = new AesGcm(DeriveKey(password, salt), TagSize);
        aes.Encrypt(nonce, data, result.AsSpan(SaltSize + NonceSize + TagSize), result.AsSpan(SaltSize + NonceSize, TagSize));
        return result;
    }

    /// <summary>
    /// 解密；密码错误或数据损坏时返回 <see langword="false"/>
    /// </summary>
    public static bool TryDecrypt(byte[]? data, string password, [NotNullWhen(true)] out byte[]? plain)
    {
        plain = null;
        if (data is null || data.Length < SaltSize + NonceSize + TagSize)
            return false;
        var bytes = new byte[data.Length - SaltSize - NonceSize - TagSize];
        using var aes = new AesGcm(DeriveKey(password, data.AsSpan(0, SaltSize)), TagSize);
        try
        {
            aes.Decrypt(data.AsSpan(SaltSize, NonceSize), data.AsSpan(SaltSize + NonceSize + TagSize), data.AsSpan(SaltSize + NonceSize, TagSize), bytes);
        }
        catch (AuthenticationTagMismatchException)
        {
            return false;
        }
        plain = bytes;
        return true;
    }

    static byte[] DeriveKey(string password, ReadOnlySpan<byte> salt)
        => Rfc2898DeriveBytes.Pbkdf2(password, salt, Iterations, HashAlgorithmName.SHA256, 32);
}
