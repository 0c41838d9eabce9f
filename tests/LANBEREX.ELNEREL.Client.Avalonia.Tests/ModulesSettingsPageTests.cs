using System.Text.Json.Nodes;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.ViewModels.Pages;
using LANBEREX.ELNEREL.UI.Views.Pages;
using LANBEREX.ELNEREL.UI.Views.UserControls.TemplateTable;
using LANBEREX.ELNEREL.UI.Views.Windows;

public class ModulesSettingsPageTests
{
    static Settings_UIPageViewModel ViewModel => Settings_UIPageViewModel.Instance;

    /// <summary>
    /// The modules settings tab of the running program's main window, with a section of its left menu clicked.
    /// </summary>
    static async Task<(MainWindow Window, Settings_Modules Page)> SectionAsync(int section)
    {
        var window = await Started.MainWindowAsync();
        var frame = Started.Frame(window);
        if (frame.Content is not ModulesSettingsPage)
            frame.Navigate(typeof(ModulesSettingsPage));
        var page = (Settings_Modules)((ScrollViewer)((ModulesSettingsPage)frame.Content!).Content!).Content!;
        var menu = page.FindControl<ListBox>("LeftMenuListBox")!;
        window.UpdateLayout();
        if (menu.SelectedIndex != section)
            await Click(window, menu.ContainerFromIndex(section)!, new Point(8, 8));
        Assert.Equal(section, menu.SelectedIndex);
        window.UpdateLayout();
        return (window, page);
    }

    static Task Click(Window window, Control control, Point? point = null, RawInputModifiers modifiers = RawInputModifiers.None)
        => Started.ClickAsync(window, control, point, modifiers: modifiers);

    /// <summary>
    /// The buttons on a title of the left menu: [import, select all] (the settings title has none).
    /// </summary>
    static Button[] TitleButtons(Settings_Modules page, int section)
        => page.FindControl<ListBox>("LeftMenuListBox")!.ContainerFromIndex(section)!.GetLogicalDescendants().OfType<Button>().ToArray();

    /// <summary>
    /// Right-clicks the control (near the middle of its bottom edge, clear of the items of a list and of the page's
    /// scroll bar) and chooses a command of the context menu it opens.
    /// </summary>
    static async Task ChooseFromContextMenu(Window window, Control control, string header, Point? point = null)
    {
        await Started.ClickAsync(window, control, point ?? new Point(control.Bounds.Width / 2, control.Bounds.Height - 4), MouseButton.Right);
        var menu = control.ContextMenu!;
        Assert.True(menu.IsOpen);
        menu.Items.OfType<MenuItem>().Single(m => Equals(m.Header, header)).RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        menu.Close();
    }

    static JsonObject Saved()
        => JsonNode.Parse(File.ReadAllText(Path.Combine(Startup.Instance.DataFolder, "ModuleSettings.json")))!.AsObject();

    static string[] SavedNames(string list) => Saved()[list]!.AsArray().Select(m => m!["Name"]!.GetValue<string>()).ToArray();

    static Task PasteAsync(Window window, string text) => window.Clipboard!.SetTextAsync(text);

    [AvaloniaFact]
    public async Task TheLeftMenuShowsOnlyTheChosenSection()
    {
        var (_, page) = await SectionAsync(0);
        var modules = page.FindControl<ListBox>("Settings_Modules_ListBox")!;
        var personalize = page.FindControl<ListBox>("Settings_Personalize_ListBox")!.GetLogicalParent<Grid>()!;
        var settings = page.GetLogicalDescendants().OfType<ScrollViewer>().Single();
        Assert.Equal([true, false, false], new Control[] { modules, personalize, settings }.Select(c => c.IsVisible));

        await SectionAsync(1);
        Assert.Equal([false, true, false], new Control[] { modules, personalize, settings }.Select(c => c.IsVisible));

        await SectionAsync(2);
        Assert.Equal([false, false, true], new Control[] { modules, personalize, settings }.Select(c => c.IsVisible));
    }

    [AvaloniaFact]
    public async Task ModulesAreSelectedEnabledDisabledReorderedAndImported()
    {
        var (window, page) = await SectionAsync(0);
        var list = page.FindControl<ListBox>("Settings_Modules_ListBox")!;
        var buttons = TitleButtons(page, 0);
        Assert.True(buttons[1].IsVisible);

        // Click one, Ctrl+click another; disable them from the context menu.
        await Click(window, list.ContainerFromIndex(1)!);
        await Click(window, list.ContainerFromIndex(3)!, modifiers: RawInputModifiers.Control);
        await ChooseFromContextMenu(window, list.ContainerFromIndex(3)!, Strings.SettingsModules_Disable);
        Assert.Equal([false, true, false, true], ViewModel.Modules.Take(4).Select(m => m.IsSelected));
        Assert.Equal([true, false, true, false], ViewModel.Modules.Take(4).Select(m => m.IsEnabled));
        Assert.Equal([true, false, true, false], Saved()["Modules"]!.AsArray().Take(4).Select(m => m!["IsEnabled"]!.GetValue<bool>()));
        Assert.Equal(0.4, list.ContainerFromIndex(1)!.GetVisualDescendants().OfType<TextBlock>().First().Opacity);

        // Select all (the title button, then its hotkey after a click elsewhere), enable them all again.
        await Click(window, buttons[1]);
        Assert.Equal(ViewModel.Modules.Count, list.SelectedItems!.Count);
        await Click(window, list.ContainerFromIndex(0)!);
        Assert.Single(list.SelectedItems!);
        // The hotkey still works once the user has gone to another tab and come back.
        var tabs = window.GetVisualDescendants().OfType<FANavigationViewItem>().ToArray();
        await Click(window, tabs.First(t => t.DataContext is TabItemViewModel { Name: "Settings" }));
        await Click(window, tabs.First(t => t.DataContext is TabItemViewModel { Name: "SettingsModules" }));
        await Started.Until(() => list.IsEffectivelyVisible);
        window.KeyPressQwerty(PhysicalKey.M, RawInputModifiers.Control);
        Assert.Equal(ViewModel.Modules.Count, list.SelectedItems!.Count);
        await ChooseFromContextMenu(window, list.ContainerFromIndex(0)!, Strings.SettingsModules_Enable);
        Assert.All(ViewModel.Modules, m => Assert.True(m.IsEnabled));

        // Drag the last to the first place.
        var before = ViewModel.Modules.Select(m => m.Name).ToArray();
        await Started.DragAsync(window, list.ContainerFromIndex(before.Length - 1)!, list.ContainerFromIndex(0)!);
        string[] after = [before[^1], .. before[..^1]];
        Assert.Equal(after, ViewModel.Modules.Select(m => m.Name));
        Assert.Equal(after, SavedNames("Modules"));

        // Import the module a pasted link names; a link of a personalize item, or one imported already, adds nothing.
        await PasteAsync(window, " lanberex://module/archive-tools\n");
        await Click(window, buttons[0]);
        await Started.Until(() => ViewModel.Modules.Count == after.Length + 1);
        Assert.Equal("Archive tools", SavedNames("Modules")[^1]);
        await Click(window, buttons[0]);
        await PasteAsync(window, "lanberex://module/forest");
        await Click(window, buttons[0]);
        await Started.Until(() => ViewModel.Modules_BtnImportLink_Command.CanExecute(null));
        Assert.Equal(after.Length + 1, ViewModel.Modules.Count);
    }

    [AvaloniaFact]
    public async Task TheCategoryFilterNarrowsThePersonalizeListAndImportsFollowIt()
    {
        var (window, page) = await SectionAsync(1);
        var list = page.FindControl<ListBox>("Settings_Personalize_ListBox")!;
        var categories = (ListBox)page.FindControl<Border>("Settings_Personalize_ListBox_CategorySelectParent")!.Child!;
        Assert.Equal("壁纸", categories.ContainerFromIndex(1)!.GetVisualDescendants().OfType<TextBlock>().First().Text);
        var all = ViewModel.Personalize.Count;

        await Click(window, categories.ContainerFromIndex(1)!);
        Assert.Equal(["Mountains", "City night"], list.Items.Cast<ModuleItem>().Select(m => m.Name));
        await Click(window, categories.ContainerFromIndex(2)!);
        Assert.Equal(["Mountains", "City night", "Click", "Chime"], list.Items.Cast<ModuleItem>().Select(m => m.Name));

        // Reordering the narrowed list puts the items back in the places they had among all.
        await Started.DragAsync(window, list.ContainerFromIndex(3)!, list.ContainerFromIndex(0)!);
        Assert.Equal(["Light blue", "Dark mint", "Chime", "Mountains", "City night", "Click"], SavedNames("Personalize")[..6]);

        // An imported wallpaper shows under the chosen categories; select all takes only what is shown.
        await PasteAsync(window, "lanberex://module/forest");
        await Click(window, TitleButtons(page, 1)[0]);
        await Started.Until(() => list.ItemCount == 5);
        await Click(window, TitleButtons(page, 1)[1]);
        Assert.Equal(5, ViewModel.Personalize.Count(p => p.IsSelected));

        await Click(window, categories.ContainerFromIndex(1)!);
        await Click(window, categories.ContainerFromIndex(2)!);
        Assert.Equal(all + 1, list.ItemCount);
    }

    [AvaloniaFact]
    public async Task TheInterfaceSwitchesAndMostOpeningsAreSavedAndComeBackAfterARestart()
    {
        var (window, page) = await SectionAsync(2);
        var expander = page.GetLogicalDescendants().OfType<FASettingsExpander>().First(e => Equals(e.Header, Strings.SettingsModules_UI));
        expander.IsExpanded = true;
        window.UpdateLayout();
        var switches = expander.Items.OfType<FASettingsExpanderItem>().Skip(1).Select(i => (ToggleSwitch)i.Footer!).ToArray();

        // The shortcut table lists the four shortcuts, one row each.
        var table = page.GetLogicalDescendants().OfType<TemplateTableView>().Single();
        await Click(window, (Expander)table.Parent!);
        await Started.Until(() => table.GetRealizedContainers().Count() == 4);
        Assert.Equal(["模块", "Ctrl+M"], table.ContainerFromIndex(0)!.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text));

        // The language row switches the language there and back; the descriptions of the language and 3D rows follow.
        var rows = expander.Items.OfType<FASettingsExpanderItem>().Take(2).ToArray();
        ((ComboBox)rows[0].Footer!).SelectedIndex = 1;
        Assert.Equal(["The language of the interface", "3D effects"], rows.Select(r => r.Description as string));
        ((ComboBox)rows[0].Footer!).SelectedIndex = 0;
        Assert.Equal(["界面显示的语言", "3D 效果"], rows.Select(r => r.Description as string));
        foreach (var toggle in switches)
            toggle.IsChecked = !toggle.IsChecked;
        Assert.Equal([true, true, false, true], switches.Select(s => s.IsChecked == true));
        Assert.True(UISettings.WindowBackgroundCustomImage.Value);

        await SectionAsync(0);
        await ChooseFromContextMenu(window, page.FindControl<ListBox>("Settings_Modules_ListBox")!.ContainerFromIndex(0)!, Strings.SettingsModules_SetMaxNumberOfOpenings);
        await Started.Until(() => window.OwnedWindows.OfType<MessageBoxWindow>().Any());
        var dialog = window.OwnedWindows.OfType<MessageBoxWindow>().Single();
        dialog.GetLogicalDescendants().OfType<TextBox>().Single().Text = "3";
        dialog.GetLogicalDescendants().OfType<Button>().Single(b => b.IsDefault).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        await Started.Until(() => ModuleSettings.MaxNumberOfOpenings.Value == 3);

        var saved = Saved();
        await SectionAsync(2);
        Assert.Equal([true, false, true], new[] { "Is3D", "MultiSelect", "DragCross" }.Select(k => saved[k]!.GetValue<bool>()));
        Assert.Equal(3, saved["MaxNumberOfOpenings"]!.GetValue<int>());

        // At the next start the saved file is read again.
        saved["Is3D"] = false;
        saved["MultiSelect"] = true;
        File.WriteAllText(Path.Combine(Startup.Instance.DataFolder, "ModuleSettings.json"), saved.ToJsonString());
        await Startup.Instance.InitAsync(default);
        Assert.Equal([false, true, true, true], switches.Select(s => s.IsChecked == true));
        Assert.Equal(3, ModuleSettings.MaxNumberOfOpenings.Value);

        // Reset to default from a row's context menu.
        await ChooseFromContextMenu(window, expander.Items.OfType<FASettingsExpanderItem>().First(), Strings.SettingsModules_ResetDefault, new Point(8, 8));
        Assert.Equal([false, false, true, false], switches.Select(s => s.IsChecked == true));
        Assert.Equal(1, ModuleSettings.MaxNumberOfOpenings.Value);
    }

    [AvaloniaFact]
    public async Task ThePanelListSelectsAndReorders()
    {
        var (window, page) = await SectionAsync(2);
        var expander = page.GetLogicalDescendants().OfType<SettingsExpanderV2>().First();
        Assert.Equal("面板系统", expander.Header);
        await Click(window, expander, new Point(100, 20));
        var list = expander.GetLogicalDescendants().OfType<ListBoxTemplate>().Single();
        var count = expander.GetLogicalDescendants().OfType<TextBlock>().Single(t => t.Name == "BoundsIndicatorHoldButton");
        var preview = expander.Items.OfType<SettingsExpanderPath>().Single();
        var selected = ViewModel.Settings_Expander_PannelSystem_ListBox_Items.Count(p => p.IsSelected);
        // Expanded (its opening run), the list draws all its panels at once, even those the page does not show yet;
        // under them, the count and the select-all button side by side.
        for (var frame = 0; frame < 20; frame++)
        {
            await Task.Delay(50);
            AvaloniaHeadlessPlatform.ForceRenderTimerTick();
            window.UpdateLayout();
        }
        Assert.Equal(5, list.GetRealizedContainers().Count());
        var footer = (Control)count.Parent!;
        Assert.True(footer.TranslatePoint(default, list)!.Value.Y >= list.Bounds.Height);
        Assert.True(footer.GetLogicalChildren().OfType<Button>().Single().Bounds.Left >= count.DesiredSize.Width);

        // A click toggles a panel; the count and the preview (one box per shown panel) follow. (Clicked away from
        // the middle, where the drag below presses, so that the press is not the second click of a double click.)
        await Click(window, list.ContainerFromIndex(4)!, new Point(8, 8));
        Assert.Equal($"已选 {selected + 1} / 5", count.Text);
        Assert.Equal(selected + 1, ((GeometryGroup)preview.GeometrySource!).Children.Count);
        Assert.True(Saved()["Panels"]![4]!["IsSelected"]!.GetValue<bool>());

        // Dragging reorders, the dragged panel still shown; dragged out of the list, a panel is no longer shown.
        var before = ViewModel.Settings_Expander_PannelSystem_ListBox_Items.Select(p => p.Name).ToArray();
        await Started.DragAsync(window, list.ContainerFromIndex(4)!, list.ContainerFromIndex(0)!);
        Assert.Equal([before[4], .. before[..4]], SavedNames("Panels"));
        Assert.True(Saved()["Panels"]![0]!["IsSelected"]!.GetValue<bool>());
        Assert.Equal($"已选 {selected + 1} / 5", count.Text);
        var first = await Started.HitAsync(window, list.ContainerFromIndex(0)!);
        window.MouseDown(first, MouseButton.Left);
        window.MouseMove(first + new Point(0, -300));
        window.MouseUp(first + new Point(0, -300), MouseButton.Left);
        Assert.False(ViewModel.Settings_Expander_PannelSystem_ListBox_Items[0].IsSelected);
        Assert.Equal($"已选 {selected} / 5", count.Text);
        Assert.Equal(before[4], ViewModel.Settings_Expander_PannelSystem_ListBox_Items[0].Name);

        // A double click moves the shown panels up past the hidden one before them.
        var second = await Started.HitAsync(window, list.ContainerFromIndex(1)!);
        for (var i = 0; i < 2; i++)
        {
            window.MouseDown(second, MouseButton.Left);
            window.MouseUp(second, MouseButton.Left);
        }
        Assert.Equal([before[0], before[1], before[4], before[2], before[3]], SavedNames("Panels"));
        Assert.Equal([true, true, false], ViewModel.Settings_Expander_PannelSystem_ListBox_Items.Take(3).Select(p => p.IsSelected));
    }

    [AvaloniaFact]
    public async Task ACommunityModuleIsInstalledFromAPastedLinkAndCounted()
    {
        var (window, page) = await SectionAsync(2);
        var expander = page.GetLogicalDescendants().OfType<SettingsExpanderV2>().Last();
        var list = expander.GetLogicalDescendants().OfType<ListBoxTemplate>().Single();
        var count = expander.GetLogicalDescendants().OfType<TextBlock>().Single(t => t.Name == "BoundsIndicatorHoldButton");
        Assert.Contains(expander.GetLogicalDescendants().OfType<TextBlock>(), t => t.Text == "共 5 个社区模块");
        var installed = ViewModel.Community_Modules.Count;

        await PasteAsync(window, "lanberex://module/price-tracker");
        await ChooseFromContextMenu(window, list, Strings.SettingsModules_PasteInstall);
        await Started.Until(() => list.ItemCount == installed + 1);
        Assert.Equal($"已安装 {installed + 1} 个", count.Text);
        Assert.Contains("Price tracker", SavedNames("CommunityModules"));

        // The same link again, or a link of no community module, installs nothing.
        await ChooseFromContextMenu(window, list, Strings.SettingsModules_PasteInstall);
        await PasteAsync(window, "lanberex://module/unknown");
        await ChooseFromContextMenu(window, list, Strings.SettingsModules_PasteInstall);
        await Started.Until(() => ViewModel.CommunityMoudles_Item_CommandPasteInstall.CanExecute(null));
        Assert.Equal(installed + 1, list.ItemCount);
    }
}
