namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 加速项目
/// </summary>
public sealed class AccelerateProjectDTO : ReactiveObject
{
    /// <summary>
    /// 是否加速该项目
    /// </summary>
    public bool IsEnable
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// 加速的域名
    /// </summary>
    public string[] Items { get; init; } = [];

    /// <summary>
    /// 子项目
    /// </summary>
    public AccelerateProjectDTO[] Children { get; init; } = [];
}
