/*
 * Carries the outcome of starting the proxy as a code plus optional exception text. Implicit
 * conversions let a result be tested as a bool and built from a code or an exception.
 */
using System;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 启动加速代理服务返回结果，它实际上是一个Exception，当启动成功返回null
/// </summary>
public readonly partial record struct StartProxyResult(StartProxyResultCode Code, string? Exception)
{
    public static implicit operator bool(StartProxyResult result) => result.Code == StartProxyResultCode.Ok;

    public static implicit operator StartProxyResult(StartProxyResultCode code) => new(code, null);

    public static implicit operator StartProxyResult(Exception? exception)
    {
        if (exception is not null)
        {
            return new StartProxyResult(StartProxyResultCode.Exception, exception.ToString());
        }

        // A null exception converts to Ok.
        return new StartProxyResult(StartProxyResultCode.Ok, null);
    }
}
