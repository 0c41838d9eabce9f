namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 启动加速的结果
/// </summary>
public enum StartProxyResultCode
{
    Ok,

    /// <summary>
    /// 出现异常，见 <see cref="StartProxyResult.Exception"/>
    /// </summary>
    Exception,

    /// <summary>
    /// 生成根证书失败
    /// </summary>
    GenerateCertificateFail,

    /// <summary>
    /// 信任根证书失败
    /// </summary>
    TrustRootCertificateFail,
}
