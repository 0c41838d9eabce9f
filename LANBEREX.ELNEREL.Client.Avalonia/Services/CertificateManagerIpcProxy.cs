#region Generated Code

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// This is the calling side for ICertificateManager, with the ids of __ICertificateManagerIpcJoint. Every member
/// forwards to the other process with timeout 8000 and blocks until the reply arrives.
/// </summary>
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
internal sealed class __ICertificateManagerIpcProxy : global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy<global::LANBEREX.ELNEREL.Services.ICertificateManager>, global::LANBEREX.ELNEREL.Services.ICertificateManager
{
    /// <summary>
    /// Each read is a separate round trip, so reading the password twice asks the other process
    /// twice.
    /// </summary>
    byte[] global::LANBEREX.ELNEREL.Services.ICertificateManager.PfxPassword
    {
        get => GetValueAsync<byte[]>(
                6240985496418272558UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "PfxPassword"
            ).Result;
    }

    string global::LANBEREX.ELNEREL.Services.ICertificateManager.PfxFilePath
    {
        get => GetValueAsync<string>(
                13118046232677967150UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "PfxFilePath"
            ).Result;
    }

    string global::LANBEREX.ELNEREL.Services.ICertificateManager.CerFilePath
    {
        get => GetValueAsync<string>(
                17798624321272891716UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "CerFilePath"
            ).Result;
    }

    /// <summary>
    /// The full PFX bytes cross the process boundary; null comes back when the accelerator process
    /// has no PFX.
    /// </summary>
    byte[]? global::LANBEREX.ELNEREL.Services.ICertificateManager.RootCertificatePackable
    {
        get => GetValueAsync<byte[]?>(
                1152992730689269103UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "RootCertificatePackable"
            ).Result;
    }

    /// <summary>
    /// IsRootCertificateInstalled and IsRootCertificateInstalled2 are separate remote reads, so two
    /// reads can see different states if the store changes between them.
    /// </summary>
    bool global::LANBEREX.ELNEREL.Services.ICertificateManager.IsRootCertificateInstalled
    {
        get => GetValueAsync<bool>(
                4459348421320425944UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "IsRootCertificateInstalled"
            ).Result;
    }

    bool? global::LANBEREX.ELNEREL.Services.ICertificateManager.IsRootCertificateInstalled2
    {
        get => GetValueAsync<bool?>(
                2185653707149542722UL,
                new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
                "IsRootCertificateInstalled2"
            ).Result;
    }

    /// <summary>
    /// On the other side this runs GenerateCertificate before returning the path, so the call can
    /// wait for key generation and file writes.
    /// </summary>
    string global::LANBEREX.ELNEREL.Services.ICertificateManager.GetCerFilePathGeneratedWhenNoFileExists()
    {
        return CallMethod<string>
        (
            16700432773968266065UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "GetCerFilePathGeneratedWhenNoFileExists"
        ).Result;
    }

    /// <summary>
    /// Unlike every other member, the returned task is not waited on: the call returns before the
    /// other process finishes, and a failure there is not seen here.
    /// </summary>
    void global::LANBEREX.ELNEREL.Services.ICertificateManager.TrustRootCertificate()
    {
        CallMethod
        (
            17200143270960907698UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "TrustRootCertificate"
        );
    }

    /// <summary>
    /// Returns the code computed remotely, where an exception from TrustRootCertificate is logged
    /// in that process and reported as TrustRootCertificateFail.
    /// </summary>
    global::LANBEREX.ELNEREL.Services.StartProxyResultCode global::LANBEREX.ELNEREL.Services.ICertificateManager.TrustRootCertificateWithResult()
    {
        return CallMethod<global::LANBEREX.ELNEREL.Services.StartProxyResultCode>
        (
            3571289541322167598UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "TrustRootCertificateWithResult"
        ).Result;
    }

    /// <summary>
    /// True only when the remote SetupRootCertificateWithResult gives Ok.
    /// </summary>
    bool global::LANBEREX.ELNEREL.Services.ICertificateManager.SetupRootCertificate()
    {
        return CallMethod<bool>
        (
            4416441706270252024UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "SetupRootCertificate"
        ).Result;
    }

    global::LANBEREX.ELNEREL.Services.StartProxyResultCode global::LANBEREX.ELNEREL.Services.ICertificateManager.SetupRootCertificateWithResult()
    {
        return CallMethod<global::LANBEREX.ELNEREL.Services.StartProxyResultCode>
        (
            9800309657021154294UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "SetupRootCertificateWithResult"
        ).Result;
    }

    /// <summary>
    /// Deletion runs in the accelerator process, so it removes the files under that process's data
    /// folder.
    /// </summary>
    bool global::LANBEREX.ELNEREL.Services.ICertificateManager.DeleteRootCertificate()
    {
        return CallMethod<bool>
        (
            14868366645722047888UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "DeleteRootCertificate"
        ).Result;
    }

    /// <summary>
    /// A null result crosses IPC unchanged, so callers can still tell "already present" from a
    /// failure.
    /// </summary>
    bool? global::LANBEREX.ELNEREL.Services.ICertificateManager.GenerateCertificate()
    {
        return CallMethod<bool?>
        (
            4909310557800922954UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "GenerateCertificate"
        ).Result;
    }

    string? global::LANBEREX.ELNEREL.Services.ICertificateManager.GetCertificateInfo()
    {
        return CallMethod<string?>
        (
            11034774418348506338UL,
            null,
            new global::dotnetCampus.Ipc.CompilerServices.GeneratedProxies.GeneratedIpcProxy.IpcMemberInfo { Timeout = 8000, IgnoresIpcException = false },
            "GetCertificateInfo"
        ).Result;
    }
}

#endregion Generated Code
