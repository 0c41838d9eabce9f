/*
 * Builds the list of saved Steam logins from stored authenticators and turns each one into a web
 * session on demand. LoadAsync reads the source authenticators and asks once for a secondary
 * password if an entry needs one. It then decrypts them and keeps Steam entries whose session,
 * from a live tracked authenticator or from saved session data, holds a usable token. Each result
 * carries a callback that rechecks the stored entry and the live session before and after
 * CreateWebSessionAsync, which refreshes the access token if needed, sets login cookies and checks
 * Steam's redirect from /my/. Live authenticators are shared through a static map of weak
 * references keyed by id, and every access to it locks the map.
 */
using LANBEREX.ELNEREL.Helpers;
using System.Net;
using System.Text.Json;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

internal sealed class AuthenticatorSavedSteamAccounts :
    ISteamSavedAccountProvider
{
    /// <summary>
    /// Weak references let tracked authenticators be garbage-collected; a dead entry stays until
    /// FindLiveAuthenticator meets it and removes it. Each id holds one entry, and tracking the
    /// same id again replaces it.
    /// </summary>
    static readonly Dictionary<ushort, WeakReference<SteamAuthenticator>> liveAuthenticators = new();

    internal static void TrackLiveAuthenticator(ushort id, SteamAuthenticator authenticator)
    {
        lock (liveAuthenticators)
        {
            liveAuthenticators[id] = new WeakReference<SteamAuthenticator>(authenticator);
        }
    }

    internal static void UntrackLiveAuthenticator(ushort id, SteamAuthenticator authenticator)
    {
        lock (liveAuthenticators)
        {
            // Removes the entry only while it still points to this exact object, so untracking an
            // older instance cannot drop a newer one tracked under the same id. An entry whose
            // target is already collected is left for FindLiveAuthenticator to prune.
            if (liveAuthenticators.TryGetValue(id, out var reference) &&
                reference.TryGetTarget(out var target) && ReferenceEquals(target, authenticator))
            {
                liveAuthenticators.Remove(id);
            }
        }
    }

    static SteamAuthenticator? FindLiveAuthenticator(ushort id, ulong steamId)
    {
        lock (liveAuthenticators)
        {
            if (!liveAuthenticators.TryGetValue(id, out var reference))
                return null;
            // The target was collected, so the stale entry is dropped here.
            if (!reference.TryGetTarget(out var authenticator))
            {
                liveAuthenticators.Remove(id);
                return null;
            }

            // A live authenticator whose SteamId64 differs from steamId yields null but keeps its
            // map entry.
            return authenticator is { SteamId64: > 0 } &&
                   authenticator.SteamId64.Value == (long)steamId
                ? authenticator
                : null;
        }
    }

    /// <summary>
    /// Prefers the live authenticator's session and reads stored.SessionData only when no live
    /// authenticator matches the id and Steam id. liveAuthenticator is set only when the live
    /// session is returned, so callers can later check that this same session is still in use.
    /// </summary>
    internal static WinAuth.SteamClient.SteamSession? FindUsableSession(
        ushort id,
        SteamAuthenticator stored,
        out SteamAuthenticator? liveAuthenticator)
    {
        liveAuthenticator = null;
        if (stored.SteamId64 is not > 0)
            return null;

        var steamId = (ulong)stored.SteamId64.Value;
        if (FindLiveAuthenticator(id, steamId) is { } live)
        {
            var session = live.Client.Session;
            // When the client's current session fails the check and SessionData is present, the
            // session from live.GetClient() is tried instead.
            if (!IsSessionUsable(session, steamId) &&
                !string.IsNullOrWhiteSpace(live.SessionData))
            {
                session = live.GetClient().Session;
            }

            // A matching live authenticator without a usable session gives null;
            // stored.SessionData is not tried in that case.
            if (!IsSessionUsable(session, steamId))
                return null;
            liveAuthenticator = live;
            return session;
        }

        if (string.IsNullOrWhiteSpace(stored.SessionData))
            return null;
        var savedSession = new WinAuth.SteamClient.SteamSession(stored.SessionData);
        return IsSessionUsable(savedSession, steamId)
            ? savedSession
            : null;
    }

    public async Task<IReadOnlyList<SteamSavedLoginAccount>> LoadAsync(
        CancellationToken cancellationToken)
    {
        var source = await AuthenticatorHelper.GetAllSourceAuthenticatorAsync().ConfigureAwait(false);
        cancellationToken.ThrowIfCancellationRequested();
        // Only the first protected source validates the password; that one password is then passed
        // for all sources when decrypting.
        var protectedSource = source.FirstOrDefault(x => x.IsNeedSecondaryPassword);
        string? password = null;
        if (protectedSource is not null)
        {
            var prompt = new TextBoxWindowViewModel
            {
                InputType = TextBoxWindowViewModel.TextBoxInputType.Password
            };
            if (!await IWindowManager.Instance.ShowTaskDialogAsync(
                    prompt,
                    Strings.Auth_InputSecondaryPassword))
            {
                // Dismissing the dialog throws instead of returning an empty list.
                throw new InvalidOperationException("已取消解锁令牌；可以返回其他登录方式或重新读取令牌。");
            }
            cancellationToken.ThrowIfCancellationRequested();
            password = prompt.Value;
            // The prompt's copy of the password is cleared once it has been read.
            prompt.Value = null;
            if (string.IsNullOrEmpty(password) ||
                !await AuthenticatorHelper.ValidatePassword(protectedSource, password).ConfigureAwait(false))
            {
                throw new InvalidOperationException("令牌二级密码不正确，请重新读取并解锁。");
            }
        }

        var authenticators = await AuthenticatorHelper.GetAllAuthenticatorsAsync(source, password)
            .ConfigureAwait(false);
        cancellationToken.ThrowIfCancellationRequested();
        var result = new List<SteamSavedLoginAccount>();
        foreach (var entry in authenticators)
        {
            // Entries are skipped when they are not Steam authenticators, have no positive Steam
            // id, have no usable session or have no encrypted source value.
            if (entry.Value is not SteamAuthenticator authenticator)
                continue;
            if (authenticator.SteamId64 is not > 0)
                continue;

            var id = (ulong)authenticator.SteamId64.Value;
            var saved = FindUsableSession(entry.Id, authenticator, out var liveAuthenticator);
            if (saved is null)
                continue;
            var sourceAuthenticator = source.FirstOrDefault(x => x.Id == entry.Id);
            if (sourceAuthenticator?.Value is null)
                continue;
            // The source id, encrypted bytes and both tokens are captured now, so the callback can
            // tell whether anything changed after loading.
            var sourceId = sourceAuthenticator.Id;
            var encryptedValue = sourceAuthenticator.Value;
            var access = saved.AccessToken;
            var refresh = saved.RefreshToken;
            var displayName = string.IsNullOrWhiteSpace(authenticator.AccountName)
                ? entry.Name
                : authenticator.AccountName;
            result.Add(new SteamSavedLoginAccount(
                displayName ?? "Steam",
                id,
                async token =>
                {
                    // The callback re-reads the sources and compares the encrypted bytes one by
                    // one; a removed or re-encrypted entry means the captured tokens may be stale.
                    var sources = await AuthenticatorHelper.GetAllSourceAuthenticatorAsync().ConfigureAwait(false);
                    token.ThrowIfCancellationRequested();
                    var currentSource = sources.FirstOrDefault(x => x.Id == sourceId);
                    if (currentSource?.Value is null ||
                        !currentSource.Value.SequenceEqual(encryptedValue))
                    {
                        throw new InvalidOperationException("令牌登录状态已更改，请重新读取令牌后重试。");
                    }
                    if (liveAuthenticator is not null &&
                        !IsLiveSessionCurrent(
                            sourceId,
                            liveAuthenticator,
                            saved,
                            access,
                            refresh))
                    {
                        throw new InvalidOperationException(
                            "交易确认登录状态已更改，请重新读取令牌后重试。");
                    }

                    // The web session is built from the tokens captured at load time, not from a
                    // fresh read of the entry.
                    var session = await CreateWebSessionAsync(
                        id,
                        access,
                        refresh,
                        Ioc.Get<SteamClient.Services.ISteamAccountService>(),
                        token)
                        .ConfigureAwait(false);
                    // The same two checks repeat after the network call, because the stored entry
                    // or live session can change while it is awaited.
                    var verificationSources =
                        await AuthenticatorHelper.GetAllSourceAuthenticatorAsync().ConfigureAwait(false);
                    token.ThrowIfCancellationRequested();
                    var verificationSource = verificationSources.FirstOrDefault(x => x.Id == sourceId);
                    if (verificationSource?.Value is null ||
                        !verificationSource.Value.SequenceEqual(encryptedValue))
                    {
                        throw new InvalidOperationException("令牌登录状态已更改，请重新读取令牌后重试。");
                    }
                    if (liveAuthenticator is not null &&
                        !IsLiveSessionCurrent(
                            sourceId,
                            liveAuthenticator,
                            saved,
                            access,
                            refresh))
                    {
                        throw new InvalidOperationException(
                            "交易确认登录状态已更改，请重新读取令牌后重试。");
                    }
                    return session;
                }));
        }

        return result;
    }

    /// <summary>
    /// True only when the id still maps to this authenticator for the session's Steam id, its
    /// client still holds this same session object, and that session's tokens equal the captured
    /// ones.
    /// </summary>
    internal static bool IsLiveSessionCurrent(
        ushort id,
        SteamAuthenticator authenticator,
        WinAuth.SteamClient.SteamSession session,
        string? access,
        string? refresh) =>
        ReferenceEquals(
            FindLiveAuthenticator(id, session.SteamID),
            authenticator) &&
        ReferenceEquals(authenticator.Client.Session, session) &&
        session.AccessToken == access &&
        session.RefreshToken == refresh;

    /// <summary>
    /// A session passes when its Steam id matches and either its access token passes as an access
    /// token or its refresh token passes as a refresh token.
    /// </summary>
    static bool IsSessionUsable(
        WinAuth.SteamClient.SteamSession? session,
        ulong steamId) =>
        session is not null &&
        session.SteamID == steamId &&
        (IsTokenUsable(session.AccessToken, steamId, refresh: false) ||
         IsTokenUsable(session.RefreshToken, steamId, refresh: true));

    static bool IsTokenUsable(string? token, ulong steamId, bool refresh)
    {
        if (string.IsNullOrWhiteSpace(token))
            return false;
        try
        {
            // The token needs three dot-separated parts with a non-empty first and last part; only
            // the middle payload is decoded and read.
            var parts = token.Split('.');
            if (parts.Length != 3 || parts[0].Length == 0 || parts[2].Length == 0)
                return false;

            // Converts base64url to standard base64 and pads to a multiple of four: a 10-character
            // payload becomes (10 + 3) / 4 * 4 = 12 characters, ending in two '='.
            var payload = parts[1].Replace('-', '+').Replace('_', '/');
            payload = payload.PadRight(
                (payload.Length + 3) / 4 * 4,
                '=');
            var data = Convert.FromBase64String(payload);

            using var document = JsonDocument.Parse(data);
            var root = document.RootElement;
            // The "sub" claim must equal the decimal Steam id, and "exp", in Unix seconds, must be
            // later than the current time.
            if (root.GetProperty("sub").GetString() !=
                steamId.ToString(System.Globalization.CultureInfo.InvariantCulture) ||
                root.GetProperty("exp").GetInt64() <=
                DateTimeOffset.UtcNow.ToUnixTimeSeconds())
            {
                return false;
            }

            var aud = root.GetProperty("aud");
            if (aud.ValueKind != JsonValueKind.Array)
                return false;

            var mobile = false;
            var web = false;
            var derive = false;
            foreach (var value in aud.EnumerateArray())
            {
                mobile |= value.GetString() == "mobile";
                web |= value.GetString() == "web";
                derive |= value.GetString() == "derive";
            }
            // Access tokens need "mobile" and no "derive"; refresh tokens need "mobile", "derive"
            // and "web". For example, aud ["web","mobile"] passes only as an access token, and
            // ["web","mobile","derive"] passes only as a refresh token.
            return mobile && derive == refresh && (!refresh || web);
        }
        catch (Exception ex) when (ex is JsonException or FormatException or
            InvalidOperationException or KeyNotFoundException or OverflowException)
        {
            return false;
        }
    }

    /// <summary>
    /// handlerFactory receives the cookie container and supplies the HTTP handler; the default
    /// handler does not follow redirects, so the redirect from /my/ can be inspected.
    /// </summary>
    internal static async Task<SteamClient.Models.SteamSession> CreateWebSessionAsync(
        ulong steamId,
        string? accessToken,
        string? refreshToken,
        SteamClient.Services.ISteamAccountService accountService,
        CancellationToken cancellationToken,
        Func<CookieContainer, HttpMessageHandler>? handlerFactory = null)
    {
        cancellationToken.ThrowIfCancellationRequested();
        // The refresh token is used only when the access token fails, and the returned token must
        // itself pass the access-token check.
        if (!IsTokenUsable(accessToken, steamId, refresh: false))
        {
            if (!IsTokenUsable(refreshToken, steamId, refresh: true))
                throw new InvalidOperationException("交易确认登录状态已过期，请在令牌插件中重新登录交易确认。");
            accessToken = await accountService.RefreshAccessToken(steamId, refreshToken)
                .WaitAsync(cancellationToken)
                .ConfigureAwait(false);
            cancellationToken.ThrowIfCancellationRequested();
            if (!IsTokenUsable(accessToken, steamId, refresh: false))
                throw new InvalidOperationException("交易确认登录状态已过期或不支持网页登录，请重新登录交易确认。");
        }

        var steamIdText = steamId.ToString(System.Globalization.CultureInfo.InvariantCulture);
        // Twelve random bytes become a 24-character lowercase hex value for the sessionid cookie.
        var sessionId = Convert.ToHexString(
            System.Security.Cryptography.RandomNumberGenerator.GetBytes(12)).ToLowerInvariant();
        // The login cookie holds the decimal Steam id, two pipes and the access token, URL-escaped
        // as one value.
        var cookieValue = Uri.EscapeDataString($"{steamIdText}||{accessToken}");
        var cookies = new CookieContainer();
        // The community's address is the setting (https://steamcommunity.com unless pointed elsewhere); cookies are
        // secure only over https.
        var community = new Uri(Settings.SteamWebSettings.CommunityUrl.Value);
        var secure = community.Scheme == Uri.UriSchemeHttps;
        // Both cookies are set for the community host and for steampowered.com.
        foreach (var domain in new[] { community.Host, "steampowered.com" })
        {
            cookies.Add(new Cookie("steamLoginSecure", cookieValue, "/", domain)
            {
                Secure = secure,
                HttpOnly = true
            });
            cookies.Add(new Cookie("sessionid", sessionId, "/", domain)
            {
                Secure = secure
            });
        }

        var handler = handlerFactory?.Invoke(cookies) ?? new HttpClientHandler
        {
            CookieContainer = cookies,
            Proxy = HttpClient.DefaultProxy,
            AllowAutoRedirect = false
        };
        using var client = new HttpClient(handler);
        using var response = await client.GetAsync(
            new Uri(community, "/my/"),
            cancellationToken).ConfigureAwait(false);
        var location = response.Headers.Location;
        // An absolute Location is compared by its path after the origin check below; a relative
        // one is compared as written.
        var locationValue = location?.IsAbsoluteUri == true
            ? location.AbsolutePath
            : location?.OriginalString;
        var status = (int)response.StatusCode;
        // Accepts only a 3xx whose target is on the community's scheme, host and port and is /id/…,
        // /profiles/<id> or /profiles/<id>/…. For id 123, "/profiles/123" passes and
        // "/profiles/1234" fails.
        if (status < 300 || status >= 400 || locationValue is null ||
            (location!.IsAbsoluteUri && (location.Scheme != community.Scheme ||
                location.Host != community.Host || location.Port != community.Port)) ||
            (!locationValue.StartsWith(
                    "/id/",
                    StringComparison.OrdinalIgnoreCase) &&
             locationValue != $"/profiles/{steamIdText}" &&
             !locationValue.StartsWith($"/profiles/{steamIdText}/", StringComparison.Ordinal)))
        {
            throw new InvalidOperationException("Steam 未接受该网页登录状态，请在令牌插件中重新登录交易确认。");
        }
        cancellationToken.ThrowIfCancellationRequested();
        // The returned session carries an empty refresh token; the cookie container holds the
        // login state.
        return new SteamClient.Models.SteamSession
        {
            SteamId = steamIdText,
            AccessToken = accessToken,
            RefreshToken = string.Empty,
            CookieContainer = cookies
        };
    }
}
