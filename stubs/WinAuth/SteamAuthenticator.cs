// Stand-in for the WinAuth library (not served here), compiled into the app: the authenticator kinds the program
// stores, with only the members the program calls. It does the real work: Steam Guard's five-character codes from the
// shared secret and Steam's server time (asked of Steam's two-factor service, whose address the app sets), and the
// saved Steam session as JSON.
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

    static readonly HttpClient http = new() { Timeout = TimeSpan.FromSeconds(10) };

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

    public override void Sync()
    {
        IsSynced = true;
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Post, ApiUrl.TrimEnd('/') + "/ITwoFactorService/QueryTime/v0001")
            {
                Content = new FormUrlEncodedContent([new("steamid", "0")]),
            };
            using var response = http.Send(request);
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
