using LANBEREX.ELNEREL.Enums;
using MemoryPack;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 启动加速时交给加速进程的设置，各项同 ProxySettings 中的同名设置
/// </summary>
[MemoryPackable]
public sealed partial record ReverseProxySettings
{
    /// <summary>
    /// 勾选的加速项目（名称 → 域名）
    /// </summary>
    public Dictionary<string, string[]> Projects { get; init; } = [];

    public string SystemProxyIp { get; init; } = "";

    public int SystemProxyPortId { get; init; }

    public bool EnableHttpProxyToHttps { get; init; }

    public bool ProxyBeforeDNSCheck { get; init; }

    public bool OnlyEnableProxyScript { get; init; }

    public bool TwoLevelAgentEnable { get; init; }

    public ExternalProxyType TwoLevelAgentProxyType { get; init; }

    public string TwoLevelAgentIp { get; init; } = "";

    public int TwoLevelAgentPortId { get; init; }

    public string TwoLevelAgentUserName { get; init; } = "";

    public string TwoLevelAgentPassword { get; init; } = "";

    public string[] DnsServers { get; init; } = [];
}
