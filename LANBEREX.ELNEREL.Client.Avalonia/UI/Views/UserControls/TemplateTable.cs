using System.Collections;
using System.Globalization;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Styling;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.CustomControls;

namespace LANBEREX.ELNEREL.UI.Views.UserControls.TemplateTable;

/// <summary>
/// 由模板组成的设置展开项：展开后一行为左侧模板与条目模板（条目模板中的列表没有数据源时取 <see cref="BindItems"/>），
/// 条目在底部留出 <see cref="bottomMargin"/> 的空白，其下是底部模板，再后是写在其中的内容
/// </summary>
public class SettingsExpanderV2 : FASettingsExpander
{
    public static readonly StyledProperty<IEnumerable?> BindItemsProperty =
        AvaloniaProperty.Register<SettingsExpanderV2, IEnumerable?>(nameof(BindItems));

    public static readonly StyledProperty<string?> IconProperty =
        AvaloniaProperty.Register<SettingsExpanderV2, string?>(nameof(Icon));

    /// <summary>
    /// 写成“LateBindingResources.资源键”的标题在运行时取该资源的文本
    /// </summary>
    const string LateBindingResources = "LateBindingResources.";

    /// <summary>
    /// Every change of Icon rebuilds IconSource from the name, so setting Icon in markup is enough
    /// to show the symbol.
    /// </summary>
    static SettingsExpanderV2() => IconProperty.Changed.AddClassHandler<SettingsExpanderV2>((expander, _) =>
        expander.IconSource = new FASymbolIconSource { Symbol = CustomControls.Icon.SymbolOf(expander.Icon) });

    /// <summary>
    /// The subclass reuses the FASettingsExpander control theme. Without this override, themes
    /// keyed to the base type would not apply to it.
    /// </summary>
    protected override Type StyleKeyOverride => typeof(FASettingsExpander);

    public IEnumerable? BindItems
    {
        get => GetValue(BindItemsProperty);
        set => SetValue(BindItemsProperty, value);
    }

    /// <summary>
    /// 图标名称（fa-…）
    /// </summary>
    public string? Icon
    {
        get => GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    /// <summary>
    /// This is read only once, in EndInit, and applies only when the item template builds a
    /// TemplatedControl. Later changes have no effect.
    /// </summary>
    public double bottomMargin { get; set; }

    public bool Expanded
    {
        get => IsExpanded;
        set => IsExpanded = value;
    }

    /// <summary>
    /// The three templates are built once in EndInit with no data, so they must take their data
    /// from the inherited DataContext.
    /// </summary>
    public IDataTemplate? TemplateItem { get; set; }

    public IDataTemplate? TemplateFooter { get; set; }

    public IDataTemplate? TemplateInternalLeft { get; set; }

    bool built;

    /// <summary>
    /// 标记中的属性与内容都已设置：按模板建出展开后的一行
    /// </summary>
    public override void EndInit()
    {
        base.EndInit();
        // This stops a second EndInit from inserting the row twice.
        if (built)
            return;
        built = true;
        // The match is ordinal and case-sensitive. For example,
        // "LateBindingResources.Settings_UI_Theme" becomes a binding to "Res.Settings_UI_Theme".
        if (Header is string header && header.StartsWith(LateBindingResources, StringComparison.Ordinal))
            Bind(HeaderProperty, new Binding($"Res.{header[LateBindingResources.Length..]}") { Source = ResourceService.Current });

        var row = new DockPanel();
        if (TemplateInternalLeft?.Build(null) is { } left)
            row.Children.Add(left);
        if (TemplateItem?.Build(null) is { } item)
        {
            // A list that sets its own ItemsSource keeps it. Otherwise it follows BindItems,
            // including later changes.
            if (item is ItemsControl { ItemsSource: null } list)
                list.Bind(ItemsControl.ItemsSourceProperty, this.GetObservable(BindItemsProperty));
            if (item is TemplatedControl control)
                control.Padding = new Thickness(0, 0, 0, bottomMargin);
            row.Children.Add(item);
        }
        var cell = new StackPanel { Children = { row } };
        if (TemplateFooter?.Build(null) is { } footer)
        {
            footer.VerticalAlignment = VerticalAlignment.Bottom;
            cell.Children.Add(footer);
        }
        // The row is inserted at index 0 so it comes before items written as content, which are
        // already in Items at this point. If the theme resource is missing, Theme is left null.
        Items.Insert(0, new FASettingsExpanderItem { Content = cell, Theme = Application.Current?.FindResource("SettingsExpanderItem2") as ControlTheme });
    }
}

/// <summary>
/// 圆角框中的图形
/// </summary>
public class SettingsExpanderPath : Border
{
    public static readonly StyledProperty<Geometry?> GeometrySourceProperty =
        AvaloniaProperty.Register<SettingsExpanderPath, Geometry?>(nameof(GeometrySource));

    public SettingsExpanderPath()
    {
        // Both brushes come from resource observables, so they follow theme changes without
        // rebuilding the control.
        var path = new Avalonia.Controls.Shapes.Path { [!Avalonia.Controls.Shapes.Path.DataProperty] = this[!GeometrySourceProperty] };
        path.Bind(Shape.FillProperty, path.GetResourceObservable("AccentFillColorDefaultBrush"));
        Bind(BackgroundProperty, this.GetResourceObservable("LayerFillColorDefaultBrush"));
        Padding = new Thickness(8);
        HorizontalAlignment = HorizontalAlignment.Left;
        Child = path;
    }

    public Geometry? GeometrySource
    {
        get => GetValue(GeometrySourceProperty);
        set => SetValue(GeometrySourceProperty, value);
    }
}

/// <summary>
/// 程序主题的选择
/// </summary>
public class UserControl_AppTheme : UserControl
{
    public UserControl_AppTheme()
    {
        var label = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        label.Bind(TextBlock.TextProperty, new Binding($"Res.{nameof(Strings.Settings_UI_Theme)}") { Source = ResourceService.Current });
        var box = new ComboBox
        {
            ItemsSource = new[] { AppTheme.FollowingSystem, AppTheme.Light, AppTheme.Dark },
            ItemTemplate = new FuncDataTemplate<AppTheme>((theme, _) => new TextBlock
            {
                [!TextBlock.TextProperty] = new Binding($"Res.AppTheme_{theme}") { Source = ResourceService.Current },
            }),
        };
        // The binding is two-way, so picking an item writes UISettings.Theme.Value.
        box.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("Value") { Source = UISettings.Theme, Mode = BindingMode.TwoWay });
        Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Margin = new Thickness(4), Children = { label, box } };
    }
}

/// <summary>
/// 表格：每项一行，每个公开属性一列
/// </summary>
public class TemplateTableView : ItemsControl
{
    public static readonly StyledProperty<bool> IsAppInternalProperty =
        AvaloniaProperty.Register<TemplateTableView, bool>(nameof(IsAppInternal));

    public TemplateTableView()
    {
        // Each row is its own Grid. The shared size scope, plus one SharedSizeGroup per property
        // name, keeps the columns aligned across rows.
        Grid.SetIsSharedSizeScope(this, true);
        ItemTemplate = new FuncDataTemplate<object>((item, _) =>
        {
            var row = new Grid();
            // Columns come from each item's runtime type, so items of different types get
            // different columns. Values are read once when the row is built, and null shows as
            // empty.
            foreach (var property in item.GetType().GetProperties())
            {
                row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto, SharedSizeGroup = property.Name });
                var cell = new TextBlock { Margin = new Thickness(8, 2), Text = property.GetValue(item)?.ToString() };
                Grid.SetColumn(cell, row.ColumnDefinitions.Count - 1);
                row.Children.Add(cell);
            }
            return row;
        });
    }

    protected override Type StyleKeyOverride => typeof(ItemsControl);

    /// <summary>
    /// 表中是程序内的快捷键（只在程序窗口中有效）
    /// </summary>
    public bool IsAppInternal
    {
        get => GetValue(IsAppInternalProperty);
        set => SetValue(IsAppInternalProperty, value);
    }
}

/// <summary>
/// 数量（或集合的项数）转为“全部 (N)”文本；绑定到布尔值时为是否有项
/// </summary>
public sealed class SelectedEnumerableCountConverter : IValueConverter
{
    public static SelectedEnumerableCountConverter AllInstance { get; } = new();

    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Null and unrecognised values count as 0. A collection that is not an int is enumerated
        // in full.
        var count = value switch
        {
            int n => n,
            IEnumerable items => items.Cast<object>().Count(),
            _ => 0,
        };
        // For example, 3 items gives SettingsModules_All formatted with 3, or true when the target
        // is a bool.
        return targetType == typeof(bool) ? count > 0 : string.Format(Strings.SettingsModules_All, count);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
