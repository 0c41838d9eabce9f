// Stand-in for Steam's QR sign-in (part of Steam's servers, beside Steam.cs): a requesting device begins a QR auth
// session and shows its challenge URL (https://s.team/q/<version>/<client_id>) as a QR code; a mobile authenticator,
// signed in with a mobile access token, reads the session's details (the device, its platform, address and location,
// and the risk Steam sees: whether this account signed in from that address before, whether the location differs
// from the account's earlier QR sign-ins, many requests reviewed by the account from that address lately) and
// approves it with its signature (HMAC-SHA256 of the shared secret over version, client id and Steam ID) and the
// persistence chosen; the device then polls PollAuthSessionStatus for its tokens. This machine cannot place an
// address, so the requesting device names its location in the stand-in's own fields (country, state, city, geoloc).
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

public static partial class Steam
{
    /// <summary>
    /// A QR auth session: begun by the requesting device, answered by an account's authenticator.
    /// </summary>
    public sealed class QrSession
    {
        public ulong ClientId { get; } = (ulong)RandomNumberGenerator.GetInt32(1, int.MaxValue);

        public string RequestId { get; } = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));

        public int Version => 1;

        public string ChallengeUrl => $"https://s.team/q/{Version}/{ClientId}";

        public DateTimeOffset Created { get; } = Now;

        public required string DeviceName { get; init; }

        /// <summary>
        /// EAuthTokenPlatformType: 1 Steam client, 2 web browser, 3 mobile app.
        /// </summary>
        public int PlatformType { get; init; }

        public required string Ip { get; init; }

        public string? Country { get; init; }

        public string? State { get; init; }

        public string? City { get; init; }

        public string? Geoloc { get; init; }

        /// <summary>
        /// ESessionPersistence the device asks for: 0 ephemeral, 1 persistent.
        /// </summary>
        public int RequestedPersistence { get; init; }

        /// <summary>
        /// The accounts that read this session's details.
        /// </summary>
        public ConcurrentDictionary<ulong, bool> ReviewedBy { get; } = new();

        public SteamState.Account? ApprovedBy { get; set; }

        /// <summary>
        /// ESessionPersistence the authenticator chose when approving.
        /// </summary>
        public int? Persistence { get; set; }

        public bool Denied { get; set; }

        /// <summary>
        /// The device has its tokens: the session is over, its record kept for the account's history.
        /// </summary>
        public bool Polled { get; set; }

        public bool IsOpen => ApprovedBy is null && !Denied && Now - Created < TimeSpan.FromMinutes(10);
    }

    /// <summary>
    /// The QR auth sessions, by client id.
    /// </summary>
    public static ConcurrentDictionary<ulong, QrSession> QrSessions { get; } = new();

    /// <summary>
    /// IAuthenticationService's QR sign-in: begin (the requesting device), the session's details and the mobile
    /// confirmation (the authenticator's account, by its mobile access token).
    /// </summary>
    public static void MapQrLogin(WebApplication app)
    {
        app.MapPost("/IAuthenticationService/BeginAuthSessionViaQR/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            var session = new QrSession
            {
                DeviceName = args("device_friendly_name") ?? "",
                PlatformType = int.TryParse(args("platform_type"), out var platform) ? platform : 0,
                Ip = context.Connection.RemoteIpAddress?.ToString() ?? "",
                Country = args("country"),
                State = args("state"),
                City = args("city"),
                Geoloc = args("geoloc"),
                RequestedPersistence = args("persistence") == "0" ? 0 : 1,
            };
            QrSessions[session.ClientId] = session;
            return Ok(new
            {
                client_id = session.ClientId.ToString(),
                challenge_url = session.ChallengeUrl,
                request_id = session.RequestId,
                interval = 1,
                // 4: confirmed on the account's mobile device.
                allowed_confirmations = new[] { new { confirmation_type = 4 } },
                version = session.Version,
            });
        });
        app.MapPost("/IAuthenticationService/GetAuthSessionInfo/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (State.Validate(args("access_token"), "mobile") is not { } account)
                return Fail(context, 21, "Not logged on");
            if (!QrSessions.TryGetValue(ulong.TryParse(args("client_id"), out var id) ? id : 0, out var session) || !session.IsOpen)
                return Fail(context, 9, "No such login");
            session.ReviewedBy[account.SteamId] = true;
            var approved = QrSessions.Values.Where(s => s.ApprovedBy == account).ToArray();
            return Ok(new
            {
                ip = session.Ip,
                geoloc = session.Geoloc,
                city = session.City,
                state = session.State,
                country = session.Country,
                platform_type = session.PlatformType,
                device_friendly_name = session.DeviceName,
                version = session.Version,
                // 1: this address signed in to the account before; 2: it never did.
                login_history = approved.Any(s => s.Ip == session.Ip) ? 1 : 2,
                requestor_location_mismatch = approved.Length > 0 && approved.All(s => s.Country != session.Country),
                high_usage_login = QrSessions.Values.Count(s => s.Ip == session.Ip && s.ReviewedBy.ContainsKey(account.SteamId) && Now - s.Created < TimeSpan.FromMinutes(10)) > 3,
                requested_persistence = session.RequestedPersistence,
            });
        });
        app.MapPost("/IAuthenticationService/UpdateAuthSessionWithMobileConfirmation/v1", async (HttpContext context) =>
        {
            var args = await ArgsAsync(context.Request);
            if (State.Validate(args("access_token"), "mobile") is not { } account || args("steamid") != account.SteamId.ToString())
                return Fail(context, 21, "Not logged on");
            if (!QrSessions.TryGetValue(ulong.TryParse(args("client_id"), out var id) ? id : 0, out var session) || !session.IsOpen || args("version") != session.Version.ToString())
                return Fail(context, 9, "No such login");
            var signed = new byte[18];
            BinaryPrimitives.WriteUInt16LittleEndian(signed, (ushort)session.Version);
            BinaryPrimitives.WriteUInt64LittleEndian(signed.AsSpan(2), session.ClientId);
            BinaryPrimitives.WriteUInt64LittleEndian(signed.AsSpan(10), account.SteamId);
            if (account.Authenticator is not { Active: true } guard || args("signature") != Convert.ToBase64String(HMACSHA256.HashData(guard.SharedSecret, signed)))
                return Fail(context, 15, "Invalid signature");
            if (args("confirm") != "true")
            {
                session.Denied = true;
                return Ok(new { });
            }
            session.Persistence = args("persistence") == "1" ? 1 : 0;
            session.ApprovedBy = account;
            Console.WriteLine($"[Steam QR sign-in of {session.DeviceName} ({session.Ip}) approved by {account.Name}, {(session.Persistence == 1 ? "persistent" : "ephemeral")}]");
            return Ok(new { });
        });
    }

    /// <summary>
    /// PollAuthSessionStatus for a QR session: nothing while it waits, then once its tokens and the persistence chosen.
    /// </summary>
    static IResult PollQrSession(HttpContext context, Func<string, string?> args, QrSession session)
    {
        if (args("request_id") != session.RequestId || session.Denied || session.Polled)
            return Fail(context, 9, "No such login");
        if (session.ApprovedBy is not { } account)
            return Ok(new { });
        session.Polled = true;
        var (access, refresh) = State.IssueTokens(account);
        return Ok(new { refresh_token = refresh, access_token = access, account_name = account.Name, persistence = session.Persistence });
    }
}
