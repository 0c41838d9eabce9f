/*
 * Accelerates by running the proxy in a separate process, started through dotnet with a unique
 * pipe name, and calling its proxy and certificate services over IPC. StartProxyAsync builds the
 * settings and the script list on the calling thread. It then connects, sets up the root
 * certificate and starts the proxy on a pool thread, and publishes ProxyRunning and the loaded
 * scripts. The connection is reused until its Completion finishes; after that, the next start
 * launches a new process. ReverseProxy and CertificateManager are replaced together on each new
 * connection.
 */
using System.Diagnostics;
using System.Reactive.Subjects;
using dotnetCampus.Ipc;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 加速：代理运行在单独的加速进程中（程序文件夹中的 ReverseProxy），经 IPC 启动与停止
/// </summary>
public sealed class ProxyService : ReactiveObject
{
    public static ProxyService Current { get; } = new();

    /// <summary>
    /// 加速进程的程序
    /// </summary>
    static string ProcessPath => Path.Combine(AppContext.BaseDirectory, "ReverseProxy", "LANBEREX.ELNEREL.ReverseProxy.dll");

    /// <summary>
    /// A BehaviorSubject, so a late subscriber gets the last published script list at once; it
    /// starts empty.
    /// </summary>
    readonly BehaviorSubject<IReadOnlyCollection<ScriptDTO>> proxyScripts = new([]);
    /// <summary>
    /// Null until the first start; replaced whenever the previous connection has completed.
    /// </summary>
    IpcConnection? connection;

    /// <summary>
    /// 代理正在运行
    /// </summary>
    public bool ProxyRunning
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 正在启动加速
    /// </summary>
    public bool IsStarting
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 运行中的代理加载的脚本，未运行时为空
    /// </summary>
    public IObservable<IReadOnlyCollection<ScriptDTO>> ProxyScripts => proxyScripts;

    /// <summary>
    /// 加速进程中的代理服务，进程启动前为 <see langword="null"/>
    /// </summary>
    public IReverseProxyService? ReverseProxy { get; private set; }

    /// <summary>
    /// 加速进程中的根证书管理，进程启动前为 <see langword="null"/>
    /// </summary>
    public ICertificateManager? CertificateManager { get; private set; }

    /// <summary>
    /// 按勾选的加速项目与代理设置启动加速：需要时启动加速进程，生成并信任根证书，交给它脚本与设置
    /// </summary>
    public async Task<StartProxyResult> StartProxyAsync()
    {
        // Set before any work and reset in finally, so the starting state clears even when the
        // start fails.
        IsStarting = true;
        try
        {
            // Settings and scripts are built before Task.Run, so the settings reads and the script
            // file reads happen on the caller's thread; the settings object goes through
            // Serializable.SMP2 before being sent.
            var settings = Serializable.SMP2(CreateSettings());
            // Only name, description, author and icon of each script are sent over IPC.
            var scripts = LoadScripts().Select(s => new ScriptIPCDTO(s.Name, s.Description, s.Author, s.Icon)).ToArray();
            var (result, running, loaded) = await Task.Run(async () =>
            {
                var (proxy, certificates) = await ConnectAsync();
                // The certificate result is tested directly as a condition; scripts are set and
                // the proxy is started only when certificate setup reports success.
                StartProxyResult result = certificates.SetupRootCertificateWithResult();
                if (result)
                {
                    proxy.Scripts = scripts;
                    result = await proxy.StartProxyAsync(settings);
                }
                // The running state and the script list are read back from the proxy process, so
                // the published values show what it holds, not what was sent.
                return (result, proxy.ProxyRunning, proxy.Scripts);
            });
            ProxyRunning = running;
            // An empty list is published whenever the proxy is not running after the call.
            proxyScripts.OnNext(running ? loaded.Select(s => new ScriptDTO(s.Name, s.Description, s.Author, s.Icon)).ToArray() : []);
            return result;
        }
        catch (Exception e)
        {
            // Any exception, including one from connecting or launching, is turned into a result
            // instead of thrown; ProxyRunning and ProxyScripts keep their previous values.
            return e;
        }
        finally
        {
            IsStarting = false;
        }
    }

    /// <summary>
    /// 停止加速
    /// </summary>
    public async Task StopProxyAsync()
    {
        try
        {
            // Nothing is done when no proxy process was ever connected.
            if (ReverseProxy is { } proxy)
                ProxyRunning = await Task.Run(async () =>
                {
                    await proxy.StopProxyAsync();
                    return proxy.ProxyRunning;
                });
        }
        catch (IOException)
        {
            // 加速进程已结束
            ProxyRunning = false;
        }
        // Reached after a normal stop or an IOException; any other exception propagates and skips
        // clearing the scripts.
        proxyScripts.OnNext([]);
    }

    /// <summary>
    /// 连接加速进程，它未运行时先启动它
    /// </summary>
    async Task<(IReverseProxyService, ICertificateManager)> ConnectAsync()
    {
        // A new process is launched when there is no connection yet or the old one has completed,
        // for example because the proxy process ended.
        if (connection is null || connection.Completion.IsCompleted)
        {
            // The pipe name combines this process ID with a fresh GUID written without dashes, so
            // each launch gets its own pipe.
            var pipe = $"LANBEREX.ELNEREL.{Environment.ProcessId}.{Guid.NewGuid():N}";
            // Only the process handle is disposed; the child keeps running and shares this
            // client's data folder through the --data argument.
            Process.Start(new ProcessStartInfo("dotnet") { ArgumentList = { ProcessPath, "--pipe", pipe, "--data", Startup.Instance.DataFolder } })?.Dispose();
            // Any failure here propagates out of Task.Run to StartProxyAsync, which returns it as
            // a result.
            connection = await IpcConnection.ConnectAsync(pipe, 15000);
            ReverseProxy = connection.CreateProxy<__IReverseProxyServiceIpcProxy>();
            CertificateManager = connection.CreateProxy<__ICertificateManagerIpcProxy>();
        }
        // Both are assigned whenever a connection was made in this call or an earlier one.
        return (ReverseProxy!, CertificateManager!);
    }

    /// <summary>
    /// 数据文件夹 Scripts 中的脚本
    /// </summary>
    static IEnumerable<ScriptDTO> LoadScripts()
    {
        var folder = Path.Combine(Startup.Instance.DataFolder, "Scripts");
        // Order sorts by path so scripts load in a stable order; ScriptDTO.Load runs lazily, when
        // the result is enumerated in StartProxyAsync. A missing folder gives no scripts.
        return Directory.Exists(folder) ? Directory.GetFiles(folder, "*.js").Order().Select(ScriptDTO.Load) : [];
    }

    /// <summary>
    /// 勾选的加速项目（组中勾选的项目，及勾选的项目中勾选的子项目）与代理设置
    /// </summary>
    static ReverseProxySettings CreateSettings() => new()
    {
        Projects = new(AccelerateProjectService.Groups.Where(g => g.IsEnable).SelectMany(g => Enabled(g.Name, g.Projects))),
        SystemProxyIp = ProxySettings.SystemProxyIp.Value,
        SystemProxyPortId = ProxySettings.SystemProxyPortId.Value,
        EnableHttpProxyToHttps = ProxySettings.EnableHttpProxyToHttps.Value,
        ProxyBeforeDNSCheck = ProxySettings.ProxyBeforeDNSCheck.Value,
        OnlyEnableProxyScript = ProxySettings.OnlyEnableProxyScript.Value,
        TwoLevelAgentEnable = ProxySettings.TwoLevelAgentEnable.Value,
        TwoLevelAgentProxyType = ProxySettings.TwoLevelAgentProxyType.Value,
        TwoLevelAgentIp = ProxySettings.TwoLevelAgentIp.Value,
        TwoLevelAgentPortId = ProxySettings.TwoLevelAgentPortId.Value,
        TwoLevelAgentUserName = ProxySettings.TwoLevelAgentUserName.Value,
        TwoLevelAgentPassword = ProxySettings.TwoLevelAgentPassword.Value,
        DnsServers = ProxySettings.DnsServers.Value,
    };

    /// <summary>
    /// Recursive: each enabled project yields a "parent/name" key with its Items, placed before the
    /// entries of its enabled children, and a disabled project drops its whole subtree. Example:
    /// group G, enabled A, enabled child B gives "G/A" and then "G/A/B"; if A is disabled, neither
    /// appears.
    /// </summary>
    static IEnumerable<KeyValuePair<string, string[]>> Enabled(string parent, IEnumerable<AccelerateProjectDTO> projects)
        => projects.Where(p => p.IsEnable).SelectMany(p => Enabled(parent + "/" + p.Name, p.Children).Prepend(new(parent + "/" + p.Name, p.Items)));
}
