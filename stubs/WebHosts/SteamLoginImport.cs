// Stand-in for Steam's servers (part of Steam.cs): what a login import asks of them. The two-factor service tells an
// account's authenticator status and moves an active authenticator to a new device: the move starts with an SMS code
// to the account's phone and continues with that code, which replaces the authenticator (new secrets and revocation
// code; the old one's codes stop working). The community's /my/ redirects a signed-in web session (cookie
// steamLoginSecure = steamid||access token) to its profile, and anyone else to the login page.
using System.Collections.Concurrent;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

public static partial class Steam
{
    /// <summary>
    /// The SMS code of each account's move in progress.
    /// </summary>
    static readonly ConcurrentDictionary<ulong, string> moveCodes = new();

    static void MapLoginImport(WebApplication app)
    {
        app.MapPost("/ITwoFactorService/QueryStatus/v1", async (HttpContext context) =>
        {
            if (Caller(await ArgsAsync(context.Request)) is not { } account)
                return Fail(context, 21, "Not logged on");
            var guard = account.Authenticator is { Active: true } active ? active : null;
            // state 1: an authenticator is active; scheme 2: its codes guard logins, 1: e-mail codes do.
            return Ok(new
            {
                state = guard is null ? 0 : 1,
                authenticator_type = guard is null ? 0 : 1,
                steamguard_scheme = guard is null ? 1 : 2,
                authenticator_allowed = true,
                email_validated = true,
                device_identifier = guard?.DeviceId,
                revocation_attempts_remaining = 5,
            });
        });
        app.MapPost("/ITwoFactorService/RemoveAuthenticatorViaChallengeStart/v1", async (HttpContext context) =>
        {
            if (Caller(await ArgsAsync(context.Request)) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (account.Authenticator is not { Active: true } || account.Phone is null)
                return Fail(context, 2, "No authenticator to move");
            var code = moveCodes[account.SteamId] = SteamState.Digits(5);
            State.Send("SMS", account.Phone, $"Your Steam code to move your authenticator is {code}");
            return Ok(new { success = true });
        });
        app.MapPost("/ITwoFactorService/RemoveAuthenticatorViaChallengeContinue/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (Caller(args) is not { } account)
                return Fail(context, 21, "Not logged on");
            if (!moveCodes.TryGetValue(account.SteamId, out var code) || args("sms_code") != code)
                return Fail(context, 89, "Invalid SMS code");
            moveCodes.TryRemove(account.SteamId, out _);
            var guard = account.Authenticator = new("") { Active = true };
            var replacement = GuardSecrets(account, guard);
            replacement["steamguard_scheme"] = 2;
            replacement["steamid"] = account.SteamId.ToString();
            return Ok(new { success = true, replacement_token = replacement });
        });
        app.MapGet("/my/", (HttpRequest request) =>
        {
            var cookie = Uri.UnescapeDataString(request.Cookies["steamLoginSecure"] ?? "").Split("||");
            var account = cookie.Length == 2 ? State.Validate(cookie[1], "web") : null;
            var site = $"{request.Scheme}://{request.Host}";
            return account is not null && cookie[0] == account.SteamId.ToString()
                ? Results.Redirect($"{site}/profiles/{account.SteamId}/")
                : Results.Redirect($"{site}/login/home/?goto=%2Fmy%2F");
        });
    }
}
