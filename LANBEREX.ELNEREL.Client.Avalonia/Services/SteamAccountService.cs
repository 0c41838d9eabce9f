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
    static readonly HttpClient http = new() { Timeout = TimeSpan.FromSeconds(10) };

    /// <summary>
    /// Steam 的 JSON 回答读作 protobuf 消息（字段名为消息的原名）
    /// </summary>
    static readonly JsonParser parser = new(JsonParser.Settings.Default.WithIgnoreUnknownFields(true));

    public async Task<string> RefreshAccessToken(ulong steamId, string refreshToken)
    {
        using var response = await http.PostAsync(
            SteamWebSettings.WebApiUrl.Value.TrimEnd('/') + "/IAuthenticationService/GenerateAccessTokenForApp/v1",
            new FormUrlEncodedContent([new("refresh_token", refreshToken), new("steamid", steamId.ToString())]));
        response.EnsureSuccessStatusCode();
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())?["response"]?["access_token"]?.GetValue<string>()!;
    }

    public async Task<CAuthentication_GetAuthSessionInfo_Response?> GetAuthSessionInfo(string accessToken, ulong clientId)
        => await AuthenticationAsync("GetAuthSessionInfo", accessToken, [new("client_id", clientId.ToString())]) is { } response
            ? parser.Parse<CAuthentication_GetAuthSessionInfo_Response>(response.ToJsonString())
            : null;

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
        if (response.Headers.TryGetValues("X-eresult", out var eresult) && eresult.First() != "1")
            return null;
        return JsonNode.Parse(await response.Content.ReadAsStringAsync())?["response"] ?? new JsonObject();
    }
}
