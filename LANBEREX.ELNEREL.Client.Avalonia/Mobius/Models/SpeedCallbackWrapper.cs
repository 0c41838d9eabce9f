using static Mobius.SDK;

namespace Mobius.Models;

/// <summary>
/// 测速回调结果数据
/// </summary>
[MemoryPack.MemoryPackable(MemoryPack.SerializeLayout.Explicit)]
public partial record SpeedCallbackWrapper
{
    /// <inheritdoc cref="SpeedCallbackInfo"/>
    [MemoryPack.MemoryPackOrder(0)]
    public SpeedCallbackInfo Struct { get; set; }

    /// <summary>
    /// 错误时候的说明
    /// </summary>
    [MemoryPack.MemoryPackOrder(1)]
    public string? ErrorDesc { get; set; }

    /// <summary>
    /// 状态变化
    /// </summary>
    [MemoryPack.MemoryPackOrder(2)]
    public Mobius.Enums.XunYouSpeedNotifyState State { get; set; }

    /// <summary>
    /// 状态码
    /// </summary>
    [MemoryPack.MemoryPackOrder(3)]
    public Enums.XunYouTestSpeedCode Code { get; set; }
}
