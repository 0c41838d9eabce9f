using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using LANBEREX.Common.Security;
using LANBEREX.ELNEREL.Entities;
using LANBEREX.ELNEREL.Models;
using MessagePack;
using WinAuth;

namespace LANBEREX.ELNEREL.Helpers;

/// <summary>
/// 令牌的保存与读取；设置了二级密码时，名称与数据用它加密
/// </summary>
public static class AuthenticatorHelper
{
    /// <summary>
    /// 保存令牌的文件（数据文件夹中）
    /// </summary>
    static string FilePath => Path.Combine(Startup.Instance.DataFolder, "Authenticators.msgpack");

    /// <summary>
    /// 一次只读写一个文件，按调用的顺序
    /// </summary>
    static readonly SemaphoreSlim fileLock = new(1, 1);

    /// <summary>
    /// 保存的全部令牌记录，按位置排序
    /// </summary>
    public static Task<List<AccountPlatformAuthenticator>> GetAllSourceAuthenticatorAsync()
        => File.Exists(FilePath) ? ReadAsync(FilePath) : Task.FromResult(new List<AccountPlatformAuthenticator>());

    /// <summary>
    /// 读取令牌文件（保存的或导出的）中的记录，按位置排序
    /// </summary>
    public static async Task<List<AccountPlatformAuthenticator>> ReadAsync(string path)
    {
        await fileLock.WaitAsync();
        try
        {
            await using var stream = File.OpenRead(path);
            var records = await MessagePackSerializer.DeserializeAsync<AccountPlatformAuthenticator[]>(stream, MessagePackOptions.Default);
            return records.OrderBy(x => x.Index).ToList();
        }
        finally
        {
            fileLock.Release();
        }
    }

    /// <summary>
    /// 二级密码能否解开这条记录
    /// </summary>
    public static Task<bool> ValidatePassword(AccountPlatformAuthenticator source, string password)
        => Task.Run(() => PasswordCipher.TryDecrypt(source.Value, password, out _));

    /// <summary>
    /// 解开记录中的令牌；有记录需要二级密码而密码不对时抛出 <see cref="CryptographicException"/>
    /// </summary>
    public static Task<List<AuthenticatorDTO>> GetAllAuthenticatorsAsync(IEnumerable<AccountPlatformAuthenticator> source, string? password)
        => Task.Run(() => source.Select(s => new AuthenticatorDTO
        {
            Id = s.Id,
            Name = Encoding.UTF8.GetString(Open(s, s.Name, password)),
            Value = JsonSerializer.Deserialize<Authenticator>(Open(s, s.Value, password))!,
            Created = s.Created,
            LastUpdate = s.LastUpdate,
        }).ToList());

    /// <summary>
    /// 按顺序保存全部令牌（编号随位置更新），二级密码为空时不加密
    /// </summary>
    public static Task SaveAsync(IEnumerable<AuthenticatorDTO> authenticators, string? password)
        => WriteAsync(FilePath, authenticators.Select((a, i) => { a.Id = (ushort)(i + 1); return a; }), password);

    /// <summary>
    /// 把令牌按顺序写入文件（保存或导出），密码为空时不加密
    /// </summary>
    public static async Task WriteAsync(string path, IEnumerable<AuthenticatorDTO> authenticators, string? password)
    {
        await fileLock.WaitAsync();
        try
        {
            // 等到前一次写完才取列表，最后写入的总是最新的列表
            var list = authenticators.ToArray();
            var records = await Task.Run(() => list.Select((a, i) => new AccountPlatformAuthenticator
            {
                Index = i,
                Name = Seal(Encoding.UTF8.GetBytes(a.Name), password),
                Value = Seal(JsonSerializer.SerializeToUtf8Bytes(a.Value), password),
                IsNeedSecondaryPassword = !string.IsNullOrEmpty(password),
                Created = a.Created,
                LastUpdate = a.LastUpdate,
            }).ToArray());
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path))!);
            await using var stream = File.Create(path);
            await MessagePackSerializer.SerializeAsync(stream, records, MessagePackOptions.Default);
        }
        finally
        {
            fileLock.Release();
        }
    }

    static byte[] Seal(byte[] data, string? password)
        => string.IsNullOrEmpty(password) ? data : PasswordCipher.Encrypt(data, password);

    static byte[] Open(AccountPlatformAuthenticator source, byte[]? data, string? password)
    {
        if (!source.IsNeedSecondaryPassword)
            return data ?? [];
        return password is not null && PasswordCipher.TryDecrypt(data, password, out var plain)
            ? plain
            : throw new CryptographicException("The secondary password does not open this authenticator.");
    }
}
