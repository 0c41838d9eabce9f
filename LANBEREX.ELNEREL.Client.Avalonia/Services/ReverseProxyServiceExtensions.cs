/*
 * Lets the client reach an IReverseProxyService and an ICertificateManager that live in another
 * process, using dotnetCampus.Ipc. On the serving side, each joint class registers the members of
 * the real object under fixed ulong ids in MatchMembers. On the calling side,
 * __IReverseProxyServiceIpcProxy implements the interface by sending the same ids through
 * CallMethod, GetValueAsync or SetValueAsync. Each id must therefore be identical on both sides
 * for a call to reach its member. The GetFlowStatistics extension sits on top and turns the raw
 * byte reply of GetFlowStatistics_Bytes into a FlowStatistics object.
 */
using System;
using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 对 <see cref="IReverseProxyService"/> 提供方法扩展
/// </summary>
public static class ReverseProxyServiceExtensions
{
    /// <summary>
    /// 获取流量统计数据
    /// </summary>
    /// <returns>流量统计数据，无数据时返回 null</returns>
    public static FlowStatistics? GetFlowStatistics(this IReverseProxyService service)
    {
        // The call goes through the interface, so with the proxy below this is a blocking
        // cross-process call, and the joint's GetFlowStatistics_Bytes registration serves it.
        var bytes = service.GetFlowStatistics_Bytes();

        // A null reply means no statistics are available. Returning early keeps null away from
        // Serializable.DMP2 and maps it to the documented null result.
        if (bytes == null)
        {
            return null;
        }
        // Any non-null array, including an empty one, is passed to Serializable.DMP2, so how an
        // empty array is handled depends on that method.
        return Serializable.DMP2<FlowStatistics>(bytes);
    }
}

#region Generated Code

/// <summary>
/// Serving-side table for ICertificateManager. MatchMembers binds each property getter or method of
/// the real instance to an id, and a caller that sends that id runs the lambda against this
/// instance.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.CodeDom.Compiler.GeneratedCode("dotnetCampus.Ipc.Analyzers", "1.0.0+f95e3481dc8edf62a68d8816b2d2e9a7e498b386")]
internal sealed class __ICertificateManagerIpcJoint : global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcJoint<global::LANBEREX.ELNEREL.Services.ICertificateManager>
{
    /// <inheritdoc />
    protected override void MatchMembers(global::LANBEREX.ELNEREL.Services.ICertificateManager real)
    {
        // Properties are registered with a getter only, so these certificate values can be read
        // but not assigned through this joint.
        MatchProperty<byte[]>
        (
            6240985496418272558UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<byte[]>(real.PfxPassword)
        );
        MatchProperty<string>
        (
            13118046232677967150UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<string>(real.PfxFilePath)
        );
        MatchProperty<string>
        (
            17798624321272891716UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<string>(real.CerFilePath)
        );
        MatchProperty<byte[]>
        (
            1152992730689269103UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<byte[]>(real.RootCertificatePackable)
        );
        // Methods that return a value wrap it in Garm<T> with its declared type, such as string
        // for this path lookup. Void methods such as TrustRootCertificate below pass an action, so
        // there is nothing to wrap.
        MatchMethod<string>
        (
            16700432773968266065UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<string>(real.GetCerFilePathGeneratedWhenNoFileExists())
        );
        MatchMethod
        (
            17200143270960907698UL,
            action: () => real.TrustRootCertificate()
        );
        MatchMethod<global::LANBEREX.ELNEREL.Services.StartProxyResultCode>
        (
            3571289541322167598UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<global::LANBEREX.ELNEREL.Services.StartProxyResultCode>(real.TrustRootCertificateWithResult())
        );
        MatchMethod<bool>
        (
            4416441706270252024UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool>(real.SetupRootCertificate())
        );
        MatchMethod<global::LANBEREX.ELNEREL.Services.StartProxyResultCode>
        (
            9800309657021154294UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<global::LANBEREX.ELNEREL.Services.StartProxyResultCode>(real.SetupRootCertificateWithResult())
        );
        MatchMethod<bool>
        (
            14868366645722047888UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool>(real.DeleteRootCertificate())
        );
        MatchProperty<bool>
        (
            4459348421320425944UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool>(real.IsRootCertificateInstalled)
        );
        MatchProperty<bool?>
        (
            2185653707149542722UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool?>(real.IsRootCertificateInstalled2)
        );
        MatchMethod<bool?>
        (
            4909310557800922954UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool?>(real.GenerateCertificate())
        );
        MatchMethod<string?>
        (
            11034774418348506338UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<string?>(real.GetCertificateInfo())
        );
    }
}

/// <summary>
/// Serving-side table for IReverseProxyService. Every id here also appears in
/// __IReverseProxyServiceIpcProxy below, for example 1906093937649004221 for ProxyRunning, so
/// changing an id on one side alone breaks that member.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.CodeDom.Compiler.GeneratedCode("dotnetCampus.Ipc.Analyzers", "1.0.0+f95e3481dc8edf62a68d8816b2d2e9a7e498b386")]
internal sealed class __IReverseProxyServiceIpcJoint : global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcJoint<global::LANBEREX.ELNEREL.Services.IReverseProxyService>
{
    /// <inheritdoc />
    protected override void MatchMembers(global::LANBEREX.ELNEREL.Services.IReverseProxyService real)
    {
        MatchMethod
        (
            17351857992097104309UL,
            action: () => real.Dispose()
        );
        MatchProperty<bool>
        (
            1906093937649004221UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool>(real.ProxyRunning)
        );
        // Scripts uses two ids, the first for the getter and the second for the setter. The proxy
        // reads with 147104095593672686 and writes with 15152414066510256599, so both ids and
        // their order must match.
        MatchProperty<global::System.Collections.Generic.IReadOnlyCollection<global::LANBEREX.ELNEREL.Models.ScriptIPCDTO>>
        (
            147104095593672686UL,
            15152414066510256599UL,
            getter: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<global::System.Collections.Generic.IReadOnlyCollection<global::LANBEREX.ELNEREL.Models.ScriptIPCDTO>>(real.Scripts),
            setter: value => real.Scripts = value
        );
        // The type arguments are the parameter type (byte[]) and then the result type. The lambda
        // receives the caller's byte array as p0.
        MatchMethod
        <
            byte[],
            global::LANBEREX.ELNEREL.Services.StartProxyResult
        >
        (
            14087732291653245083UL,
            func: async (p0) => {
                // The call is awaited before wrapping, so the reply carries the finished
                // StartProxyResult rather than a pending task.
                var result = await real.StartProxyAsync(p0);
                return new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<global::LANBEREX.ELNEREL.Services.StartProxyResult>(result);
            }
        );
        MatchMethod
        (
            7227575346185624634UL,
            action: () => real.Exit()
        );
        // StopProxyAsync returns a Task with no value, so the lambda passes it straight through
        // without Garm wrapping.
        MatchMethod
        (
            17168174906979657843UL,
            func: () => real.StopProxyAsync()
        );
        MatchMethod<bool>
        (
            8567948753026453376UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<bool>(real.WirtePemCertificateToGoGSteamPlugins())
        );
        MatchMethod<byte[]>
        (
            18208216549701139521UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<byte[]>(real.GetFlowStatistics_Bytes())
        );
        MatchMethod<string>
        (
            13027173530540888966UL,
            func: () => new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<string>(real.GetLogAllMessage())
        );
    }
}

/// <summary>
/// Calling-side implementation of IReverseProxyService: each member forwards to the other process
/// by id and member name. All members are implemented explicitly, so they can be reached only
/// through an IReverseProxyService or IDisposable reference.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
[global::System.CodeDom.Compiler.GeneratedCode("dotnetCampus.Ipc.Analyzers", "1.0.0+f95e3481dc8edf62a68d8816b2d2e9a7e498b386")]
internal sealed class __IReverseProxyServiceIpcProxy : global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy<global::LANBEREX.ELNEREL.Services.IReverseProxyService>, global::LANBEREX.ELNEREL.Services.IReverseProxyService, global::System.IDisposable
{
    /// <summary>
    /// Dispose is forwarded like any other void method, so disposing through IDisposable sends the
    /// Dispose id to the real service.
    /// </summary>
    void global::System.IDisposable.Dispose()
    {
        // Every call in this class uses a Timeout of 8000 and IgnoresIpcException = false, so IPC
        // failures are not ignored. The final string is the member name sent along with the id.
        CallMethod
        (
            17351857992097104309UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "Dispose"
        );
    }

    bool global::LANBEREX.ELNEREL.Services.IReverseProxyService.ProxyRunning
    {
        // A property cannot be asynchronous, so reading it blocks on .Result until the reply
        // arrives.
        get => GetValueAsync<bool>(
                1906093937649004221UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "ProxyRunning"
            ).Result;
    }

    global::System.Collections.Generic.IReadOnlyCollection<global::LANBEREX.ELNEREL.Models.ScriptIPCDTO> global::LANBEREX.ELNEREL.Services.IReverseProxyService.Scripts
    {
        get => GetValueAsync<global::System.Collections.Generic.IReadOnlyCollection<global::LANBEREX.ELNEREL.Models.ScriptIPCDTO>>(
                147104095593672686UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "Scripts"
            ).Result;
        // The setter wraps the new collection in Garm and blocks with Wait(), so the assignment
        // returns only after the set call completes.
        set => SetValueAsync
            (
                15152414066510256599UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<global::System.Collections.Generic.IReadOnlyCollection<global::LANBEREX.ELNEREL.Models.ScriptIPCDTO>>(value),
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "Scripts"
            ).Wait();
    }

    /// <summary>
    /// Unlike the synchronous members, this returns the pending task without blocking. The settings
    /// array travels as the only argument, inside a one-element IGarmObject array.
    /// </summary>
    global::System.Threading.Tasks.Task<global::LANBEREX.ELNEREL.Services.StartProxyResult> global::LANBEREX.ELNEREL.Services.IReverseProxyService.StartProxyAsync(byte[] reverseProxySettings)
        => CallMethodAsync<global::LANBEREX.ELNEREL.Services.StartProxyResult>
        (
            14087732291653245083UL,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.IGarmObject[] { new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.Garm<byte[]>(reverseProxySettings) },
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "StartProxyAsync"
        );

    void global::LANBEREX.ELNEREL.Services.IReverseProxyService.Exit()
    {
        CallMethod
        (
            7227575346185624634UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "Exit"
        );
    }

    global::System.Threading.Tasks.Task global::LANBEREX.ELNEREL.Services.IReverseProxyService.StopProxyAsync()
        => CallMethodAsync
        (
            17168174906979657843UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "StopProxyAsync"
        );

    bool global::LANBEREX.ELNEREL.Services.IReverseProxyService.WirtePemCertificateToGoGSteamPlugins()
    {
        // CallMethod<bool> yields a task, and .Result waits on it to produce the bool that the
        // interface requires.
        return CallMethod<bool>
        (
            8567948753026453376UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "WirtePemCertificateToGoGSteamPlugins"
        ).Result;
    }

    byte[] global::LANBEREX.ELNEREL.Services.IReverseProxyService.GetFlowStatistics_Bytes()
    {
        // Blocks until the byte array arrives. The GetFlowStatistics extension above checks this
        // result for null.
        return CallMethod<byte[]>
        (
            18208216549701139521UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "GetFlowStatistics_Bytes"
        ).Result;
    }

    string global::LANBEREX.ELNEREL.Services.IReverseProxyService.GetLogAllMessage()
    {
        return CallMethod<string>
        (
            13027173530540888966UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "GetLogAllMessage"
        ).Result;
    }
}

#endregion Generated Code
