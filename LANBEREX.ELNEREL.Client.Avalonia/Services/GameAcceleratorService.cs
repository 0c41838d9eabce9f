/*
 * Single shared instance that drives the accelerator SDK for the UI. LoadGames initialises the SDK
 * and fills Games. Choosing SelectedGame loads that game's areas and restores the last area used.
 * AccelerateAsync runs the SDK and records a successful run in GameAcceleratorSettings. SDK
 * callbacks are posted to the UI thread before they set AccelState, SpeedTest or SelectedArea.
 */
using System.Text.Json;
using DynamicData;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;
using Mobius;
using Mobius.Enums;
using Mobius.Models;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 游戏加速：加速器 SDK 中的游戏与大区，加速所选的游戏与大区，并保存加速过的游戏
/// </summary>
public sealed class GameAcceleratorService : ReactiveObject
{
    public static GameAcceleratorService Current { get; } = new();

    GameAcceleratorService()
    {
        // WhenAnyValue emits the current value on subscribing, so OnSelectedGame also runs once at
        // construction with null, which only clears SelectedArea.
        this.WhenAnyValue(x => x.SelectedGame).Subscribe(OnSelectedGame);
    }

    /// <summary>
    /// 可加速的游戏
    /// </summary>
    public SourceCache<AcceleratorGame, int> Games
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    } = new(g => g.Model.Id);

    public AcceleratorGame? SelectedGame
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public AcceleratorGameArea? SelectedArea
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// SDK 报告的加速状态
    /// </summary>
    public XunYouAccelStateModel? AccelState
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// SDK 报告的测速结果
    /// </summary>
    public SpeedCallbackWrapper? SpeedTest
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 从设置中的加速器文件夹读取游戏列表（换成新的缓存，绑定到 Games.Items 的列表随之更新）
    /// </summary>
    public void LoadGames()
    {
        // If SDK.Init fails or the JSON has no game list, Games becomes an empty cache.
        var games = SDK.Init(GameAcceleratorSettings.Current.WattAcceleratorDirPath)
            ? JsonSerializer.Deserialize(SDK.GetGameList(), SystemTextJsonSerializerContext_XunYouSDK.Default.xunyou_get_gamelist_resultXunYouGame)?.Data?.GameList
            : null;
        SourceCache<AcceleratorGame, int> cache = new(g => g.Model.Id);
        cache.AddOrUpdate((games ?? []).Select(g => new AcceleratorGame(g)));
        // A new cache replaces the old one instead of being edited, so bindings must follow the
        // Games change notification to see the new items.
        Games = cache;
    }

    /// <summary>
    /// 选中游戏时读取它的大区，并选中上次加速的大区
    /// </summary>
    void OnSelectedGame(AcceleratorGame? game)
    {
        SelectedArea = null;
        if (game is null)
            return;
        // Areas are fetched once per game object and then reused; missing game info or areas
        // yields an empty array, so no area gets selected.
        game.Areas ??= JsonSerializer.Deserialize(SDK.GetGameInfo(game.Model.Id), SystemTextJsonSerializerContext_XunYouSDK.Default.xunyou_get_gameinfo_resultXunYouGameInfo)
            ?.GameInfo?.Areas?.Select(a => new AcceleratorGameArea(a)).ToArray() ?? [];
        var lastArea = GameAcceleratorSettings.Current.MyGames.GetValueOrDefault(game.Model.Id)?.SelectedArea;
        // 大区列表在本通知之后才换成该游戏的大区，换好后再选中上次加速的大区
        Dispatcher.UIThread.Post(() => SelectedArea = game.Areas.FirstOrDefault(a => a.Model.Id == lastArea?.Id));
    }

    /// <summary>
    /// 加速所选的游戏与大区（大区的第一个区服），完成后保存游戏、大区、所连区服与加速时间
    /// </summary>
    public async Task AccelerateAsync()
    {
        // SelectedGame and SelectedArea must both be set before calling; either being null throws
        // here.
        var game = SelectedGame!.Model;
        var area = SelectedArea!.Model;
        TaskCompletionSource<XunYouAccelStateModel> done = new();
        // Server id 0 is passed when the area lists no servers.
        SDK.StartAccel(game.Id, area.Id, area.Servers?.FirstOrDefault()?.Id ?? 0,
            state => Dispatcher.UIThread.Post(() =>
            {
                AccelState = state;
                // Any state other than Accelerating completes the wait, on success and failure
                // alike; later callbacks still update AccelState, because TrySetResult ignores
                // repeats.
                if (state.State != XunYouState.Accelerating)
                    done.TrySetResult(state);
            }),
            speed => Dispatcher.UIThread.Post(() => SpeedTest = speed));
        var result = await done.Task;
        // Only the Accelerated state is saved; any other final state returns without touching the
        // settings.
        if (result.State != XunYouState.Accelerated)
            return;
        GameAcceleratorSettings.Current.MyGames[game.Id] = new()
        {
            Model = game,
            SelectedArea = area,
            SelectedServer = area.Servers?.Find(s => s.Id == result.ServerId),
            LastAccelerateTime = DateTimeOffset.Now,
        };
        GameAcceleratorSettings.Save();
    }
}
