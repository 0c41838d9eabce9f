// Stand-in for the acceleration engine: while running it listens on the configured address and port as an HTTP
// proxy (CONNECT tunnels and absolute-URI requests), forwards what it receives to the named host, counts the bytes
// that pass the listening port, keeps the scripts and settings it was given and logs what it does.
using System.Net;
using System.Net.Sockets;
using System.Text;
using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 加速代理
/// </summary>
sealed class ReverseProxyService(string logFile) : IReverseProxyService
{
    readonly StringBuilder log = new();
    readonly TaskCompletionSource exited = new();
    TcpListener? listener;
    long bytesRead, bytesWritten;

    /// <summary>
    /// 要求结束进程时完成
    /// </summary>
    public Task Exited => exited.Task;

    public bool ProxyRunning => listener is not null;

    public IReadOnlyCollection<ScriptIPCDTO> Scripts
    {
        get;
        set
        {
            field = value;
            Log($"脚本：{string.Join("、", value.Select(s => s.Name))}");
        }
    } = [];

    public Task<StartProxyResult> StartProxyAsync(byte[] reverseProxySettings)
    {
        var s = Serializable.DMP2<ReverseProxySettings>(reverseProxySettings)!;
        Log($"加速项目：{string.Join("、", s.Projects.Select(p => $"{p.Key}（{string.Join(", ", p.Value)}）"))}");
        Log($"监听 {s.SystemProxyIp}:{s.SystemProxyPortId}，HTTP 转 HTTPS {s.EnableHttpProxyToHttps}，加速前检查 DNS {s.ProxyBeforeDNSCheck}，仅脚本 {s.OnlyEnableProxyScript}");
        Log(s.TwoLevelAgentEnable ? $"二级代理 {s.TwoLevelAgentProxyType} {s.TwoLevelAgentUserName}@{s.TwoLevelAgentIp}:{s.TwoLevelAgentPortId}" : "二级代理 无");
        Log($"DNS {string.Join(", ", s.DnsServers)}");
        try
        {
            Stop();
            TcpListener started = new(IPAddress.Parse(s.SystemProxyIp), s.SystemProxyPortId);
            started.Start();
            (listener, bytesRead, bytesWritten) = (started, 0, 0);
            _ = AcceptAsync(started);
            Log($"正在监听 {started.LocalEndpoint}");
            return Task.FromResult<StartProxyResult>(StartProxyResultCode.Ok);
        }
        catch (Exception e)
        {
            Log($"启动失败：{e.Message}");
            return Task.FromResult<StartProxyResult>(e);
        }
    }

    public Task StopProxyAsync()
    {
        Stop();
        return Task.CompletedTask;
    }

    void Stop()
    {
        if (listener is null)
            return;
        listener.Stop();
        listener = null;
        Log("已停止");
    }

    public void Exit()
    {
        Log("退出");
        exited.TrySetResult();
    }

    public void Dispose() => Stop();

    public bool WirtePemCertificateToGoGSteamPlugins()
    {
        Log("没有 GOG Galaxy 的 Steam 插件");
        return false;
    }

    public byte[]? GetFlowStatistics_Bytes()
        => Interlocked.Read(ref bytesRead) + Interlocked.Read(ref bytesWritten) == 0 ? null
            : Serializable.SMP2(new FlowStatistics(Interlocked.Read(ref bytesRead), Interlocked.Read(ref bytesWritten)));

    public string GetLogAllMessage()
    {
        lock (log)
            return log.ToString();
    }

    public void Log(string message)
    {
        var line = $"{DateTime.Now:O} {message}{Environment.NewLine}";
        lock (log)
        {
            log.Append(line);
            File.AppendAllText(logFile, line);
        }
    }

    async Task AcceptAsync(TcpListener from)
    {
        try
        {
            while (true)
                _ = ForwardAsync(await from.AcceptTcpClientAsync());
        }
        catch (Exception e) when (e is SocketException or ObjectDisposedException)
        {
        }
    }

    /// <summary>
    /// 读出请求头，连接其中的主机，再双向转发
    /// </summary>
    async Task ForwardAsync(TcpClient client)
    {
        using (client)
        {
            try
            {
                var stream = client.GetStream();
                List<byte> head = [];
                var buffer = new byte[81920];
                int end;
                while ((end = IndexOfBlankLine(head)) < 0)
                {
                    var n = await stream.ReadAsync(buffer);
                    if (n == 0)
                        return;
                    Interlocked.Add(ref bytesRead, n);
                    head.AddRange(buffer.AsSpan(0, n));
                }
                var request = Encoding.ASCII.GetString([.. head], 0, head.IndexOf((byte)'\r')).Split(' ');
                var connect = request[0] == "CONNECT";
                var target = connect ? new Uri("tcp://" + request[1]) : new Uri(request[1]);
                Log($"{request[0]} {request[1]}");
                using TcpClient server = new();
                await server.ConnectAsync(target.Host, target.Port);
                var upstream = server.GetStream();
                if (connect)
                {
                    var established = "HTTP/1.1 200 Connection Established\r\n\r\n"u8.ToArray();
                    await stream.WriteAsync(established);
                    Interlocked.Add(ref bytesWritten, established.Length);
                    await upstream.WriteAsync(head.Skip(end + 4).ToArray());
                }
                else
                {
                    // The request goes on in origin form: the path in place of the absolute address.
                    var firstLine = head.IndexOf((byte)'\r');
                    await upstream.WriteAsync(Encoding.ASCII.GetBytes($"{request[0]} {target.PathAndQuery} {request[2]}"));
                    await upstream.WriteAsync(head.Skip(firstLine).ToArray());
                }
                await Task.WhenAll(
                    PumpAsync(stream, upstream, server.Client, n => Interlocked.Add(ref bytesRead, n)),
                    PumpAsync(upstream, stream, client.Client, n => Interlocked.Add(ref bytesWritten, n)));
            }
            catch (Exception e)
            {
                Log($"转发失败：{e.Message}");
            }
        }
    }

    /// <summary>
    /// 转发一个方向，直到来源关闭，再关闭目标的发送
    /// </summary>
    static async Task PumpAsync(Stream from, Stream to, Socket target, Action<int> count)
    {
        var buffer = new byte[81920];
        int n;
        while ((n = await from.ReadAsync(buffer)) > 0)
        {
            count(n);
            await to.WriteAsync(buffer.AsMemory(0, n));
        }
        target.Shutdown(SocketShutdown.Send);
    }

    static int IndexOfBlankLine(List<byte> bytes)
    {
        for (var i = 0; i + 3 < bytes.Count; i++)
            if (bytes[i] == '\r' && bytes[i + 1] == '\n' && bytes[i + 2] == '\r' && bytes[i + 3] == '\n')
                return i;
        return -1;
    }
}
