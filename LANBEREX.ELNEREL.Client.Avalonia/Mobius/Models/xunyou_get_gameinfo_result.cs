/*
 * Deserialization shape whose "gameinfo" JSON property holds one game-info object of caller-chosen
 * type.
 */
using System.Text.Json.Serialization;

namespace Mobius.Models;

sealed class xunyou_get_gameinfo_result<TGameInfo> where TGameInfo : class
{
    [JsonPropertyName("gameinfo")]
    public TGameInfo GameInfo { get; set; }
}
