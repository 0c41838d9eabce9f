/*
 * Holds one accelerated game, the area and server chosen for it and the time it was last
 * accelerated; Model starts as an empty XunYouGame, so it is never null.
 */
using Mobius.Models;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 加速过的游戏：游戏与所选的大区、区服和最后加速的时间
/// </summary>
public sealed class XunYouGameViewModel : ReactiveSerializationObject
{
    public XunYouGame Model { get; set; } = new();

    /// <summary>
    /// 最后加速的时间
    /// </summary>
    public DateTimeOffset? LastAccelerateTime { get; set; }

    public XunYouGameArea? SelectedArea { get; set; }

    public XunYouGameServer? SelectedServer { get; set; }
}
