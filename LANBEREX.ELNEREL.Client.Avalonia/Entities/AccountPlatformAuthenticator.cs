namespace LANBEREX.ELNEREL.Entities;

/// <summary>
/// 保存的一个令牌（由 GeneratedMessagePackResolver 读写）
/// </summary>
public sealed class AccountPlatformAuthenticator
{
    /// <summary>
    /// 在列表中的位置
    /// </summary>
    public int Index { get; set; }

    /// <summary>
    /// 记录的编号：位置加一
    /// </summary>
    public ushort Id => (ushort)(Index + 1);

    /// <summary>
    /// 名称（UTF-8，有二级密码时为密文）
    /// </summary>
    public byte[]? Name { get; set; }

    /// <summary>
    /// 令牌数据（JSON，有二级密码时为密文）
    /// </summary>
    public byte[]? Value { get; set; }

    public bool IsNotLocal { get; set; }

    /// <summary>
    /// 名称与数据用二级密码加密
    /// </summary>
    public bool IsNeedSecondaryPassword { get; set; }

    public DateTimeOffset Created { get; set; }

    public DateTimeOffset LastUpdate { get; set; }
}
