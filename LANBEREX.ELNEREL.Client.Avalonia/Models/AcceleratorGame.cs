using Mobius.Models;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 可加速的游戏
/// </summary>
public sealed class AcceleratorGame(XunYouGame model) : ReactiveObject
{
    public XunYouGame Model { get; } = model;

    public string? Name => Model.Name;

    /// <summary>
    /// 游戏的大区，选中游戏时从游戏详情读取
    /// </summary>
    public AcceleratorGameArea[]? Areas
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }
}

/// <summary>
/// 游戏大区
/// </summary>
public sealed class AcceleratorGameArea(XunYouGameArea model)
{
    public XunYouGameArea Model { get; } = model;

    public string? Name => Model.Name;
}
