// Stand-in for the WinAuth library (not served here), compiled into the app: the authenticator kinds the program
// stores, with only the members the program calls. It does the real work: Steam Guard's five-character codes from the
// shared secret and Steam's server time (asked of Steam's two-factor service, whose address the app sets), the
// saved Steam session as JSON, and enrolment of a new Steam authenticator (login, add, finalize with the SMS code and
// the first codes) through its SteamClient.
using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;

namespace WinAuth;

/// <summary>
/// A time-based authenticator; stored as JSON with its kind ("$type").
/// </summary>
[JsonDerivedType(typeof(SteamAuthenticator), "steam")]
public abstract class Authenticator
{
    /// <summary>
    /// The shared secret.
    /// </summary>
    public byte[]? SecretKey { get; set; }

    /// <summary>
    /// Server time minus local time, in milliseconds, as of the last sync.
    /// </summary>
    public long ServerTimeDiff { get; set; }

    /// <summary>
    /// Whether this instance has asked the server for its time yet.
    /// </summary>
    [JsonIgnore]
    public bool IsSynced { get; protected set; }

    /// <summary>
    /// The server's time now, in Unix milliseconds.
    /// </summary>
    [JsonIgnore]
    public long ServerTime => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + ServerTimeDiff;

    /// <summary>
    /// The code for the current period of the server's time; the first call syncs with the server.
    /// </summary>
    [JsonIgnore]
    public string CurrentCode
    {
        get
        {
            if (!IsSynced)
                Sync();
            return CalculateCode(ServerTime / 30000);
        }
    }

    /// <summary>
    /// Asks the server for its time and keeps the difference; on failure keeps the last one.
    /// </summary>
    public abstract void Sync();

    protected abstract string CalculateCode(long interval);
}

/// <summary>
/// A Steam Guard mobile authenticator.
/// </summary>
public class SteamAuthenticator : Authenticator
{
    const string CodeCharacters = "23456789BCDFGHJKMNPQRTVWXY";

    /// <summary>
    /// Address of Steam's web API (the app's setting).
    /// </summary>
    public static string ApiUrl { get; set; } = "https://api.steampowered.com";

    /// <summary>
    /// Address of Steam's community site (mobile confirmations; the app's setting).
    /// </summary>
    public static string CommunityUrl { get; set; } = "https://steamcommunity.com";

    internal static readonly HttpClient Http = new() { Timeout = TimeSpan.FromSeconds(10) };

    public string? Serial { get; set; }

    public string? DeviceId { get; set; }

    /// <summary>
    /// Steam's enrolment data as JSON (shared_secret, identity_secret, revocation_code, account_name, steamid, ...).
    /// </summary>
    public string? SteamData { get; set; }

    /// <summary>
    /// The saved Steam session as JSON (<see cref="SteamClient.SteamSession"/>).
    /// </summary>
    public string? SessionData { get; set; }

    /// <summary>
    /// The account's 64-bit Steam ID, from <see cref="SteamData"/>.
    /// </summary>
    [JsonIgnore]
    public long? SteamId64 => long.TryParse(Data("steamid"), out var id) ? id : null;

    /// <summary>
    /// The account's name, from <see cref="SteamData"/>.
    /// </summary>
    [JsonIgnore]
    public string? AccountName => Data("account_name");

    /// <summary>
    /// The client of Steam's servers for this authenticator's account.
    /// </summary>
    [JsonIgnore]
    public SteamClient Client => field ??= new(this);

    /// <summary>
    /// The client, with the saved session when it has none.
    /// </summary>
    public SteamClient GetClient()
    {
        if (Client.Session is null && !string.IsNullOrWhiteSpace(SessionData))
        {
            try
            {
                Client.Session = new(SessionData);
            }
            catch (JsonException)
            {
            }
        }
        return Client;
    }

    /// <summary>
    /// A field of <see cref="SteamData"/>.
    /// </summary>
    internal string? Data(string name)
    {
        try
        {
            return SteamData is null ? null : JsonNode.Parse(SteamData)?[name]?.ToString();
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// Where an enrolment stands, kept between the calls of <see cref="EnrollAsync"/>.
    /// </summary>
    public class EnrollState
    {
        public string? Username { get; set; }

        public string? Password { get; set; }

        /// <summary>
        /// The code Steam sent by SMS when the authenticator was added.
        /// </summary>
        public string? ActivationCode { get; set; }

        /// <summary>
        /// The code that removes the authenticator, given when it was added.
        /// </summary>
        public string? RevocationCode { get; set; }

        /// <summary>
        /// The account has no phone number to send the SMS to.
        /// </summary>
        public bool RequiresPhone { get; set; }

        /// <summary>
        /// Added: waiting for the SMS code.
        /// </summary>
        public bool RequiresActivation { get; set; }

        public bool Success { get; set; }

        public string? Error { get; set; }
    }

    /// <summary>
    /// The next step of enrolment: signs in if needed, then adds the authenticator (Steam gives its secrets and
    /// revocation code and sends an SMS), or, once added, finalizes it with the SMS code and its first codes.
    /// </summary>
    public async Task<bool> EnrollAsync(EnrollState state)
    {
        state.Error = null;
        var client = Client;
        if (!client.IsLoggedIn && !await client.LoginAsync(state.Username, state.Password))
        {
            state.Error = client.Error;
            return false;
        }
        var steamId = client.Session!.SteamID.ToString();
        if (!state.RequiresActivation)
        {
            DeviceId ??= "android:" + Guid.NewGuid();
            if (await client.CallAsync(HttpMethod.Post, "ITwoFactorService/AddAuthenticator/v1",
                [new("steamid", steamId), new("authenticator_type", "1"), new("device_identifier", DeviceId), new("sms_phone_id", "1")]) is not { } added)
            {
                state.Error = client.Error;
                return false;
            }
            var status = added["status"]?.GetValue<int>();
            state.RequiresPhone = status == 2;
            if (status != 1)
            {
                state.Error = status switch { 2 => "The account has no phone number", 29 => "The account already has an authenticator", _ => "Status " + status };
                return false;
            }
            added["steamid"] = steamId;
            SecretKey = Convert.FromBase64String(added["shared_secret"]!.ToString());
            Serial = added["serial_number"]?.ToString();
            SteamData = added.ToJsonString();
            state.RevocationCode = added["revocation_code"]?.ToString();
            state.RequiresActivation = true;
            return true;
        }
        await Task.Run(Sync);
        for (long time = ServerTime / 1000, tries = 0; tries < 10; time += 30, tries++)
        {
            if (await client.CallAsync(HttpMethod.Post, "ITwoFactorService/FinalizeAddAuthenticator/v1",
                [new("steamid", steamId), new("authenticator_code", CalculateCode(time / 30)), new("authenticator_time", time.ToString()),
                 new("activation_code", state.ActivationCode), new("validate_sms_code", "1")]) is not { } finalized)
            {
                state.Error = client.Error;
                return false;
            }
            if (finalized["success"]?.GetValue<bool>() != true)
            {
                state.Error = finalized["status"]?.GetValue<int>() == 89 ? "The SMS code is wrong" : "The authenticator's code was refused";
                return false;
            }
            if (finalized["want_more"]?.GetValue<bool>() != true)
            {
                state.RequiresActivation = false;
                return state.Success = true;
            }
        }
        state.Error = "The authenticator's codes were refused";
        return false;
    }

    public override void Sync()
    {
        IsSynced = true;
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, ApiUrl.TrimEnd('/') + "/ITwoFactorService/QueryTime/v0001")
            {
                Content = new FormUrlEncodedContent([new("steamid", "0")]),
            };
            using var response = Http.Send(request);
            response.EnsureSuccessStatusCode();
            var json = JsonNode.Parse(response.Content.ReadAsStream())!;
            var serverTime = long.Parse(json["response"]!["server_time"]!.ToString());
            ServerTimeDiff = serverTime * 1000 - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        }
        catch (Exception e) when (e is HttpRequestException or TaskCanceledException or JsonException or FormatException or NullReferenceException)
        {
        }
    }

    protected override string CalculateCode(long interval)
    {
        Span<byte> time = stackalloc byte[8];
        BinaryPrimitives.WriteInt64BigEndian(time, interval);
        var hash = HMACSHA1.HashData(SecretKey ?? [], time);
        var offset = hash[^1] & 0xf;
        var value = BinaryPrimitives.ReadInt32BigEndian(hash.AsSpan(offset)) & 0x7fffffff;
        var code = new char[5];
        for (int i = 0; i < code.Length; i++, value /= CodeCharacters.Length)
            code[i] = CodeCharacters[value % CodeCharacters.Length];
        return new string(code);
    }
}
