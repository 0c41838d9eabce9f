namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 模块设置页列表中的一项：模块、个性化项、面板或社区模块
/// </summary>
public sealed class ModuleItem : ReactiveObject
{
    public string Name { get; init; } = string.Empty;

    /// <summary>
    /// 个性化项的类别
    /// </summary>
    public string? Category { get; init; }

    /// <summary>
    /// 社区模块的链接，粘贴它即可安装
    /// </summary>
    public string? Link { get; init; }

    public bool IsEnabled
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = true;

    /// <summary>
    /// 在列表中选中；面板选中即显示
    /// </summary>
    public bool IsSelected
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public override string ToString() => Name;
}
