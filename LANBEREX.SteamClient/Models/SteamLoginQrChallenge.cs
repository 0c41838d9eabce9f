/*
 * Parses a Steam login QR text into its client id and protocol version, accepting only an absolute
 * https URI on s.team whose path is exactly q, the version and the id.
 */
using System.Globalization;

namespace LANBEREX.SteamClient.Models;

/// <summary>
/// Steam 登录二维码中的登录请求：二维码的文本为 https://s.team/q/协议版本/客户端编号
/// </summary>
public sealed record SteamLoginQrChallenge(ulong ClientId, int Version)
{
    /// <summary>
    /// 从二维码的文本读取登录请求；不是 Steam 登录二维码时返回 <see langword="false"/>
    /// </summary>
    public static bool TryParse(string text, out SteamLoginQrChallenge challenge)
    {
        challenge = null;
        if (!Uri.TryCreate(text?.Trim(), UriKind.Absolute, out var uri) || uri.Scheme != Uri.UriSchemeHttps
            || !uri.Host.Equals("s.team", StringComparison.OrdinalIgnoreCase)
            || uri.AbsolutePath.Split('/', StringSplitOptions.RemoveEmptyEntries) is not ["q", var version, var clientId]
            || !int.TryParse(version, NumberStyles.None, CultureInfo.InvariantCulture, out var v)
            || !ulong.TryParse(clientId, NumberStyles.None, CultureInfo.InvariantCulture, out var id))
            return false;
        challenge = new(id, v);
        return true;
    }
}
