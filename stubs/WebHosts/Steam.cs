// Stand-in for Steam's web servers (web API, auth, store, community): the routes the program calls, grouped by
// service, answered from the state kept in SteamState (accounts, logins, tokens, sent SMS and e-mails). The two-factor
// service tells the stand-in's time, which runs ClockOffset ahead of this machine's clock (setting
// "Steam:ClockOffset", in seconds), as a real server's clock may. Service calls take form or query fields and answer
// JSON ({"response": ...}); a refusal carries Steam's X-eresult and X-error_message headers.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

/// <summary>
/// Steam's servers.
/// </summary>
public static partial class Steam
{
    /// <summary>
    /// How far Steam's clock runs ahead of this machine's.
    /// </summary>
    public static TimeSpan ClockOffset { get; set; }

    /// <summary>
    /// Steam's time now.
    /// </summary>
    public static DateTimeOffset Now => DateTimeOffset.UtcNow + ClockOffset;

    /// <summary>
    /// What the servers know (accounts, logins, sent messages).
    /// </summary>
    public static SteamState State { get; } = SteamState.Seeded();

    public static void Map(WebApplication app)
    {
        ClockOffset = TimeSpan.FromSeconds(app.Configuration.GetValue("Steam:ClockOffset", 0d));
        MapTwoFactorService(app);
        MapAuthenticationService(app);
        MapPhoneService(app);
        MapCommunity(app);
        MapLoginImport(app);
        app.MapGet("/stand-in/messages", () => State.Messages.ToArray());
    }

    /// <summary>
    /// The call's fields, from the query and the form.
    /// </summary>
    static async Task<Func<string, string?>> ArgsAsync(HttpRequest request)
    {
        var form = request.HasFormContentType ? await request.ReadFormAsync() : FormCollection.Empty;
        return name => form.TryGetValue(name, out var value) || request.Query.TryGetValue(name, out value) ? value.ToString() : null;
    }

    static IResult Ok(object response) => Results.Json(new { response });

    static IResult Fail(HttpContext context, int eresult, string message)
    {
        context.Response.Headers["X-eresult"] = eresult.ToString();
        context.Response.Headers["X-error_message"] = message;
        return Ok(new { });
    }

    /// <summary>
    /// What the two-factor service tells of a new authenticator: its secrets, serial, revocation code and account.
    /// </summary>
    static JsonObject GuardSecrets(SteamState.Account account, SteamState.Guard guard) => new()
    {
        ["shared_secret"] = Convert.ToBase64String(guard.SharedSecret),
        ["identity_secret"] = Convert.ToBase64String(guard.IdentitySecret),
        ["secret_1"] = Convert.ToBase64String(RandomNumberGenerator.GetBytes(20)),
        ["serial_number"] = guard.Serial,
        ["revocation_code"] = guard.RevocationCode,
        ["uri"] = $"otpauth://totp/Steam:{account.Name}?secret={Convert.ToHexString(guard.SharedSecret)}&issuer=Steam",
        ["server_time"] = Now.ToUnixTimeSeconds().ToString(),
        ["account_name"] = account.Name,
        ["token_gid"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)).ToLowerInvariant(),
    };

    /// <summary>
    /// The account whose access token the call carries.
    /// </summary>
    static SteamState.Account? Caller(Func<string, string?> args) => State.Validate(args("access_token"), "web");

    /// <summary>
    /// ITwoFactorService: server time; adding (secrets, revocation code, SMS to the phone), finalizing (the SMS code and
    /// the first codes) and removing (with the revocation code) an account's authenticator.
    /// </summary>
    static void MapTwoFactorService(WebApplication app)
    {
        app.MapPost("/ITwoFactorService/QueryTime/v0001", () => Results.Json(new
        {
            response = new { server_time = Now.ToUnixTimeSeconds().ToString() },
        }));
        app.MapPost("/ITwoFactorService/AddAuthenticator/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (Caller(args) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (account.Authenticator is { Active: true })
                return Ok(new { status = 29 });
            if (account.Phone is null)
                return Ok(new { status = 2 });
            var guard = account.Authenticator = new(args("device_identifier") ?? "") { SmsCode = SteamState.Digits(5) };
            State.Send("SMS", account.Phone, $"Your Steam authenticator activation code is {guard.SmsCode}");
            var secrets = GuardSecrets(account, guard);
            secrets["status"] = 1;
            secrets["phone_number_hint"] = account.Phone[^4..];
            return Ok(secrets);
        });
        app.MapPost("/ITwoFactorService/FinalizeAddAuthenticator/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (Caller(args) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (account.Authenticator is not { Active: false } guard)
                return Ok(new { status = 2, success = false });
            if (args("activation_code") != guard.SmsCode)
                return Ok(new { status = 89, success = false });
            // Each code must be the secret's for the time it names, near Steam's time and later than the last one.
            var time = long.TryParse(args("authenticator_time"), out var t) ? t : 0;
            if (Math.Abs(time - Now.ToUnixTimeSeconds()) > 120 || time / 30 <= guard.LastPeriod || SteamState.Code(guard.SharedSecret, time) != args("authenticator_code"))
                return Ok(new { status = 88, success = false, want_more = false, server_time = Now.ToUnixTimeSeconds().ToString() });
            guard.LastPeriod = time / 30;
            guard.Active = ++guard.CodesAccepted >= 2;
            if (guard.Active)
                guard.SmsCode = null;
            return Ok(new { status = 2, success = true, want_more = !guard.Active, server_time = Now.ToUnixTimeSeconds().ToString() });
        });
        app.MapPost("/ITwoFactorService/RemoveAuthenticator/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (Caller(args) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (account.Authenticator is not { } guard || !string.Equals(args("revocation_code"), guard.RevocationCode, StringComparison.OrdinalIgnoreCase))
                return Ok(new { success = false });
            account.Authenticator = null;
            return Ok(new { success = true });
        });
    }

    /// <summary>
    /// IAuthenticationService: a login with the account's name and its password (encrypted with the server's RSA key),
    /// then its authenticator's code where it has one; the tokens are then polled for; a refresh token of the account
    /// gets a new access token.
    /// </summary>
    static void MapAuthenticationService(WebApplication app)
    {
        app.MapGet("/IAuthenticationService/GetPasswordRSAPublicKey/v1", () =>
        {
            var key = State.PasswordKey.ExportParameters(false);
            return Ok(new
            {
                publickey_mod = Convert.ToHexString(key.Modulus!),
                publickey_exp = Convert.ToHexString(key.Exponent!),
                timestamp = State.PasswordKeyTimestamp.ToString(),
            });
        });
        app.MapPost("/IAuthenticationService/BeginAuthSessionViaCredentials/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            string? password = null;
            try
            {
                password = Encoding.UTF8.GetString(State.PasswordKey.Decrypt(Convert.FromBase64String(args("encrypted_password") ?? ""), RSAEncryptionPadding.Pkcs1));
            }
            catch (Exception e) when (e is FormatException or CryptographicException)
            {
            }
            if (State.Find(args("account_name")) is not { } account || password != account.Password || args("encryption_timestamp") != State.PasswordKeyTimestamp.ToString())
                return Fail(context, 5, "Invalid password");
            var session = new SteamState.AuthSession(account, account.Authenticator is { Active: true });
            State.AuthSessions[session.ClientId] = session;
            return Ok(new
            {
                client_id = session.ClientId.ToString(),
                request_id = session.RequestId,
                interval = 0.1,
                // 3: the mobile authenticator's code; 1: nothing more.
                allowed_confirmations = new[] { new { confirmation_type = session.NeedsCode ? 3 : 1 } },
                steamid = account.SteamId.ToString(),
            });
        });
        app.MapPost("/IAuthenticationService/UpdateAuthSessionWithSteamGuardCode/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (!State.AuthSessions.TryGetValue(ulong.TryParse(args("client_id"), out var id) ? id : 0, out var session) || args("steamid") != session.Account.SteamId.ToString())
                return Fail(context, 9, "No such login");
            if (session.Account.Authenticator is not { Active: true } guard || !SteamState.IsCodeNow(guard.SharedSecret, args("code")))
                return Fail(context, 88, "Invalid Steam Guard code");
            session.NeedsCode = false;
            return Ok(new { });
        });
        app.MapPost("/IAuthenticationService/PollAuthSessionStatus/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (QrSessions.TryGetValue(ulong.TryParse(args("client_id"), out var qrId) ? qrId : 0, out var qr))
                return PollQrSession(context, args, qr);
            if (!State.AuthSessions.TryGetValue(ulong.TryParse(args("client_id"), out var id) ? id : 0, out var session) || args("request_id") != session.RequestId)
                return Fail(context, 9, "No such login");
            if (session.NeedsCode)
                return Ok(new { });
            State.AuthSessions.TryRemove(id, out _);
            var (access, refresh) = State.IssueTokens(session.Account);
            return Ok(new { refresh_token = refresh, access_token = access, account_name = session.Account.Name });
        });
        app.MapPost("/IAuthenticationService/GenerateAccessTokenForApp/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (State.Validate(args("refresh_token"), "derive") is not { } account || args("steamid") != account.SteamId.ToString())
                return Fail(context, 15, "Access denied");
            return Ok(new { access_token = State.IssueTokens(account).Access });
        });
    }

    /// <summary>
    /// IPhoneService: adding a phone number to the account: the number, the link in the e-mail sent to the account's
    /// address (GET /phone/ConfirmEmailForAdd), then the code sent by SMS to the number.
    /// </summary>
    static void MapPhoneService(WebApplication app)
    {
        app.MapPost("/IPhoneService/SetAccountPhoneNumber/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (Caller(args) is not { } account)
                return Fail(context, 21, "Not logged on");
            var number = args("phone_number") ?? "";
            if (number.Length is < 9 or > 16 || number[0] != '+' || !number[1..].All(char.IsAsciiDigit))
                return Fail(context, 8, "Invalid phone number");
            var binding = account.PendingPhone = new(number);
            State.Send("e-mail", account.Email, $"Confirm adding the phone number {number} to your Steam account: "
                + $"{context.Request.Scheme}://{context.Request.Host}/phone/ConfirmEmailForAdd?stoken={binding.EmailToken}");
            return Ok(new { confirmation_email_address = account.Email[..1] + "***" + account.Email[account.Email.IndexOf('@')..], phone_number_formatted = number });
        });
        app.MapPost("/IPhoneService/IsAccountWaitingForEmailConfirmation/v1", async (HttpContext context) =>
            Caller(await ArgsAsync(context.Request)) is { } account
                ? Ok(new { is_waiting = account.PendingPhone is { EmailConfirmed: false }, seconds_to_wait = 0 })
                : Fail(context, 21, "Not logged on"));
        app.MapPost("/IPhoneService/SendPhoneVerificationCode/v1", async (HttpContext context) =>
        {
            if (Caller(await ArgsAsync(context.Request)) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (account.PendingPhone is not { EmailConfirmed: true } binding)
                return Fail(context, 2, "The e-mail is not confirmed");
            binding.SmsCode = SteamState.Digits(5);
            State.Send("SMS", binding.Number, $"Your Steam phone verification code is {binding.SmsCode}");
            return Ok(new { });
        });
        app.MapPost("/IPhoneService/VerifyAccountPhoneWithCode/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (Caller(args) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (account.PendingPhone is not { SmsCode: not null } binding || args("code") != binding.SmsCode)
                return Fail(context, 89, "Invalid SMS code");
            account.Phone = binding.Number;
            account.PendingPhone = null;
            return Ok(new { });
        });
        app.MapGet("/phone/ConfirmEmailForAdd", (string? stoken) =>
        {
            if (State.Accounts.FirstOrDefault(a => a.PendingPhone?.EmailToken == stoken) is not { } account)
                return Results.NotFound();
            account.PendingPhone!.EmailConfirmed = true;
            return Results.Content("<!DOCTYPE html><meta charset=\"utf-8\"><p>E-mail confirmed: return to the program.</p>", "text/html; charset=utf-8");
        });
    }

    /// <summary>
    /// The community's mobile confirmations for a mobile session (cookie steamLoginSecure = steamid||access token),
    /// signed with the authenticator's identity secret: the list (tag "conf") and an answer (op and tag "allow" or
    /// "cancel"), which is recorded on the confirmation.
    /// </summary>
    static void MapCommunity(WebApplication app)
    {
        app.MapGet("/mobileconf/getlist", (HttpRequest request) => Confirmations(request, "conf") switch
        {
            ({ } account, null) => Results.Json(new
            {
                success = true,
                conf = account.Confirmations.Where(c => c.Answer is null).Select(c => new
                {
                    type = c.Type,
                    type_name = c.TypeName,
                    id = c.Id.ToString(),
                    nonce = c.Nonce.ToString(),
                    creation_time = c.Created.ToUnixTimeSeconds(),
                    headline = c.Headline,
                    summary = c.Summary,
                }),
            }),
            (_, var error) => error!,
        });
        app.MapGet("/mobileconf/ajaxop", (HttpRequest request, string? op, string? cid, string? ck) =>
        {
            var (account, error) = Confirmations(request, op ?? "");
            if (error is not null)
                return error;
            var confirmation = account!.Confirmations.FirstOrDefault(c => c.Answer is null && c.Id.ToString() == cid && c.Nonce.ToString() == ck);
            if (op is not ("allow" or "cancel") || confirmation is null)
                return Results.Json(new { success = false, message = "No such confirmation" });
            confirmation.Answer = op;
            Console.WriteLine($"[Steam confirmation \"{confirmation.Headline}\" of {account.Name}: {op}]");
            return Results.Json(new { success = true });
        });
    }

    /// <summary>
    /// Checks a confirmations request: the session, the account (a), the time (t) and the signature (k) for the tag.
    /// </summary>
    static (SteamState.Account? Account, IResult? Error) Confirmations(HttpRequest request, string tag)
    {
        var cookie = Uri.UnescapeDataString(request.Cookies["steamLoginSecure"] ?? "").Split("||");
        var account = cookie.Length == 2 ? State.Validate(cookie[1], "mobile") : null;
        if (account is null || cookie[0] != account.SteamId.ToString() || request.Query["a"] != cookie[0])
            return (null, Results.Json(new { success = false, needauth = true }));
        if (account.Authenticator is not { Active: true } guard || !long.TryParse(request.Query["t"], out var time) || Math.Abs(time - Now.ToUnixTimeSeconds()) > 300
            || request.Query["tag"] != tag || request.Query["k"] != SteamState.Signature(guard.IdentitySecret, time, tag))
            return (null, Results.Json(new { success = false, message = "Invalid authenticator" }));
        return (account, null);
    }
}
