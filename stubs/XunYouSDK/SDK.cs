// Stand-in for the XunYou accelerator's native SDK (Mobius.SDK), a host that can't be had here: compiled into the app,
// it reads its own game data (games.json in the accelerator folder it is started with), answers the game list and
// game info as the partner's JSON, and "accelerates" a game, area and server: it reports its state changes and then
// a speed test of the server it connected to, computed from that server's data.
using System.Text.Json.Nodes;
using Mobius.Enums;
using Mobius.Models;

namespace Mobius;

/// <summary>
/// 加速器 SDK
/// </summary>
public static partial class SDK
{
    /// <summary>
    /// 测速结果
    /// </summary>
    public struct SpeedCallbackInfo
    {
        public int GameId;
        public int AreaId;
        public int ServerId;

        /// <summary>
        /// 延迟（毫秒）
        /// </summary>
        public int Delay;

        /// <summary>
        /// 丢包率（%）
        /// </summary>
        public int LossRate;
    }

    static JsonArray games = [];

    /// <summary>
    /// 从加速器文件夹加载，文件夹中没有 SDK 时返回 false
    /// </summary>
    public static bool Init(string dirPath)
    {
        var path = Path.Combine(dirPath, "games.json");
        games = File.Exists(path) ? JsonNode.Parse(File.ReadAllText(path))!.AsArray() : [];
        return File.Exists(path);
    }

    /// <summary>
    /// 游戏列表：{"data":{"gamelist":[{"game_id","game_name"}]}}
    /// </summary>
    public static string GetGameList() => new JsonObject
    {
        ["data"] = new JsonObject
        {
            ["gamelist"] = new JsonArray([.. games.Select(g => new JsonObject
            {
                ["game_id"] = (int)g!["id"]!,
                ["game_name"] = (string?)g["name"],
            })]),
        },
    }.ToJsonString();

    /// <summary>
    /// 游戏详情：{"gameinfo":{"game_id","game_name","operator_id","game_area":[{"area_id","area_name","game_server":[...]}]}}
    /// </summary>
    public static string GetGameInfo(int gameId) => new JsonObject
    {
        ["gameinfo"] = Find(games, gameId) is { } g ? new JsonObject
        {
            ["game_id"] = gameId,
            ["game_name"] = (string?)g["name"],
            ["operator_id"] = (int)g["operator"]!,
            ["game_area"] = new JsonArray([.. g["areas"]!.AsArray().Select(a => new JsonObject
            {
                ["area_id"] = (int)a!["id"]!,
                ["area_name"] = (string?)a["name"],
                ["game_server"] = new JsonArray([.. a["servers"]!.AsArray().Select(s => new JsonObject
                {
                    ["server_id"] = (int)s!["id"]!,
                    ["server_name"] = (string?)s["name"],
                })]),
            })]),
        } : null,
    }.ToJsonString();

    /// <summary>
    /// 加速游戏的大区与区服（0 为大区的第一个区服）：先报告加速中，连接后报告加速已完成与所连区服，
    /// 再报告该区服的测速；游戏、大区或区服不存在时报告加速失败
    /// </summary>
    public static void StartAccel(int gameId, int areaId, int serverId,
        Action<XunYouAccelStateModel> stateCallback, Action<SpeedCallbackWrapper> speedCallback) => Task.Run(async () =>
    {
        stateCallback(new() { State = XunYouState.Accelerating, GameId = gameId, AreaId = areaId, ServerId = serverId, AccelState = XunYouAccelStateEx.Connecting });
        await Task.Delay(300);
        var servers = Find(Find(games, gameId)?["areas"]?.AsArray(), areaId)?["servers"]?.AsArray();
        var server = serverId == 0 ? servers?.FirstOrDefault() : Find(servers, serverId);
        if (server is null)
        {
            stateCallback(new() { State = XunYouState.AccelerateFailed, GameId = gameId, AreaId = areaId, ServerId = serverId, AccelState = XunYouAccelStateEx.NotFound });
            return;
        }
        serverId = (int)server["id"]!;
        stateCallback(new() { State = XunYouState.Accelerated, GameId = gameId, AreaId = areaId, ServerId = serverId, AccelState = XunYouAccelStateEx.Connected });
        await Task.Delay(100);
        speedCallback(new()
        {
            Struct = new() { GameId = gameId, AreaId = areaId, ServerId = serverId, Delay = (int)server["ping"]!, LossRate = (int)server["loss"]! },
            State = XunYouSpeedNotifyState.Finished,
            Code = XunYouTestSpeedCode.Success,
        });
    });

    static JsonNode? Find(JsonArray? items, int id) => items?.FirstOrDefault(i => (int)i!["id"]! == id);
}
