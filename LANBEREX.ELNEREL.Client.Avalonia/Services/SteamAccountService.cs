using System.Text.Json.Nodes;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.SteamClient.Services;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// Steam 账号服务，经 Steam Web API（<see cref="SteamWebSettings.WebApiUrl"/>）
/// </summary>
public sealed class SteamAccountService : ISteamAccountService
{
    static readonly HttpClient http = new() { Timeout = TimeSpan.FromSeconds(10) };

    public async Task<string> RefreshAccessToken(ulong steamId, string refreshToken)
    {
        using var response = await http.PostAsync(
            SteamWebSettings.WebApiUrl.Value.TrimEnd('/') + "/IAuthenticationService/GenerateAccessTokenForApp/v1",
            new FormUrlEncodedContent([new("refresh_token", refreshToken), new("steamid", steamId.ToString())]));
        response.EnsureSuccessStatusCode();
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())?["response"]?["access_token"]?.GetValue<string>()!;
    }
}
