using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using LANBEREX.SteamClient.Services;
using WinAuth;
using static WinAuth.SteamClient;

namespace LANBEREX.ELNEREL.Helpers;

/// <summary>
/// Provides Steam QR authentication sessions from the mobile session saved with a
/// WinAuth Steam authenticator.
/// </summary>
internal static class SteamQrLoginSession
{
    /// <summary>
    /// QR login uses only an existing authenticated Steam mobile session.
    /// </summary>
    public const string LoginRequiredMessage =
        "仅已在“交易确认”中登录并保存登录状态的 Steam 令牌可使用扫码登录。" +
        "请先打开此令牌的“确认交易”，登录并勾选记住登录后重试。";

    public const string SessionExpiredMessage =
        "交易确认保存的登录状态已失效或不支持移动端确认。" +
        "请先到此令牌的“确认交易”重新登录并保存状态，再使用扫码。";

    /// <summary>
    /// Reports whether confirmations for this token have an authenticated mobile session.
    /// </summary>
    public static bool CanUse(SteamAuthenticator authenticator)
    {
        return TryGetSession(authenticator, out _, out _);
    }

    /// <summary>
    /// Returns an access token from the token's own mobile confirmation session.
    /// A stored or refreshed JWT is accepted only when its subject, audience and lifetime
    /// belong to this Steam account and the expected token scope.
    /// </summary>
    public static async Task<string?> GetAccessTokenAsync(
        SteamAuthenticator authenticator,
        ISteamAccountService accountService,
        CancellationToken cancellationToken)
    {
        cancellationToken.ThrowIfCancellationRequested();
        if (!TryGetSession(authenticator, out var session, out var steamId))
            return null;

        // The access token must be a valid JWT for this account and the access token scope.
        if (IsTokenUsable(session.AccessToken, steamId, refresh: false))
            return session.AccessToken;

        // Snapshot before the await. A changed SessionData afterwards means another refresh
        // already saved a newer session.
        var originalSessionData = authenticator.SessionData;
        var refreshedToken = await accountService
            .RefreshAccessToken(steamId, session.RefreshToken)
            .WaitAsync(cancellationToken);
        // WaitAsync only stops waiting. The refresh request itself may still finish in the
        // background.
        cancellationToken.ThrowIfCancellationRequested();

        // A concurrent access-token refresh can persist a newer session while this request is
        // running. A late result from the old session must not overwrite the token that won.
        if (originalSessionData != authenticator.SessionData ||
            !IsTokenUsable(refreshedToken, steamId, refresh: false))
            return null;

        session.AccessToken = refreshedToken;
        // Write back so later calls reuse the new access token instead of refreshing again.
        authenticator.SessionData = session.ToString();
        return refreshedToken;
    }

    /// <summary>
    /// Confirmations without a token-bound mobile session are not eligible for QR login.
    /// </summary>
    private static bool TryGetSession(
        SteamAuthenticator authenticator,
        out SteamSession session,
        out ulong steamId)
    {
        // Out values must be set on every path. Callers read them only when true is returned.
        session = null!;
        steamId = 0UL;

        try
        {
            if (authenticator.SteamId64 is not { } steamId64 ||
                steamId64 <= 0 ||
                string.IsNullOrWhiteSpace(authenticator.SessionData))
                return false;

            steamId = (ulong)steamId64;
            session = new SteamSession(authenticator.SessionData);

            // Data saved for another account is rejected even when its tokens are valid. A valid
            // refresh token alone is enough, so GetAccessTokenAsync can still return null when the
            // refresh fails.
            return session.SteamID == steamId &&
                (IsTokenUsable(session.AccessToken, steamId, refresh: false) ||
                    IsTokenUsable(session.RefreshToken, steamId, refresh: true));
        }
        catch (Exception e) when (
            e is JsonException or FormatException or InvalidOperationException or OverflowException)
        {
            // Malformed saved session data means the token is not eligible rather than an error.
            return false;
        }
    }

    private static bool IsTokenUsable(string? token, ulong expectedSteamId, bool refresh)
    {
        if (string.IsNullOrWhiteSpace(token))
            return false;

        try
        {
            var parts = token.Split('.');
            if (parts.Length != 3 || parts[0].Length is 0 || parts[2].Length is 0)
                return false;

            // Steam JWT payloads are base64url without padding. Map to standard base64 and pad to
            // a multiple of 4: a 22-character segment becomes 24 with two '='.
            var payloadBase64 = parts[1].Replace('-', '+').Replace('_', '/');
            var payloadBytes = Convert.FromBase64String(
                payloadBase64.PadRight((payloadBase64.Length + 3) / 4 * 4, '='));
            using var payload = JsonDocument.Parse(payloadBytes);
            var root = payload.RootElement;

            if (root.GetProperty("sub").GetString() != expectedSteamId.ToString(CultureInfo.InvariantCulture) ||
                root.GetProperty("exp").GetInt64() <= DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                return false;
            }

            var audience = root.GetProperty("aud");
            if (audience.ValueKind != JsonValueKind.Array)
                return false;

            var isMobile = false;
            var isDerived = false;
            foreach (var value in audience.EnumerateArray())
            {
                // GetString throws InvalidOperationException on a non-string entry, which the
                // catch turns into false.
                isMobile |= value.GetString() is "mobile";
                isDerived |= value.GetString() is "derive";
            }

            // Access tokens carry aud="mobile" without "derive"; refresh tokens carry both.
            // Require the exact scope for the kind of token being checked.
            return isMobile && isDerived == refresh;
        }
        catch (
            Exception e) when (
            e is JsonException or
                FormatException or
                InvalidOperationException or
                KeyNotFoundException or
                OverflowException)
        {
            return false;
        }
    }
}
