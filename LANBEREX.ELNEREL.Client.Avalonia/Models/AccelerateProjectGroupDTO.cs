namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 加速项目组
/// </summary>
public sealed class AccelerateProjectGroupDTO : ReactiveObject
{
    /// <summary>
    /// 是否加速该组
    /// </summary>
    public bool IsEnable
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 图标（资源路径、文件路径或网址）
    /// </summary>
    public string? EditIcon { get; init; }

    public string Name { get; init; } = string.Empty;

    public AccelerateProjectDTO[] Projects { get; init; } = [];
}
