namespace LANBEREX.ELNEREL.Enums;

/// <summary>
/// 二级代理的类型
/// </summary>
public enum ExternalProxyType
{
    Http,
    Socks4,
    Socks5,
}
