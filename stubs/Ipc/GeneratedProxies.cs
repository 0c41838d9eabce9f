// Stand-in for dotnetCampus.Ipc (not served here): the bases of the generated joints and proxies. A joint binds
// each numeric id to a member of the real instance; a proxy calls the other process's member by the same id. The
// values travel as JSON of their declared types.
using System.Text.Json;
using System.Text.Json.Nodes;

namespace dotnetCampus.Ipc.CompilerServices.GeneratedProxies;

/// <summary>
/// 跨进程传递的一个值
/// </summary>
public interface IGarmObject
{
    object? Value { get; }

    Type ValueType { get; }
}

/// <summary>
/// 跨进程传递的 <typeparamref name="T"/> 值
/// </summary>
public readonly struct Garm<T>(T value) : IGarmObject
{
    public T Value { get; } = value;

    object? IGarmObject.Value => Value;

    Type IGarmObject.ValueType => typeof(T);
}

/// <summary>
/// 对方进程调用的服务端：把各编号绑定到真实实例的成员
/// </summary>
public abstract class GeneratedIpcJoint<TContract> where TContract : class
{
    Action<ulong, Func<JsonElement[], Task<JsonNode?>>> add = null!;

    internal void Join(TContract real, Action<ulong, Func<JsonElement[], Task<JsonNode?>>> add)
    {
        this.add = add;
        MatchMembers(real);
    }

    /// <summary>
    /// 绑定 <paramref name="real"/> 的全部成员
    /// </summary>
    protected abstract void MatchMembers(TContract real);

    protected void MatchProperty<T>(ulong getId, Func<Garm<T>> getter)
        => add(getId, _ => Task.FromResult(Write(getter())));

    protected void MatchProperty<T>(ulong getId, ulong setId, Func<Garm<T>> getter, Action<T> setter)
    {
        MatchProperty(getId, getter);
        add(setId, args =>
        {
            setter(args[0].Deserialize<T>()!);
            return Task.FromResult<JsonNode?>(null);
        });
    }

    protected void MatchMethod(ulong id, Action action)
        => add(id, _ =>
        {
            action();
            return Task.FromResult<JsonNode?>(null);
        });

    protected void MatchMethod(ulong id, Func<Task> func)
        => add(id, async _ =>
        {
            await func();
            return null;
        });

    protected void MatchMethod<TReturn>(ulong id, Func<Garm<TReturn>> func)
        => add(id, _ => Task.FromResult(Write(func())));

    protected void MatchMethod<T1, TReturn>(ulong id, Func<T1, Task<Garm<TReturn>>> func)
        => add(id, async args => Write(await func(args[0].Deserialize<T1>()!)));

    static JsonNode? Write<T>(Garm<T> value) => JsonSerializer.SerializeToNode(value.Value);
}

/// <summary>
/// 调用对方进程成员的代理
/// </summary>
public abstract class GeneratedIpcProxy
{
    internal IpcConnection Connection { get; init; } = null!;

    /// <summary>
    /// 一次调用的选项
    /// </summary>
    public sealed class IpcMemberInfo
    {
        /// <summary>
        /// 等待对方回复的毫秒数
        /// </summary>
        public int Timeout { get; init; } = 5000;

        /// <summary>
        /// 连接断开或超时时返回默认值而不抛出异常
        /// </summary>
        public bool IgnoresIpcException { get; init; }
    }
}

/// <summary>
/// 调用对方进程中 <typeparamref name="TContract"/> 成员的代理
/// </summary>
public abstract class GeneratedIpcProxy<TContract> : GeneratedIpcProxy where TContract : class
{
    /// <summary>
    /// 调用无返回值的成员，等到对方执行完毕
    /// </summary>
    protected void CallMethod(ulong id, IGarmObject[]? args, IpcMemberInfo info, string memberName)
        => CallMethodAsync(id, args, info, memberName).GetAwaiter().GetResult();

    protected Task<T> CallMethod<T>(ulong id, IGarmObject[]? args, IpcMemberInfo info, string memberName)
        => CallMethodAsync<T>(id, args, info, memberName);

    protected Task CallMethodAsync(ulong id, IGarmObject[]? args, IpcMemberInfo info, string memberName)
        => CallMethodAsync<object>(id, args, info, memberName);

    protected async Task<T> CallMethodAsync<T>(ulong id, IGarmObject[]? args, IpcMemberInfo info, string memberName)
    {
        JsonNode?[] values = args?.Select(a => JsonSerializer.SerializeToNode(a.Value, a.ValueType)).ToArray() ?? [];
        try
        {
            var reply = await Connection.InvokeAsync(id, values, info.Timeout).ConfigureAwait(false);
            return reply.Deserialize<T>()!;
        }
        catch (Exception e) when (info.IgnoresIpcException && e is IOException or TimeoutException)
        {
            return default!;
        }
    }

    protected Task<T> GetValueAsync<T>(ulong id, IpcMemberInfo info, string memberName)
        => CallMethodAsync<T>(id, null, info, memberName);

    protected Task SetValueAsync<T>(ulong id, Garm<T> value, IpcMemberInfo info, string memberName)
        => CallMethodAsync(id, [value], info, memberName);
}
