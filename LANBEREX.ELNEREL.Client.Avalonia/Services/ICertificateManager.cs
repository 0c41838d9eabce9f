namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 加速使用的根证书：生成、信任与删除
/// </summary>
public interface ICertificateManager
{
    /// <summary>
    /// PFX 文件的密码
    /// </summary>
    byte[] PfxPassword { get; }

    string PfxFilePath { get; }

    string CerFilePath { get; }

    /// <summary>
    /// 根证书（PFX，以 <see cref="PfxPassword"/> 加密），没有证书时为 <see langword="null"/>
    /// </summary>
    byte[]? RootCertificatePackable { get; }

    /// <summary>
    /// CER 文件的路径，文件不存在时先生成证书
    /// </summary>
    string GetCerFilePathGeneratedWhenNoFileExists();

    /// <summary>
    /// 在系统中信任根证书
    /// </summary>
    void TrustRootCertificate();

    StartProxyResultCode TrustRootCertificateWithResult();

    /// <summary>
    /// 没有证书时生成，并在系统中信任
    /// </summary>
    bool SetupRootCertificate();

    StartProxyResultCode SetupRootCertificateWithResult();

    /// <summary>
    /// 取消信任并删除证书文件
    /// </summary>
    bool DeleteRootCertificate();

    /// <summary>
    /// 根证书已受系统信任
    /// </summary>
    bool IsRootCertificateInstalled { get; }

    /// <summary>
    /// 根证书已受系统信任；没有证书时为 <see langword="null"/>
    /// </summary>
    bool? IsRootCertificateInstalled2 { get; }

    /// <summary>
    /// 没有证书时生成：成功为 <see langword="true"/>，失败为 <see langword="false"/>，
    /// 已有证书（保留不变）时为 <see langword="null"/>
    /// </summary>
    bool? GenerateCertificate();

    /// <summary>
    /// 根证书的信息（主题、指纹、有效期），没有证书时为 <see langword="null"/>
    /// </summary>
    string? GetCertificateInfo();
}
