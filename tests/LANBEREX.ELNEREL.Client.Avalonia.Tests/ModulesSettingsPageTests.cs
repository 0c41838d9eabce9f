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
        // Clicks until the page has come in (its entrance animation first ignores the pointer).
        await Started.Until(() =>
        {
            if (menu.SelectedIndex != section && menu.ContainerFromIndex(section) is { Bounds.Height: > 0 } item)
                Click(window, item, new Point(8, 8));
            return menu.SelectedIndex == section;
        });
        await Task.Delay(100);
        return (window, page);
    }

    static Point At(Window window, Control control, Point? point = null)
        => control.TranslatePoint(point ?? new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), window)!.Value;

    static void Click(Window window, Control control, Point? point = null, RawInputModifiers modifiers = RawInputModifiers.None)
    {
        window.MouseDown(At(window, control, point), MouseButton.Left, modifiers);
        window.MouseUp(At(window, control, point), MouseButton.Left, modifiers);
    }

    static void Drag(Window window, Control from, Control to)
    {
        window.MouseDown(At(window, from), MouseButton.Left);
        window.MouseMove(At(window, to));
        window.MouseUp(At(window, to), MouseButton.Left);
    }

    /// <summary>
    /// The buttons on a title of the left menu: [import, select all] (the settings title has none).
    /// </summary>
    static Button[] TitleButtons(Settings_Modules page, int section)
        => page.FindControl<ListBox>("LeftMenuListBox")!.ContainerFromIndex(section)!.GetLogicalDescendants().OfType<Button>().ToArray();

    /// <summary>
    /// Right-clicks the control (near its bottom right corner) and chooses a command of the context menu it opens.
    /// </summary>
    static void ChooseFromContextMenu(Window window, Control control, string header, Point? point = null)
    {
        var at = At(window, control, point ?? new Point(control.Bounds.Width - 4, control.Bounds.Height - 4));
        window.MouseDown(at, MouseButton.Right);
        window.MouseUp(at, MouseButton.Right);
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
        Click(window, list.ContainerFromIndex(1)!);
        Click(window, list.ContainerFromIndex(3)!, modifiers: RawInputModifiers.Control);
        ChooseFromContextMenu(window, list.ContainerFromIndex(3)!, Strings.SettingsModules_Disable);
        Assert.Equal([false, true, false, true], ViewModel.Modules.Take(4).Select(m => m.IsSelected));
        Assert.Equal([true, false, true, false], ViewModel.Modules.Take(4).Select(m => m.IsEnabled));
        Assert.Equal([true, false, true, false], Saved()["Modules"]!.AsArray().Take(4).Select(m => m!["IsEnabled"]!.GetValue<bool>()));
        Assert.Equal(0.4, list.ContainerFromIndex(1)!.GetVisualDescendants().OfType<TextBlock>().First().Opacity);

        // Select all (the title button, then its hotkey after a click elsewhere), enable them all again.
        Click(window, buttons[1]);
        Assert.Equal(ViewModel.Modules.Count, list.SelectedItems!.Count);
        Click(window, list.ContainerFromIndex(0)!);
        Assert.Single(list.SelectedItems!);
        window.KeyPressQwerty(PhysicalKey.M, RawInputModifiers.Control);
        Assert.Equal(ViewModel.Modules.Count, list.SelectedItems!.Count);
        ChooseFromContextMenu(window, list.ContainerFromIndex(0)!, Strings.SettingsModules_Enable);
        Assert.All(ViewModel.Modules, m => Assert.True(m.IsEnabled));

        // Drag the last to the first place.
        var before = ViewModel.Modules.Select(m => m.Name).ToArray();
        Drag(window, list.ContainerFromIndex(before.Length - 1)!, list.ContainerFromIndex(0)!);
        string[] after = [before[^1], .. before[..^1]];
        Assert.Equal(after, ViewModel.Modules.Select(m => m.Name));
        Assert.Equal(after, SavedNames("Modules"));

        // Import the module a pasted link names; a link of a personalize item, or one imported already, adds nothing.
        await PasteAsync(window, " lanberex://module/archive-tools\n");
        Click(window, buttons[0]);
        await Started.Until(() => ViewModel.Modules.Count == after.Length + 1);
        Assert.Equal("Archive tools", SavedNames("Modules")[^1]);
        Click(window, buttons[0]);
        await PasteAsync(window, "lanberex://module/forest");
        Click(window, buttons[0]);
        await Task.Delay(100);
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

        Click(window, categories.ContainerFromIndex(1)!);
        Assert.Equal(["Mountains", "City night"], list.Items.Cast<ModuleItem>().Select(m => m.Name));
        Click(window, categories.ContainerFromIndex(2)!);
        Assert.Equal(["Mountains", "City night", "Click", "Chime"], list.Items.Cast<ModuleItem>().Select(m => m.Name));

        // Reordering the narrowed list puts the items back in the places they had among all.
        Drag(window, list.ContainerFromIndex(3)!, list.ContainerFromIndex(0)!);
        Assert.Equal(["Light blue", "Dark mint", "Chime", "Mountains", "City night", "Click"], SavedNames("Personalize")[..6]);

        // An imported wallpaper shows under the chosen categories; select all takes only what is shown.
        await PasteAsync(window, "lanberex://module/forest");
        Click(window, TitleButtons(page, 1)[0]);
        await Started.Until(() => list.ItemCount == 5);
        Click(window, TitleButtons(page, 1)[1]);
        Assert.Equal(5, ViewModel.Personalize.Count(p => p.IsSelected));

        Click(window, categories.ContainerFromIndex(1)!);
        Click(window, categories.ContainerFromIndex(2)!);
        Assert.Equal(all + 1, list.ItemCount);
    }

    [AvaloniaFact]
    public async Task TheInterfaceSwitchesAndMostOpeningsAreSavedAndComeBackAfterARestart()
    {
        var (window, page) = await SectionAsync(2);
        var expander = page.GetLogicalDescendants().OfType<FASettingsExpander>().First(e => Equals(e.Header, Strings.SettingsModules_UI));
        expander.IsExpanded = true;
        await Task.Delay(100);
        var switches = expander.Items.OfType<FASettingsExpanderItem>().Skip(1).Select(i => (ToggleSwitch)i.Footer!).ToArray();
        foreach (var toggle in switches)
            toggle.IsChecked = !toggle.IsChecked;
        Assert.Equal([true, true, false, true], switches.Select(s => s.IsChecked == true));
        Assert.True(UISettings.WindowBackgroundCustomImage.Value);

        await SectionAsync(0);
        ChooseFromContextMenu(window, page.FindControl<ListBox>("Settings_Modules_ListBox")!.ContainerFromIndex(0)!, Strings.SettingsModules_SetMaxNumberOfOpenings);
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
        ChooseFromContextMenu(window, expander.Items.OfType<FASettingsExpanderItem>().First(), Strings.SettingsModules_ResetDefault, new Point(8, 8));
        Assert.Equal([false, false, true, false], switches.Select(s => s.IsChecked == true));
        Assert.Equal(1, ModuleSettings.MaxNumberOfOpenings.Value);
    }

    [AvaloniaFact]
    public async Task ThePanelListSelectsAndReorders()
    {
        var (window, page) = await SectionAsync(2);
        var expander = page.GetLogicalDescendants().OfType<SettingsExpanderV2>().First();
        Assert.Equal("面板系统", expander.Header);
        expander.IsExpanded = true;
        await Task.Delay(200);
        var list = expander.GetLogicalDescendants().OfType<ListBoxTemplate>().Single();
        var count = expander.GetLogicalDescendants().OfType<TextBlock>().Single(t => t.Name == "BoundsIndicatorHoldButton");
        var preview = expander.Items.OfType<SettingsExpanderPath>().Single();
        list.BringIntoView();
        await Task.Delay(100);
        var selected = ViewModel.Settings_Expander_PannelSystem_ListBox_Items.Count(p => p.IsSelected);

        // A click toggles a panel; the count and the preview (one box per shown panel) follow.
        Click(window, list.ContainerFromIndex(4)!);
        Assert.Equal($"已选 {selected + 1} / 5", count.Text);
        Assert.Equal(selected + 1, ((GeometryGroup)preview.GeometrySource!).Children.Count);
        Assert.True(Saved()["Panels"]![4]!["IsSelected"]!.GetValue<bool>());

        // Dragging reorders; dragged out of the list, a panel is no longer shown.
        var before = ViewModel.Settings_Expander_PannelSystem_ListBox_Items.Select(p => p.Name).ToArray();
        Drag(window, list.ContainerFromIndex(4)!, list.ContainerFromIndex(0)!);
        Assert.Equal([before[4], .. before[..4]], SavedNames("Panels"));
        var first = list.ContainerFromIndex(0)!;
        window.MouseDown(At(window, first), MouseButton.Left);
        window.MouseMove(At(window, first) + new Point(0, -300));
        window.MouseUp(At(window, first) + new Point(0, -300), MouseButton.Left);
        Assert.False(ViewModel.Settings_Expander_PannelSystem_ListBox_Items[0].IsSelected);
        Assert.Equal($"已选 {selected} / 5", count.Text);
        Assert.Equal(before[4], ViewModel.Settings_Expander_PannelSystem_ListBox_Items[0].Name);

        // A double tap moves the shown panels up past the hidden one before them.
        list.ContainerFromIndex(1)!.RaiseEvent(new TappedEventArgs(InputElement.DoubleTappedEvent, null!));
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
        list.BringIntoView();
        await Started.Until(() => list.IsEffectivelyVisible && list.Bounds.Height > 0);

        await PasteAsync(window, "lanberex://module/price-tracker");
        ChooseFromContextMenu(window, list, Strings.SettingsModules_PasteInstall);
        await Started.Until(() => list.ItemCount == installed + 1);
        Assert.Equal($"已安装 {installed + 1} 个", count.Text);
        Assert.Contains("Price tracker", SavedNames("CommunityModules"));

        // The same link again, or a link of no community module, installs nothing.
        ChooseFromContextMenu(window, list, Strings.SettingsModules_PasteInstall);
        await PasteAsync(window, "lanberex://module/unknown");
        ChooseFromContextMenu(window, list, Strings.SettingsModules_PasteInstall);
        await Task.Delay(100);
        Assert.Equal(installed + 1, list.ItemCount);
    }
}
