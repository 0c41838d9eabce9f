namespace LANBEREX.ELNEREL.UI.ViewModels.Abstractions;

/// <summary>
/// 主窗口菜单中的一个标签页
/// </summary>
/// <param name="name">标签名称，也是默认标题的资源键</param>
/// <param name="pageType">标签打开的页面</param>
/// <param name="icon">图标资源路径</param>
public sealed class TabItemViewModel(string name, Type pageType, string? icon) : ReactiveObject
{
    public string Name { get; } = name;

    public Type PageType { get; } = pageType;

    public string? Icon { get; } = icon;

    /// <summary>
    /// 菜单中显示的标题
    /// </summary>
    public string Header
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = name;

    /// <summary>
    /// 当前语言下的默认标题
    /// </summary>
    public string DefaultHeader => Strings.ResourceManager.GetString(Name, Strings.Culture) ?? Name;
}
