using FluentAvalonia.UI.Controls;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

/// <summary>
/// 一行设置项：标题、说明、图标、右侧的操作控件，可展开显示更多内容
/// </summary>
public class OptionsDisplayItem : FASettingsExpander
{
    protected override Type StyleKeyOverride => typeof(FASettingsExpander);

    /// <summary>
    /// 图标：符号名称（<see cref="FASymbol"/>）或字体图标
    /// </summary>
    public object? Icon
    {
        get;
        set
        {
            field = value;
            IconSource = value switch
            {
                string symbol => new FASymbolIconSource { Symbol = Enum.Parse<FASymbol>(symbol) },
                FAFontIcon font => new FAFontIconSource { Glyph = font.Glyph, FontFamily = font.FontFamily },
                _ => null,
            };
        }
    }

    /// <summary>
    /// 右侧的操作控件
    /// </summary>
    public Control? ActionButton
    {
        get => Footer as Control;
        set => Footer = value;
    }

    /// <summary>
    /// 有可展开的内容
    /// </summary>
    public bool Expands { get; set; }

    /// <summary>
    /// 点击后跳转，显示跳转箭头
    /// </summary>
    public bool Navigates
    {
        get => IsClickEnabled;
        set => IsClickEnabled = value;
    }

    /// <summary>
    /// 展开后显示的内容
    /// </summary>
    public object? Content
    {
        get => Items.Count > 0 ? Items[0] : null;
        set
        {
            Items.Clear();
            if (Expands && value is not null)
                Items.Add(value);
        }
    }
}
