/*
 * Two-level JSON shape that reaches a game array through "data" and then "gamelist".
 */
using System.Text.Json.Serialization;

namespace Mobius.Models;

sealed class xunyou_get_gamelist_result<TGame> where TGame : class
{
    [JsonPropertyName("data")]
    public xunyou_get_gamelist_result_data<TGame> Data { get; set; }
}

sealed class xunyou_get_gamelist_result_data<TGame> where TGame : class
{
    /// <summary>
    /// Stays null when the JSON omits "gamelist".
    /// </summary>
    [JsonPropertyName("gamelist")]
    public TGame[] GameList { get; set; }
}
