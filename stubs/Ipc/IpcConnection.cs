// Stand-in for dotnetCampus.Ipc, which NuGet does not serve here: one connection between two processes over a
// named pipe, on which each side serves the members of its joints and calls the other side's members through
// proxies, each member found by its numeric id. Messages are JSON, each preceded by its length.
using System.Collections.Concurrent;
using System.IO.Pipes;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace dotnetCampus.Ipc;

/// <summary>
/// 两个进程之间的一条 IPC 连接（命名管道）
/// </summary>
public sealed class IpcConnection : IDisposable
{
    readonly Stream pipe;
    readonly SemaphoreSlim writing = new(1, 1);
    readonly ConcurrentDictionary<long, TaskCompletionSource<JsonElement>> pending = new();
    readonly ConcurrentDictionary<ulong, Func<JsonElement[], Task<JsonNode?>>> members = new();
    long lastCall;

    IpcConnection(Stream pipe)
    {
        this.pipe = pipe;
        Completion = Task.Run(ReadAsync);
    }

    /// <summary>
    /// 对方断开时完成
    /// </summary>
    public Task Completion { get; }

    /// <summary>
    /// 建立管道并等待对方连入
    /// </summary>
    public static async Task<IpcConnection> ListenAsync(string pipeName, CancellationToken token = default)
    {
        var server = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
        await server.WaitForConnectionAsync(token).ConfigureAwait(false);
        return new(server);
    }

    /// <summary>
    /// 连入对方建立的管道
    /// </summary>
    public static async Task<IpcConnection> ConnectAsync(string pipeName, int timeout, CancellationToken token = default)
    {
        var client = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut, PipeOptions.Asynchronous);
        await client.ConnectAsync(timeout, token).ConfigureAwait(false);
        return new(client);
    }

    /// <summary>
    /// 由 <paramref name="joint"/> 向对方提供 <paramref name="real"/> 的成员
    /// </summary>
    public void Join<T>(CompilerServices.GeneratedProxies.GeneratedIpcJoint<T> joint, T real) where T : class
        => joint.Join(real, (id, member) => members[id] = member);

    /// <summary>
    /// 调用对方成员的代理
    /// </summary>
    public TProxy CreateProxy<TProxy>() where TProxy : CompilerServices.GeneratedProxies.GeneratedIpcProxy, new()
        => new() { Connection = this };

    /// <summary>
    /// 调用对方编号为 <paramref name="member"/> 的成员，返回其结果
    /// </summary>
    internal async Task<JsonElement> InvokeAsync(ulong member, JsonNode?[] args, int timeout)
    {
        var call = Interlocked.Increment(ref lastCall);
        TaskCompletionSource<JsonElement> reply = new(TaskCreationOptions.RunContinuationsAsynchronously);
        pending[call] = reply;
        try
        {
            if (Completion.IsCompleted)
                throw new IOException("IPC 连接已断开");
            await WriteAsync(new() { ["call"] = call, ["member"] = member, ["args"] = new JsonArray(args) }).ConfigureAwait(false);
            return await reply.Task.WaitAsync(TimeSpan.FromMilliseconds(timeout)).ConfigureAwait(false);
        }
        finally
        {
            pending.TryRemove(call, out _);
        }
    }

    async Task ReadAsync()
    {
        byte[] length = new byte[4];
        try
        {
            while (true)
            {
                await pipe.ReadExactlyAsync(length).ConfigureAwait(false);
                var message = new byte[BitConverter.ToInt32(length)];
                await pipe.ReadExactlyAsync(message).ConfigureAwait(false);
                var root = JsonDocument.Parse(message).RootElement;
                if (root.TryGetProperty("call", out var call))
                {
                    var (id, member, args) = (call.GetInt64(), root.GetProperty("member").GetUInt64(), root.GetProperty("args").EnumerateArray().ToArray());
                    _ = Task.Run(() => ServeAsync(id, member, args));
                }
                else if (pending.TryGetValue(root.GetProperty("reply").GetInt64(), out var reply))
                {
                    if (root.TryGetProperty("error", out var error))
                        reply.TrySetException(new IpcRemoteException(error.GetString()));
                    else
                        reply.TrySetResult(root.GetProperty("value"));
                }
            }
        }
        catch (Exception e) when (e is EndOfStreamException or IOException or ObjectDisposedException)
        {
        }
        foreach (var reply in pending.Values)
            reply.TrySetException(new IOException("IPC 连接已断开"));
    }

    async Task ServeAsync(long call, ulong member, JsonElement[] args)
    {
        JsonObject reply = new() { ["reply"] = call };
        try
        {
            if (!members.TryGetValue(member, out var serve))
                throw new MissingMemberException($"没有编号为 {member} 的成员");
            reply["value"] = await serve(args).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            reply["error"] = e.ToString();
        }
        try
        {
            await WriteAsync(reply).ConfigureAwait(false);
        }
        catch (Exception e) when (e is IOException or ObjectDisposedException)
        {
        }
    }

    async Task WriteAsync(JsonObject message)
    {
        var bytes = JsonSerializer.SerializeToUtf8Bytes(message);
        await writing.WaitAsync().ConfigureAwait(false);
        try
        {
            await pipe.WriteAsync(BitConverter.GetBytes(bytes.Length)).ConfigureAwait(false);
            await pipe.WriteAsync(bytes).ConfigureAwait(false);
            await pipe.FlushAsync().ConfigureAwait(false);
        }
        finally
        {
            writing.Release();
        }
    }

    public void Dispose() => pipe.Dispose();
}

/// <summary>
/// 对方的成员执行时出现的异常
/// </summary>
public sealed class IpcRemoteException(string? message) : Exception(message);
