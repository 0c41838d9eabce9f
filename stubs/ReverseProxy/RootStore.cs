// Stand-in for the operating system's store of trusted root certificates, which cannot be changed here: trusting a
// certificate writes its thumbprint and subject as a line of a file, removing it takes the line out again.
using System.Security.Cryptography.X509Certificates;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 系统信任的根证书
/// </summary>
public static class RootStore
{
    /// <summary>
    /// 记录受信任证书的文件
    /// </summary>
    public static string FilePath { get; set; } = "TrustedRootCertificates.txt";

    static string[] Lines => File.Exists(FilePath) ? File.ReadAllLines(FilePath) : [];

    public static bool Contains(X509Certificate2 certificate)
        => Lines.Any(l => l.StartsWith(certificate.Thumbprint + " ", StringComparison.Ordinal));

    public static void Add(X509Certificate2 certificate)
    {
        if (!Contains(certificate))
            File.AppendAllLines(FilePath, [$"{certificate.Thumbprint} {certificate.Subject}"]);
    }

    public static void Remove(X509Certificate2 certificate)
        => File.WriteAllLines(FilePath, Lines.Where(l => !l.StartsWith(certificate.Thumbprint + " ", StringComparison.Ordinal)));
}
