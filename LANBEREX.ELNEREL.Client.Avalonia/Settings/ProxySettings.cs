/*
 * Holds the proxy's listen address and port, behaviour switches, upstream proxy and DNS list in
 * ProxySettings.json. ProxyService copies every one of these except ProgramStartupRunProxy into
 * the settings it sends at each start, so a change reaches the proxy only at the next start. Reset
 * restores all properties, and each property that changes saves the file again.
 */
namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 加速代理设置
/// </summary>
public static class ProxySettings
{
    static readonly SettingsFile file = new(nameof(ProxySettings));

    /// <summary>
    /// 代理监听的地址
    /// </summary>
    public static SettingsProperty<string> SystemProxyIp { get; } = file.Property(nameof(SystemProxyIp), "127.0.0.1");

    /// <summary>
    /// 代理监听的端口
    /// </summary>
    public static SettingsProperty<int> SystemProxyPortId { get; } = file.Property(nameof(SystemProxyPortId), 26501);

    /// <summary>
    /// 程序启动时开始加速
    /// </summary>
    public static SettingsProperty<bool> ProgramStartupRunProxy { get; } = file.Property(nameof(ProgramStartupRunProxy), false);

    /// <summary>
    /// HTTP 请求转为 HTTPS
    /// </summary>
    public static SettingsProperty<bool> EnableHttpProxyToHttps { get; } = file.Property(nameof(EnableHttpProxyToHttps), true);

    /// <summary>
    /// 启动加速时检查 DNS 可用性
    /// </summary>
    public static SettingsProperty<bool> ProxyBeforeDNSCheck { get; } = file.Property(nameof(ProxyBeforeDNSCheck), false);

    /// <summary>
    /// 只启用脚本，不加速
    /// </summary>
    public static SettingsProperty<bool> OnlyEnableProxyScript { get; } = file.Property(nameof(OnlyEnableProxyScript), false);

    /// <summary>
    /// 经二级代理转发
    /// </summary>
    public static SettingsProperty<bool> TwoLevelAgentEnable { get; } = file.Property(nameof(TwoLevelAgentEnable), false);

    /// <summary>
    /// Written to JSON as a number, because SettingsFile.JsonOptions adds no string enum converter.
    /// </summary>
    public static SettingsProperty<ExternalProxyType> TwoLevelAgentProxyType { get; } = file.Property(nameof(TwoLevelAgentProxyType), ExternalProxyType.Socks5);

    public static SettingsProperty<string> TwoLevelAgentIp { get; } = file.Property(nameof(TwoLevelAgentIp), "127.0.0.1");

    public static SettingsProperty<int> TwoLevelAgentPortId { get; } = file.Property(nameof(TwoLevelAgentPortId), 7890);

    public static SettingsProperty<string> TwoLevelAgentUserName { get; } = file.Property(nameof(TwoLevelAgentUserName), string.Empty);

    public static SettingsProperty<string> TwoLevelAgentPassword { get; } = file.Property(nameof(TwoLevelAgentPassword), string.Empty);

    /// <summary>
    /// DNS / DoH 服务器，从上到下依次尝试
    /// </summary>
    public static SettingsProperty<string[]> DnsServers { get; } = file.Property<string[]>(nameof(DnsServers),
        ["223.5.5.5", "119.29.29.29", "https://dns.alidns.com/dns-query"]);

    internal static void Load() => file.Load();

    /// <summary>
    /// 全部设置恢复默认值
    /// </summary>
    public static void Reset() => file.Reset();
}
