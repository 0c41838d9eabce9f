/*
 * Calls Steam's Web API over HTTP with form fields. It logs in with an RSA-encrypted password, an
 * optional Steam Guard code and status polling; it also refreshes access tokens, reads and
 * confirms auth sessions, and queries or removes the mobile authenticator. The two helpers treat a
 * rejected call differently: AuthenticationAsync returns null when X-eresult is not "1", while
 * CallAsync throws InvalidOperationException carrying Steam's message. The base URL is read from
 * SteamWebSettings.WebApiUrl on every call, so a settings change applies to the next request.
 */
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Google.Protobuf;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.SteamClient.Models;
using LANBEREX.SteamClient.Services;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// Steam 账号服务，经 Steam Web API（<see cref="SteamWebSettings.WebApiUrl"/>）
/// </summary>
public sealed class SteamAccountService : ISteamAccountService
{
    /// <summary>
    /// Shared by all calls; a request taking longer than 10 seconds throws TaskCanceledException.
    /// </summary>
    static readonly HttpClient http = new() { Timeout = TimeSpan.FromSeconds(10) };

    /// <summary>
    /// Steam 的 JSON 回答读作 protobuf 消息（字段名为消息的原名）
    /// </summary>
    static readonly JsonParser parser = new(JsonParser.Settings.Default.WithIgnoreUnknownFields(true));

    public async Task<string> RefreshAccessToken(ulong steamId, string refreshToken)
    {
        // The access token is requested with the refresh token and SteamID alone, with no
        // access_token query parameter.
        using var response = await http.PostAsync(
            SteamWebSettings.WebApiUrl.Value.TrimEnd('/') + "/IAuthenticationService/GenerateAccessTokenForApp/v1",
            new FormUrlEncodedContent([new("refresh_token", refreshToken), new("steamid", steamId.ToString())]));
        // A non-success status throws HttpRequestException.
        response.EnsureSuccessStatusCode();
        // X-eresult is not checked here; a body without response.access_token yields null despite
        // the non-nullable return type.
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())?["response"]?["access_token"]?.GetValue<string>()!;
    }

    /// <summary>
    /// A rejected call yields null; otherwise the response JSON text is parsed into the protobuf
    /// message, skipping unknown fields.
    /// </summary>
    public async Task<CAuthentication_GetAuthSessionInfo_Response?> GetAuthSessionInfo(string accessToken, ulong clientId)
        => await AuthenticationAsync("GetAuthSessionInfo", accessToken, [new("client_id", clientId.ToString())]) is { } response
            ? parser.Parse<CAuthentication_GetAuthSessionInfo_Response>(response.ToJsonString())
            : null;

    /// <summary>
    /// True when Steam accepted, because AuthenticationAsync returns an empty object rather than
    /// null for an accepted body without "response"; the signature is sent as base64 and
    /// persistence as its numeric enum value.
    /// </summary>
    public async Task<bool> UpdateAuthSessionWithMobileConfirmation(string accessToken, CAuthentication_UpdateAuthSessionWithMobileConfirmation_Request request)
        => await AuthenticationAsync("UpdateAuthSessionWithMobileConfirmation", accessToken,
        [
            new("version", request.Version.ToString()), new("client_id", request.ClientId.ToString()), new("steamid", request.Steamid.ToString()),
            new("signature", request.Signature.ToBase64()), new("confirm", request.Confirm ? "true" : "false"), new("persistence", ((int)request.Persistence).ToString()),
        ]) is not null;

    /// <summary>
    /// 以访问令牌调用 Steam 的认证服务，返回其回答；Steam 拒绝（X-eresult 不为 1）时返回 <see langword="null"/>
    /// </summary>
    static async Task<JsonNode?> AuthenticationAsync(string method, string accessToken, KeyValuePair<string, string>[] fields)
    {
        using var response = await http.PostAsync(
            $"{SteamWebSettings.WebApiUrl.Value.TrimEnd('/')}/IAuthenticationService/{method}/v1?access_token={Uri.EscapeDataString(accessToken)}",
            new FormUrlEncodedContent(fields));
        response.EnsureSuccessStatusCode();
        // Only the first X-eresult value is checked, and a missing header counts as acceptance.
        if (response.Headers.TryGetValues("X-eresult", out var eresult) && eresult.First() != "1")
            return null;
        // An accepted call with no "response" still gives a non-null node, so callers can tell
        // acceptance from rejection.
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())?["response"] ?? new JsonObject();
    }

    public async Task<SteamSession> Login(string accountName, string password, bool rememberLogin, bool persistentLogin, bool isMobile,
        Func<Task<string?>> getSteamGuardCode, CancellationToken cancellationToken)
    {
        // The RSA public key for the account arrives as hex strings for modulus and exponent.
        var key = Response(await CallAsync(HttpMethod.Get, "IAuthenticationService/GetPasswordRSAPublicKey/v1", [new("account_name", accountName)], cancellationToken));
        using var rsa = RSA.Create();
        // A missing or non-hex key field throws here, before any password is sent.
        rsa.ImportParameters(new() { Modulus = Convert.FromHexString(key["publickey_mod"]!.ToString()), Exponent = Convert.FromHexString(key["publickey_exp"]!.ToString()) });
        // The password is encrypted with PKCS#1 v1.5 padding and base64-encoded, and the key's
        // timestamp is sent back with it.
        var begin = Response(await CallAsync(HttpMethod.Post, "IAuthenticationService/BeginAuthSessionViaCredentials/v1",
        [
            new("account_name", accountName),
            new("encrypted_password", Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(password), RSAEncryptionPadding.Pkcs1))),
            new("encryption_timestamp", key["timestamp"]?.ToString()),
            new("remember_login", rememberLogin ? "1" : "0"),
            new("persistence", persistentLogin ? "1" : "0"),
            new("website_id", isMobile ? "Mobile" : "Community"),
            new("device_friendly_name", Environment.MachineName),
        ], cancellationToken));
        var clientId = begin["client_id"]?.ToString();
        var steamId = begin["steamid"]!.ToString();
        // 3：手机令牌的验证码，2：邮件中的验证码
        var codeType = begin["allowed_confirmations"]?.AsArray().Select(c => c?["confirmation_type"]?.GetValue<int>()).FirstOrDefault(t => t is 2 or 3);
        if (codeType is not null)
        {
            // A null code from the callback ends the login as a cancellation.
            var code = await getSteamGuardCode() ?? throw new OperationCanceledException();
            Response(await CallAsync(HttpMethod.Post, "IAuthenticationService/UpdateAuthSessionWithSteamGuardCode/v1",
                [new("client_id", clientId), new("steamid", steamId), new("code", code.Trim()), new("code_type", codeType.ToString())], cancellationToken));
        }
        // Has no attempt limit; it ends only by returning a session, by cancellation, or by an
        // exception from CallAsync.
        while (true)
        {
            var poll = Response(await CallAsync(HttpMethod.Post, "IAuthenticationService/PollAuthSessionStatus/v1",
                [new("client_id", clientId), new("request_id", begin["request_id"]?.ToString())], cancellationToken));
            if (poll["access_token"] is { } access)
                return new() { SteamId = steamId, AccessToken = access.ToString(), RefreshToken = poll["refresh_token"]?.ToString() };
            // Waits the interval Steam returned, in seconds, or 1 second when it is absent; for
            // example, an interval of 5 gives 5-second gaps between polls.
            await Task.Delay(TimeSpan.FromSeconds(begin["interval"]?.GetValue<double>() ?? 1), cancellationToken);
        }
    }

    /// <summary>
    /// Returns the whole JSON text, including the "response" wrapper, unlike the other calls.
    /// </summary>
    public async Task<string> GetAuthenticatorStatus(ulong steamId, string accessToken)
        => (await CallAsync(HttpMethod.Post, "ITwoFactorService/QueryStatus/v1", [new("steamid", steamId.ToString()), new("access_token", accessToken)], default)).ToJsonString();

    /// <summary>
    /// The response content is discarded; only a rejection, thrown by CallAsync, reaches the
    /// caller.
    /// </summary>
    public async Task RemoveAuthenticatorViaChallengeStart(string accessToken)
        => Response(await CallAsync(HttpMethod.Post, "ITwoFactorService/RemoveAuthenticatorViaChallengeStart/v1", [new("access_token", accessToken)], default));

    public async Task<string> RemoveAuthenticatorViaChallengeContinue(string accessToken, string smsCode)
    {
        var response = Response(await CallAsync(HttpMethod.Post, "ITwoFactorService/RemoveAuthenticatorViaChallengeContinue/v1",
            [new("access_token", accessToken), new("sms_code", smsCode), new("generate_new_token", "1")], default));
        // The replacement token is returned as raw JSON text, not deserialized.
        return response["replacement_token"]?.ToJsonString() ?? throw new InvalidOperationException("Steam gave no replacement authenticator");
    }

    /// <summary>
    /// A missing or non-object "response" becomes an empty object, so field lookups yield null
    /// instead of throwing.
    /// </summary>
    static JsonObject Response(JsonNode json) => json["response"] as JsonObject ?? [];

    /// <summary>
    /// 调用 Steam Web API 的服务（表单字段），返回其 JSON；Steam 拒绝时（X-eresult 不为 1）抛出带其原因的 <see cref="InvalidOperationException"/>
    /// </summary>
    static async Task<JsonNode> CallAsync(HttpMethod method, string path, KeyValuePair<string, string?>[] args, CancellationToken cancellationToken)
    {
        // Null values are sent as empty strings; for example, a missing client_id is sent as
        // "client_id=".
        var fields = new FormUrlEncodedContent(args.Select(a => new KeyValuePair<string, string>(a.Key, a.Value ?? "")));
        var url = SteamWebSettings.WebApiUrl.Value.TrimEnd('/') + "/" + path;
        // For GET the encoded fields go into the query string; for other methods they form the
        // body.
        using var request = method == HttpMethod.Get
            ? new HttpRequestMessage(method, url + "?" + await fields.ReadAsStringAsync(cancellationToken))
            : new HttpRequestMessage(method, url) { Content = fields };
        using var response = await http.SendAsync(request, cancellationToken);
        response.EnsureSuccessStatusCode();
        if (response.Headers.TryGetValues("X-eresult", out var eresult) && eresult.First() != "1")
            throw new InvalidOperationException(response.Headers.TryGetValues("X-error_message", out var message) ? message.First() : "EResult " + eresult.First());
        // A JSON null body becomes an empty object.
        return JsonNode.Parse(await response.Content.ReadAsStringAsync(cancellationToken)) ?? new JsonObject();
    }
}
