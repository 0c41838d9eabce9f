/*
 * An FASymbolIcon driven by a string Value. Whenever Value changes, a class handler maps it
 * through a fixed name table to an FASymbol and sets Symbol. Null or unknown names show
 * FASymbol.Placeholder. StyleKeyOverride makes the control use the styles written for the base
 * icon.
 */
using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.CustomControls;

/// <summary>
/// 按图标名称（fa-…）显示的图标，字形取自 FluentAvalonia 的符号字体
/// </summary>
public class Icon : FASymbolIcon
{
    public static readonly StyledProperty<string?> ValueProperty =
        AvaloniaProperty.Register<Icon, string?>(nameof(Value));

    /// <summary>
    /// Keys are matched case-sensitively. Add a pair here to support another icon name.
    /// </summary>
    static readonly Dictionary<string, FASymbol> Symbols = new()
    {
        ["fa-link"] = FASymbol.Link,
        ["fa-check-double"] = FASymbol.SelectAll,
        ["fa-users"] = FASymbol.People,
        ["fa-gear"] = FASymbol.Setting,
        ["fa-briefcase"] = FASymbol.AllApps,
        ["fa-table-columns"] = FASymbol.ViewAll,
    };

    /// <summary>
    /// Registered once for the whole type in the static constructor, so the handler also runs for
    /// Value set from XAML.
    /// </summary>
    static Icon() => ValueProperty.Changed.AddClassHandler<Icon>((icon, _) => icon.Symbol = SymbolOf(icon.Value));

    protected override Type StyleKeyOverride => typeof(FASymbolIcon);

    public string? Value
    {
        get => GetValue(ValueProperty);
        set => SetValue(ValueProperty, value);
    }

    /// <summary>
    /// 图标名称对应的符号，未知的名称为空白图标
    /// </summary>
    public static FASymbol SymbolOf(string? value) => value is not null && Symbols.TryGetValue(value, out var symbol) ? symbol : FASymbol.Placeholder;
}
