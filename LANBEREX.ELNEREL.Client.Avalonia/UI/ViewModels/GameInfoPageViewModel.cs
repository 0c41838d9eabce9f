/*
 * Exposes the shared accelerator service to the page and derives the page mode and both commands
 * from that service's SelectedGame and SelectedArea.
 */
namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 游戏加速：选择游戏与大区并加速
/// </summary>
public sealed class GameInfoPageViewModel : ViewModelBase
{
    readonly ObservableAsPropertyHelper<bool> isListMode;

    public GameInfoPageViewModel()
    {
        // IsListMode is true whenever a game is selected, so clearing SelectedGame through
        // BackSelectArea switches the page back to the game list.
        isListMode = GameAcceleratorService.WhenAnyValue(x => x.SelectedGame)
            .Select(game => game != null)
            .ToProperty(this, x => x.IsListMode);
        BackSelectArea = ReactiveCommand.Create(() => { GameAcceleratorService.SelectedGame = null; });
        // The command can run only while an area is selected.
        ImmediatelyAccelerate = ReactiveCommand.CreateFromTask(GameAcceleratorService.AccelerateAsync,
            GameAcceleratorService.WhenAnyValue(x => x.SelectedArea).Select(area => area != null));
    }

    public GameAcceleratorService GameAcceleratorService => GameAcceleratorService.Current;

    /// <summary>
    /// 显示所选游戏的大区（否则显示游戏）
    /// </summary>
    public bool IsListMode => isListMode.Value;

    /// <summary>
    /// 返回游戏列表
    /// </summary>
    public ICommand BackSelectArea { get; }

    /// <summary>
    /// 立即加速所选的游戏与大区
    /// </summary>
    public ICommand ImmediatelyAccelerate { get; }
}
