// Stand-in for the WinAuth library (not served here): a Steam authenticator's client of Steam's servers, for the
// calls the program makes: the login (name, password encrypted with Steam's RSA key, then the authenticator's code;
// the tokens are polled for), adding a phone number, the calls of enrolment and removal, and the mobile trade
// confirmations (signed with the identity secret). Its session (JSON) is what SteamAuthenticator.SessionData keeps.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace WinAuth;

public class SteamClient(SteamAuthenticator authenticator)
{
    /// <summary>
    /// The signed-in session, if any.
    /// </summary>
    public SteamSession? Session { get; set; }

    /// <summary>
    /// Why the last call failed.
    /// </summary>
    public string? Error { get; private set; }

    /// <summary>
    /// Signed in with an access token that has not expired.
    /// </summary>
    public bool IsLoggedIn
    {
        get
        {
            try
            {
                var payload = Session?.AccessToken?.Split('.') is [_, var body, _] ? body.Replace('-', '+').Replace('_', '/') : null;
                return payload is not null && JsonNode.Parse(Convert.FromBase64String(payload.PadRight((payload.Length + 3) / 4 * 4, '=')))?["exp"]?.GetValue<long>()
                    > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            }
            catch (Exception e) when (e is FormatException or JsonException or InvalidOperationException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Signs in with the account's name and password, then the authenticator's code if Steam asks for it.
    /// </summary>
    public async Task<bool> LoginAsync(string? username, string? password)
    {
        Session = null;
        if (await CallAsync(HttpMethod.Get, "IAuthenticationService/GetPasswordRSAPublicKey/v1", [new("account_name", username)]) is not { } key)
            return false;
        using var rsa = RSA.Create();
        rsa.ImportParameters(new() { Modulus = Convert.FromHexString(key["publickey_mod"]!.ToString()), Exponent = Convert.FromHexString(key["publickey_exp"]!.ToString()) });
        var encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(password ?? ""), RSAEncryptionPadding.Pkcs1));
        if (await CallAsync(HttpMethod.Post, "IAuthenticationService/BeginAuthSessionViaCredentials/v1",
            [new("account_name", username), new("encrypted_password", encrypted), new("encryption_timestamp", key["timestamp"]?.ToString()),
             new("persistence", "1"), new("website_id", "Mobile"), new("device_friendly_name", Environment.MachineName)]) is not { } begin)
            return false;
        var clientId = begin["client_id"]?.ToString();
        var steamId = begin["steamid"]?.ToString();
        // 3: Steam asks for the mobile authenticator's code.
        if (begin["allowed_confirmations"]?.AsArray().Any(c => c?["confirmation_type"]?.GetValue<int>() == 3) == true)
        {
            var code = await Task.Run(() => authenticator.CurrentCode);
            if (await CallAsync(HttpMethod.Post, "IAuthenticationService/UpdateAuthSessionWithSteamGuardCode/v1",
                [new("client_id", clientId), new("steamid", steamId), new("code", code), new("code_type", "3")]) is null)
                return false;
        }
        for (var i = 0; i < 20; i++)
        {
            if (await CallAsync(HttpMethod.Post, "IAuthenticationService/PollAuthSessionStatus/v1", [new("client_id", clientId), new("request_id", begin["request_id"]?.ToString())]) is not { } poll)
                return false;
            if (poll["access_token"] is { } access)
            {
                Session = new()
                {
                    SteamID = ulong.Parse(steamId!),
                    AccessToken = access.ToString(),
                    RefreshToken = poll["refresh_token"]?.ToString(),
                    SessionID = Convert.ToHexString(RandomNumberGenerator.GetBytes(12)).ToLowerInvariant(),
                };
                return true;
            }
            await Task.Delay(TimeSpan.FromSeconds(begin["interval"]?.GetValue<double>() ?? 1));
        }
        Error = "The login was not confirmed";
        return false;
    }

    /// <summary>
    /// Starts adding a phone number to the account; returns the (masked) address the confirmation e-mail went to.
    /// </summary>
    public async Task<string?> SetPhoneNumberAsync(string? phoneNumber)
        => (await CallAsync(HttpMethod.Post, "IPhoneService/SetAccountPhoneNumber/v1", [new("phone_number", phoneNumber), new("phone_country_code", "")]))?["confirmation_email_address"]?.ToString();

    /// <summary>
    /// Whether the e-mail's link is still to be followed; null if the call failed.
    /// </summary>
    public async Task<bool?> IsWaitingForEmailConfirmationAsync()
        => (await CallAsync(HttpMethod.Post, "IPhoneService/IsAccountWaitingForEmailConfirmation/v1", []))?["is_waiting"]?.GetValue<bool>();

    /// <summary>
    /// Has Steam send the code to the number being added.
    /// </summary>
    public async Task<bool> SendPhoneVerificationCodeAsync()
        => await CallAsync(HttpMethod.Post, "IPhoneService/SendPhoneVerificationCode/v1", [new("language", "0")]) is not null;

    /// <summary>
    /// Adds the number with the code it received.
    /// </summary>
    public async Task<bool> VerifyPhoneAsync(string? code)
        => await CallAsync(HttpMethod.Post, "IPhoneService/VerifyAccountPhoneWithCode/v1", [new("code", code)]) is not null;

    /// <summary>
    /// Removes the account's authenticator with its revocation code.
    /// </summary>
    public async Task<bool> RemoveAuthenticatorAsync(string? revocationCode)
    {
        if (await CallAsync(HttpMethod.Post, "ITwoFactorService/RemoveAuthenticator/v1",
            [new("steamid", Session?.SteamID.ToString()), new("revocation_code", revocationCode), new("steamguard_scheme", "1")]) is not { } response)
            return false;
        if (response["success"]?.GetValue<bool>() == true)
            return true;
        Error = "The revocation code is wrong";
        return false;
    }

    /// <summary>
    /// A trade or market listing waiting for the authenticator's answer.
    /// </summary>
    public sealed class Confirmation
    {
        public ulong Id { get; init; }

        public ulong Key { get; init; }

        public string? TypeName { get; init; }

        public string? Headline { get; init; }

        public string? Summary { get; init; }

        public DateTimeOffset Time { get; init; }
    }

    /// <summary>
    /// The account's confirmations; null if Steam refused.
    /// </summary>
    public async Task<IReadOnlyList<Confirmation>?> GetConfirmationsAsync()
        => (await CommunityAsync("mobileconf/getlist", "conf", []))?["conf"]?.AsArray().Select(c => new Confirmation
        {
            Id = ulong.Parse(c!["id"]!.ToString()),
            Key = ulong.Parse(c["nonce"]!.ToString()),
            TypeName = c["type_name"]?.ToString(),
            Headline = c["headline"]?.ToString(),
            Summary = string.Join(Environment.NewLine, c["summary"]?.AsArray().Select(s => s?.ToString()) ?? []),
            Time = DateTimeOffset.FromUnixTimeSeconds(c["creation_time"]?.GetValue<long>() ?? 0),
        }).ToList();

    /// <summary>
    /// Accepts or denies a confirmation.
    /// </summary>
    public async Task<bool> ConfirmAsync(Confirmation confirmation, bool accept)
    {
        var op = accept ? "allow" : "cancel";
        return await CommunityAsync("mobileconf/ajaxop", op, [new("op", op), new("cid", confirmation.Id.ToString()), new("ck", confirmation.Key.ToString())]) is not null;
    }

    /// <summary>
    /// Calls a service of Steam's web API (with the session's access token); returns its response, or null with
    /// <see cref="Error"/> set when Steam refuses or cannot be reached.
    /// </summary>
    internal async Task<JsonObject?> CallAsync(HttpMethod method, string path, KeyValuePair<string, string?>[] args)
    {
        Error = null;
        var url = SteamAuthenticator.ApiUrl.TrimEnd('/') + "/" + path + (Session?.AccessToken is { } token ? "?access_token=" + Uri.EscapeDataString(token) : "");
        var fields = new FormUrlEncodedContent(args.Select(a => new KeyValuePair<string, string>(a.Key, a.Value ?? "")));
        if (method == HttpMethod.Get)
            url += (url.Contains('?') ? "&" : "?") + await fields.ReadAsStringAsync();
        try
        {
            using var request = new HttpRequestMessage(method, url) { Content = method == HttpMethod.Get ? null : fields };
            using var response = await SteamAuthenticator.Http.SendAsync(request);
            response.EnsureSuccessStatusCode();
            if (response.Headers.TryGetValues("X-eresult", out var eresult) && eresult.First() != "1")
            {
                Error = response.Headers.TryGetValues("X-error_message", out var message) ? message.First() : "EResult " + eresult.First();
                return null;
            }
            return JsonNode.Parse(await response.Content.ReadAsStreamAsync())?["response"] as JsonObject ?? [];
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            Error = e.Message;
            return null;
        }
    }

    /// <summary>
    /// A mobile confirmations request of the community site, signed for the tag with the identity secret.
    /// </summary>
    async Task<JsonObject?> CommunityAsync(string path, string tag, KeyValuePair<string, string?>[] args)
    {
        Error = null;
        var time = await Task.Run(() =>
        {
            if (!authenticator.IsSynced)
                authenticator.Sync();
            return authenticator.ServerTime / 1000;
        });
        var identitySecret = Convert.FromBase64String(authenticator.Data("identity_secret") ?? "");
        var query = new FormUrlEncodedContent(args.Select(a => new KeyValuePair<string, string>(a.Key, a.Value ?? "")).Concat(
        [
            new("p", authenticator.DeviceId ?? ""), new("a", Session?.SteamID.ToString() ?? ""), new("k", Signature(identitySecret, time, tag)),
            new("t", time.ToString()), new("m", "react"), new("tag", tag),
        ]));
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, $"{SteamAuthenticator.CommunityUrl.TrimEnd('/')}/{path}?{await query.ReadAsStringAsync()}");
            request.Headers.Add("Cookie", $"steamLoginSecure={Session?.SteamID}%7C%7C{Session?.AccessToken}; sessionid={Session?.SessionID}");
            using var response = await SteamAuthenticator.Http.SendAsync(request);
            response.EnsureSuccessStatusCode();
            var json = JsonNode.Parse(await response.Content.ReadAsStreamAsync()) as JsonObject;
            if (json?["success"]?.GetValue<bool>() == true)
                return json;
            Error = json?["message"]?.ToString() ?? (json?["needauth"] is not null ? "Not logged on" : "Refused");
            return null;
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException)
        {
            Error = e.Message;
            return null;
        }
    }

    /// <summary>
    /// HMAC-SHA1 of the identity secret over the time (8 bytes, big-endian) and the tag, in base64.
    /// </summary>
    static string Signature(byte[] identitySecret, long time, string tag)
    {
        var data = new byte[8 + tag.Length];
        System.Buffers.Binary.BinaryPrimitives.WriteInt64BigEndian(data, time);
        Encoding.ASCII.GetBytes(tag, data.AsSpan(8));
        return Convert.ToBase64String(HMACSHA1.HashData(identitySecret, data));
    }

    /// <summary>
    /// A signed-in Steam session: its account and tokens.
    /// </summary>
    public class SteamSession
    {
        static readonly JsonSerializerOptions options = new() { NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowReadingFromString };

        public ulong SteamID { get; set; }

        public string? AccessToken { get; set; }

        public string? RefreshToken { get; set; }

        public string? SessionID { get; set; }

        public SteamSession()
        {
        }

        /// <summary>
        /// Reads a session saved by <see cref="ToString"/> (or an exported one with these names).
        /// </summary>
        public SteamSession(string json)
        {
            var session = JsonSerializer.Deserialize<SteamSession>(json, options) ?? throw new JsonException("null session");
            SteamID = session.SteamID;
            AccessToken = session.AccessToken;
            RefreshToken = session.RefreshToken;
            SessionID = session.SessionID;
        }

        /// <summary>
        /// The session as JSON.
        /// </summary>
        public override string ToString() => JsonSerializer.Serialize(this, options);
    }
}
