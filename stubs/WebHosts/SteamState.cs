// Stand-in for Steam's servers' own state (the routes are in Steam.cs): the accounts (name, password, e-mail, phone,
// Steam Guard mobile authenticator, trade confirmations), the logins in progress, the tokens it issued (JWT-shaped,
// signed with a key of this run) and the SMS and e-mails it "sent". It starts with its own accounts (Seeded); what it
// sends is written to its console and listed at GET /stand-in/messages.
using System.Buffers.Binary;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

/// <summary>
/// What Steam's servers know.
/// </summary>
public sealed class SteamState
{
    /// <summary>
    /// A Steam account.
    /// </summary>
    public sealed class Account(ulong steamId, string name, string password, string email, string? phone)
    {
        public ulong SteamId => steamId;

        public string Name => name;

        public string Password => password;

        public string Email => email;

        /// <summary>
        /// The verified phone number, if any.
        /// </summary>
        public string? Phone { get; set; } = phone;

        /// <summary>
        /// A phone number being added (e-mail confirmation, then SMS code).
        /// </summary>
        public PhoneBinding? PendingPhone { get; set; }

        public Guard? Authenticator { get; set; }

        public List<Confirmation> Confirmations { get; } = [];
    }

    public sealed class PhoneBinding(string number)
    {
        public string Number => number;

        /// <summary>
        /// The token of the link in the confirmation e-mail.
        /// </summary>
        public string EmailToken { get; } = Convert.ToHexString(RandomNumberGenerator.GetBytes(8));

        public bool EmailConfirmed { get; set; }

        public string? SmsCode { get; set; }
    }

    /// <summary>
    /// A Steam Guard mobile authenticator: added (waiting for its SMS code and first codes), then active.
    /// </summary>
    public sealed class Guard(string deviceId)
    {
        public string DeviceId => deviceId;

        public byte[] SharedSecret { get; init; } = RandomNumberGenerator.GetBytes(20);

        public byte[] IdentitySecret { get; init; } = RandomNumberGenerator.GetBytes(20);

        public string RevocationCode { get; init; } = "R" + RandomNumberGenerator.GetInt32(10000, 100000);

        public string Serial { get; } = RandomNumberGenerator.GetInt32(int.MaxValue).ToString();

        public bool Active { get; set; }

        /// <summary>
        /// The SMS code sent when it was added.
        /// </summary>
        public string? SmsCode { get; set; }

        /// <summary>
        /// Codes accepted while finalizing, and the last one's period.
        /// </summary>
        public int CodesAccepted { get; set; }

        public long LastPeriod { get; set; }
    }

    /// <summary>
    /// Something waiting for the mobile authenticator's answer; <see cref="Answer"/> is "allow" or "cancel" once answered.
    /// </summary>
    public sealed class Confirmation(int type, string typeName, string headline, params string[] summary)
    {
        public ulong Id { get; } = (ulong)RandomNumberGenerator.GetInt32(1, int.MaxValue);

        public ulong Nonce { get; } = (ulong)RandomNumberGenerator.GetInt32(1, int.MaxValue);

        public int Type => type;

        public string TypeName => typeName;

        public string Headline => headline;

        public string[] Summary => summary;

        public DateTimeOffset Created { get; } = Steam.Now;

        public string? Answer { get; set; }
    }

    /// <summary>
    /// A login begun with the password: ready once its Steam Guard code (if the account has an authenticator) is given.
    /// </summary>
    public sealed class AuthSession(Account account, bool needsCode)
    {
        public Account Account => account;

        public ulong ClientId { get; } = (ulong)RandomNumberGenerator.GetInt32(1, int.MaxValue);

        public string RequestId { get; } = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));

        public bool NeedsCode { get; set; } = needsCode;
    }

    /// <summary>
    /// An SMS or e-mail sent.
    /// </summary>
    public sealed record Message(DateTimeOffset Time, string Kind, string To, string Text);

    readonly byte[] tokenKey = RandomNumberGenerator.GetBytes(32);

    public ConcurrentBag<Account> Accounts { get; } = [];

    public ConcurrentQueue<Message> Messages { get; } = new();

    public ConcurrentDictionary<ulong, AuthSession> AuthSessions { get; } = new();

    /// <summary>
    /// The key logins encrypt the password with, and its timestamp.
    /// </summary>
    public RSA PasswordKey { get; } = RSA.Create(2048);

    public long PasswordKeyTimestamp { get; } = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    /// <summary>
    /// The state Steam starts with: alice has a phone, bob has none; each has confirmations waiting.
    /// </summary>
    public static SteamState Seeded()
    {
        var state = new SteamState();
        var alice = state.AddAccount("alice", "alice-pass", "alice@example.com", "+8613800000001");
        alice.Confirmations.Add(new(2, "Trade Offer", "Trade offer from Gabe", "You will give 1 item", "You will receive 3 items"));
        alice.Confirmations.Add(new(3, "Market Listing", "Sell AK-47 | Redline", "¥ 50.00"));
        var bob = state.AddAccount("bob", "bob-pass", "bob@example.com", null);
        bob.Confirmations.Add(new(2, "Trade Offer", "Trade offer from alice", "You will receive 1 item"));
        return state;
    }

    public Account AddAccount(string name, string password, string email, string? phone)
    {
        var account = new Account(76561197960265728UL + (ulong)RandomNumberGenerator.GetInt32(1, int.MaxValue), name, password, email, phone);
        Accounts.Add(account);
        return account;
    }

    public Account? Find(string? name) => Accounts.FirstOrDefault(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));

    public Account? Find(ulong steamId) => Accounts.FirstOrDefault(a => a.SteamId == steamId);

    /// <summary>
    /// Sends an SMS or e-mail: kept, and written to the console for whoever runs the stand-in.
    /// </summary>
    public void Send(string kind, string to, string text)
    {
        Messages.Enqueue(new(Steam.Now, kind, to, text));
        Console.WriteLine($"[Steam {kind} to {to}] {text}");
    }

    /// <summary>
    /// Issues a session's tokens: access (web and mobile, a day) and refresh (also "derive", 200 days).
    /// </summary>
    public (string Access, string Refresh) IssueTokens(Account account)
        => (Token(account, ["web", "mobile"], TimeSpan.FromDays(1)), Token(account, ["web", "mobile", "derive"], TimeSpan.FromDays(200)));

    string Token(Account account, string[] audience, TimeSpan lifetime)
    {
        var now = Steam.Now.ToUnixTimeSeconds();
        var payload = new JsonObject
        {
            ["iss"] = "steam",
            ["sub"] = account.SteamId.ToString(),
            ["aud"] = new JsonArray([.. audience.Select(a => JsonValue.Create(a))]),
            ["exp"] = now + (long)lifetime.TotalSeconds,
            ["nbf"] = now,
            ["iat"] = now,
            ["jti"] = Convert.ToHexString(RandomNumberGenerator.GetBytes(8)),
        };
        var body = Base64Url("""{"typ":"JWT","alg":"HS256"}"""u8.ToArray()) + "." + Base64Url(Encoding.UTF8.GetBytes(payload.ToJsonString()));
        return body + "." + Base64Url(HMACSHA256.HashData(tokenKey, Encoding.ASCII.GetBytes(body)));
    }

    /// <summary>
    /// The account of a token this server signed, unexpired and meant for this audience; otherwise null.
    /// </summary>
    public Account? Validate(string? token, string audience)
    {
        var parts = token?.Split('.');
        if (parts is not { Length: 3 } || parts[2] != Base64Url(HMACSHA256.HashData(tokenKey, Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]))))
            return null;
        var payload = JsonNode.Parse(Convert.FromBase64String(parts[1].Replace('-', '+').Replace('_', '/').PadRight((parts[1].Length + 3) / 4 * 4, '=')))!;
        return payload["exp"]!.GetValue<long>() > Steam.Now.ToUnixTimeSeconds() && payload["aud"]!.AsArray().Any(a => a!.GetValue<string>() == audience)
            ? Find(ulong.Parse(payload["sub"]!.GetValue<string>()))
            : null;
    }

    static string Base64Url(byte[] data) => Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    /// <summary>
    /// Steam Guard's code for a secret at a time (Unix seconds).
    /// </summary>
    public static string Code(byte[] secret, long time)
    {
        var interval = new byte[8];
        BinaryPrimitives.WriteInt64BigEndian(interval, time / 30);
        var hash = HMACSHA1.HashData(secret, interval);
        var value = BinaryPrimitives.ReadInt32BigEndian(hash.AsSpan(hash[^1] & 0xf)) & 0x7fffffff;
        var code = new StringBuilder();
        for (var i = 0; i < 5; i++, value /= 26)
            code.Append("23456789BCDFGHJKMNPQRTVWXY"[value % 26]);
        return code.ToString();
    }

    /// <summary>
    /// Whether the code is the secret's for Steam's time now, or the period just before or after.
    /// </summary>
    public static bool IsCodeNow(byte[] secret, string? code)
        => Enumerable.Range(-1, 3).Any(i => Code(secret, Steam.Now.ToUnixTimeSeconds() + i * 30) == code);

    /// <summary>
    /// A confirmation request's signature: HMAC-SHA1 of the identity secret over the time and the tag.
    /// </summary>
    public static string Signature(byte[] identitySecret, long time, string tag)
    {
        var data = new byte[8 + tag.Length];
        BinaryPrimitives.WriteInt64BigEndian(data, time);
        Encoding.ASCII.GetBytes(tag, data.AsSpan(8));
        return Convert.ToBase64String(HMACSHA1.HashData(identitySecret, data));
    }

    /// <summary>
    /// A new code of this many digits.
    /// </summary>
    public static string Digits(int count) => RandomNumberGenerator.GetInt32((int)Math.Pow(10, count - 1), (int)Math.Pow(10, count)).ToString();
}
