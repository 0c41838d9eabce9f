namespace Mobius.Models;

[MemoryPack.MemoryPackable(MemoryPack.SerializeLayout.Explicit)]
public partial class XunYouAccelStateModel
{
    /// <summary>
    /// 加速器状态
    /// </summary>
    [MemoryPack.MemoryPackOrder(0)]
    public Mobius.Enums.XunYouState State { get; set; }

    /// <summary>
    /// 游戏 ID
    /// </summary>
    [MemoryPack.MemoryPackOrder(1)]
    public int GameId { get; set; }

    /// <summary>
    /// 大区 ID
    /// </summary>
    [MemoryPack.MemoryPackOrder(2)]
    public int AreaId { get; set; }

    /// <summary>
    /// 区服 ID
    /// </summary>
    [MemoryPack.MemoryPackOrder(3)]
    public int ServerId { get; set; }

    /// <summary>
    /// 具体状态
    /// </summary>
    [MemoryPack.MemoryPackOrder(4)]
    public Mobius.Enums.XunYouAccelStateEx? AccelState { get; set; }
}
