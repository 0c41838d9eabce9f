using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 加速代理服务，运行在单独的加速进程中，程序经 IPC 调用
/// </summary>
public interface IReverseProxyService : IDisposable
{
    /// <summary>
    /// 代理是否正在运行
    /// </summary>
    bool ProxyRunning { get; }

    /// <summary>
    /// 代理加载的脚本
    /// </summary>
    IReadOnlyCollection<ScriptIPCDTO> Scripts { get; set; }

    /// <summary>
    /// 按设置（<see cref="ReverseProxySettings"/> 经 <see cref="Serializable.SMP2"/> 序列化）启动代理
    /// </summary>
    Task<StartProxyResult> StartProxyAsync(byte[] reverseProxySettings);

    /// <summary>
    /// 结束加速进程
    /// </summary>
    void Exit();

    /// <summary>
    /// 停止代理
    /// </summary>
    Task StopProxyAsync();

    /// <summary>
    /// 把根证书（PEM）写入 GOG Galaxy 的 Steam 插件
    /// </summary>
    bool WirtePemCertificateToGoGSteamPlugins();

    /// <summary>
    /// 流量统计（<see cref="FlowStatistics"/> 经 <see cref="Serializable.SMP2"/> 序列化），尚无流量时为 <see langword="null"/>
    /// </summary>
    byte[]? GetFlowStatistics_Bytes();

    /// <summary>
    /// 加速进程的全部日志
    /// </summary>
    string GetLogAllMessage();
}
