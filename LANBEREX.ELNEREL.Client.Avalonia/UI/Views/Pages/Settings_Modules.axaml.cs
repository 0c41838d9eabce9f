#if !Android
using FluentAvalonia.Core;
using FluentAvalonia.UI.Windowing;
#endif
using Avalonia.Input.Platform;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.LogicalTree;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.ViewModels.Pages;
using Colors = System.Drawing.Color;

namespace LANBEREX.ELNEREL.UI.Views.Pages;

public partial class Settings_Modules : UserControl
{
#if Android
    WrapPanel? Settings_Modules_ListBox_ItemsPanelRoot, Settings_Personalize_ListBox_ItemsPanelRoot;
#endif

    static Settings_UIPageViewModel ViewModel => Settings_UIPageViewModel.Instance;

    public Settings_Modules()
    {
        InitializeComponent();
        // 这两个列表在标记中没有数据源：模块与（按类别筛选后的）个性化项
        Settings_Modules_ListBox.ItemsSource = ViewModel.Modules;
        Settings_Personalize_ListBox.ItemsSource = ViewModel.PersonalizeView;
        // 标题上按钮绑定的是列表的项数，列表有了数据源后再读一次
        foreach (var button in LeftMenuListBox.GetLogicalDescendants().OfType<Button>())
        {
            BindingOperations.GetBindingExpressionBase(button, IsVisibleProperty)?.UpdateTarget();
            BindingOperations.GetBindingExpressionBase(button, ToolTip.TipProperty)?.UpdateTarget();
        }
        LeftMenuListBox.SelectedIndex = 0;
    }

    /// <summary>
    /// 左侧菜单：只显示选中的部分（模块、个性化、设置）
    /// </summary>
    void PART_LeftMenu_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        var sections = ((Panel)Settings_Modules_ListBox.Parent!).Children;
        for (int i = 0; i < sections.Count; i++)
            sections[i].IsVisible = i == LeftMenuListBox.SelectedIndex;
    }

    void Settings_Modules_ListBox_SelectionChanged(object? sender, SelectionChangedEventArgs e) => ViewModel.Refresh();

    void Settings_Modules_ListBox_ItemsPanelRoot_Loaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        => Settings_Modules_ListBox_ItemsPanelRoot = (WrapPanel)sender!;

    void Settings_Personalize_ListBox_ItemsPanelRoot_Loaded(object? sender, Avalonia.Interactivity.RoutedEventArgs e)
        => Settings_Personalize_ListBox_ItemsPanelRoot = (WrapPanel)sender!;

    void Settings_Expander_PannelSystem_ListBox_SelectionChanged(object? sender, SelectionChangedEventArgs e) => ViewModel.Refresh();

    void Settings_Expander_PannelSystem_ListBox_DragInCompleted(object? sender, EventArgs e) => ViewModel.Refresh();

    /// <summary>
    /// 面板拖出列表：不再显示该面板
    /// </summary>
    void Settings_Expander_PannelSystem_ListBox_DragInOutside(object? sender, object item)
    {
        ((Models.ModuleItem)item).IsSelected = false;
        ViewModel.Refresh();
    }

    void Settings_Community_list_SelectionChanged(object? sender, SelectionChangedEventArgs e) => ViewModel.Refresh();

    /// <summary>
    /// 点击数量文字：打开或关闭列出各项的提示
    /// </summary>
    void TextBlock_PointerReleased(object? sender, PointerReleasedEventArgs e)
    {
        var text = (Control)sender!;
        ToolTip.SetIsOpen(text, !ToolTip.GetIsOpen(text));
    }
}
