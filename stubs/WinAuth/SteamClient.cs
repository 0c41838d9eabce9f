// Stand-in for the WinAuth library (not served here): the Steam session an authenticator keeps, saved as JSON in
// SteamAuthenticator.SessionData.
using System.Text.Json;

namespace WinAuth;

public class SteamClient
{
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
