/*
 * Drives the settings page of the running headless app and checks that each change takes effect in
 * the app at once: theme, accent colour, language, font, window background, menu order and menu
 * names. Some changes are also checked in UISettings.json in the data folder, and a later
 * Startup.InitAsync restores what that file holds. Controls are reached through SettingsTabAsync
 * and Row, which finds a settings row by its header text, and tests set control properties or run
 * commands directly; dragging and dialog waits go through helpers on Started. The main window, its
 * tab list and the settings are shared by all tests.
 */
using System.Text.Json.Nodes;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.VisualTree;
using FluentAvalonia.Styling;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Enums;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Pages;
using LANBEREX.ELNEREL.UI.Views.Windows;

public class SettingsPageTests
{
    /// <summary>
    /// The settings tab of the running program's main window.
    /// </summary>
    static async Task<(MainWindow Window, Settings_UI Page)> SettingsTabAsync()
    {
        var window = await Started.MainWindowAsync();
        var frame = Started.Frame(window);
        // Navigates only when needed; later visits find the same Settings_UI instance, which the
        // start-page test checks.
        if (frame.Content is not SettingsPage)
            frame.Navigate(typeof(SettingsPage));
        // The page is nested as SettingsPage, then ScrollViewer, then Settings_UI; each cast
        // throws if that nesting changes.
        var page = (Settings_UI)((ScrollViewer)((SettingsPage)frame.Content!).Content!).Content!;
        // Runs a layout pass so the visual tree under the page exists before tests search it.
        window.UpdateLayout();
        return (window, page);
    }

    /// <summary>
    /// The setting row whose header shows this text.
    /// </summary>
    static FASettingsExpander Row(Settings_UI page, string header)
        => page.GetLogicalDescendants().OfType<FASettingsExpander>().Single(e => Equals(e.Header, header));

    /// <summary>
    /// Reads the file again on every call, so the result is whatever the settings code last wrote.
    /// </summary>
    static JsonObject SavedUISettings()
        => JsonNode.Parse(File.ReadAllText(Path.Combine(Startup.Instance.DataFolder, "UISettings.json")))!.AsObject();

    /// <summary>
    /// The main window's tab view models in menu order; the reorder and rename tests change this
    /// shared list.
    /// </summary>
    static IList<TabItemViewModel> Tabs => IViewModelManager.Instance.MainWindow.TabItems;

    [AvaloniaFact]
    public async Task TheChosenStartPageOpensAtTheNextStart()
    {
        var (window, page) = await SettingsTabAsync();
        // Each row's Footer holds its editing control; here it is a ComboBox whose items are the
        // tab view models.
        var box = (ComboBox)Row(page, Strings.Settings_UI_StartDefaultPage).Footer!;
        // None chosen yet: the combo shows the first tab, the page that opened.
        await Started.Until(() => box.SelectedItem == Tabs[0]);

        var test = Tabs.Single(t => t.Name == "Test");
        // The language round trips below rebuild the menu's tab headers, and the box must still
        // point to the same view model afterwards.
        box.SelectedItem = test;
        // The menu's tabs move when the language changes: the choice stays.
        UISettings.Language.Value = "en";
        UISettings.Language.Value = "zh-Hans";
        await Started.Until(() => box.SelectedItem == test);
        // Also while another tab is shown: back on the settings tab, the box shows the choice.
        Started.Frame(window).Navigate(typeof(TestPage));
        UISettings.Language.Value = "en";
        UISettings.Language.Value = "zh-Hans";
        // Coming back to the settings tab reuses the cached page, so the choice made here has to
        // survive while another page was shown.
        Started.Frame(window).Navigate(typeof(SettingsPage));
        Assert.Same(page, ((ScrollViewer)((SettingsPage)Started.Frame(window).Content!).Content!).Content);
        await Started.Until(() => box.SelectedItem == test);
        // Re-initialising startup reloads the settings from disk, and SetStartDefaultPageName then
        // navigates the frame to the saved tab.
        await Startup.Instance.InitAsync(default);
        window.SetStartDefaultPageName();

        // The choice is saved under the tab's Name, not its shown header.
        Assert.Equal("Test", SavedUISettings()["StartDefaultPageName"]!.GetValue<string>());
        Assert.IsType<TestPage>(Started.Frame(window).Content);

        // A page that is no longer there: the first tab opens.
        UISettings.StartDefaultPageName.Value = "Gone";
        // An unknown name falls back to the page type of Tabs[0].
        window.SetStartDefaultPageName();
        Assert.Equal(Tabs[0].PageType, Started.Frame(window).Content!.GetType());
    }

    [AvaloniaFact]
    public async Task TheAdvertisementSwitchIsOnlyForASignedInSponsor()
    {
        var (_, page) = await SettingsTabAsync();
        var row = Row(page, Strings.Settings_UI_ShowAdvertisement);
        // Two switches control this row. The Border around the row is enabled only for a signed-in
        // user, and the row itself only for a sponsor. Signed out, the border is disabled; a
        // normal user enables the border but not the row; a sponsor enables both.
        var border = (Border)row.Parent!;
        Assert.False(border.IsEnabled);

        UserService.Current.User = new(UserType.Normal);
        Assert.True(border.IsEnabled);
        Assert.False(row.IsEnabled);

        UserService.Current.User = new(UserType.Sponsor);
        Assert.True(row.IsEnabled);
        // Signs out again so later tests start with no user.
        UserService.Current.User = null;
    }

    [AvaloniaFact]
    public async Task TheThemeAppliesAtOnceAndAfterARestart()
    {
        var (_, page) = await SettingsTabAsync();
        var box = (ComboBox)Row(page, Strings.Settings_UI_Theme).Footer!;

        // The theme applies at once, and the enum's integer value is saved under "Theme".
        box.SelectedItem = AppTheme.Dark;
        Assert.Equal(ThemeVariant.Dark, App.Instance.ActualThemeVariant);
        Assert.Equal((int)AppTheme.Dark, SavedUISettings()["Theme"]!.GetValue<int>());

        // Writes Light into the saved file by hand and re-initialises, as a restart would; both
        // the app's variant and the combo follow the file.
        var saved = SavedUISettings();
        saved["Theme"] = (int)AppTheme.Light;
        File.WriteAllText(Path.Combine(Startup.Instance.DataFolder, "UISettings.json"), saved.ToJsonString());
        await Startup.Instance.InitAsync(default);
        Assert.Equal(ThemeVariant.Light, App.Instance.ActualThemeVariant);
        Assert.Equal(AppTheme.Light, box.SelectedItem);

        // FollowingSystem sets the requested variant to Default, which leaves the actual variant
        // to the platform.
        box.SelectedItem = AppTheme.FollowingSystem;
        Assert.Equal(ThemeVariant.Default, App.Instance.RequestedThemeVariant);
    }

    [AvaloniaFact]
    public async Task ACustomAccentColourColoursTheAccentSwatches()
    {
        var (_, page) = await SettingsTabAsync();
        // ColorListBox and AccentCustom are looked up by name in the page's name scope.
        var colors = page.FindControl<ListBox>("ColorListBox")!;
        var red = Color.Parse("#E81123");

        // The custom option is chosen first, then a colour. The pick turns the system accent
        // setting off, stores the colour as text, and sets CustomAccentColor on the
        // FluentAvaloniaTheme.
        page.FindControl<RadioButton>("AccentCustom")!.IsChecked = true;
        colors.SelectedItem = red;

        Assert.False(UISettings.UseSystemThemeAccent.Value);
        Assert.Equal(red, Color.Parse(UISettings.ThemeAccent.Value));
        Assert.Equal(red, App.Instance.Styles.OfType<FluentAvaloniaTheme>().Single().CustomAccentColor);
        // The swatch is the Border whose child TextBlock reads SystemAccentColor; its brush takes
        // the custom colour.
        var swatch = page.GetLogicalDescendants().OfType<Border>().First(b => b.Child is TextBlock { Text: "SystemAccentColor" });
        Assert.Equal(red, ((ISolidColorBrush)swatch.Background!).Color);

        // The first radio button in the accent row's footer is the system option, and checking it
        // clears the custom colour.
        var system = (RadioButton)((StackPanel)Row(page, Strings.Settings_UI_ThemeAccent).Footer!).Children[0];
        system.IsChecked = true;
        Assert.Null(App.Instance.Styles.OfType<FluentAvaloniaTheme>().Single().CustomAccentColor);
    }

    [AvaloniaFact]
    public async Task SwitchingTheLanguageChangesThePageTextsAtOnce()
    {
        var (_, page) = await SettingsTabAsync();
        // The row is found by its header in the zh-Hans text, so this test expects the page to
        // start in that language.
        var box = (ComboBox)Row(page, "语言").Footer!;

        // Switching to en relabels headers and the page's first TextBlock, its first section
        // title, without reloading the page, and saves the key.
        box.SelectedItem = ResourceService.Languages.Single(l => l.Key == "en");
        Assert.Equal("Language", Row(page, "Language").Header);
        Assert.Equal("Appearance", page.GetLogicalDescendants().OfType<TextBlock>().First().Text);
        Assert.Equal("en", UISettings.Language.Value);

        // Switching back restores the zh-Hans text, so later tests find the language they expect.
        box.SelectedItem = ResourceService.Languages.Single(l => l.Key == "zh-Hans");
        Assert.Equal("界面", page.GetLogicalDescendants().OfType<TextBlock>().First().Text);
    }

    [AvaloniaFact]
    public async Task TheAppFontFollowsTheChosenFont()
    {
        var (_, page) = await SettingsTabAsync();
        var box = (ComboBox)Row(page, Strings.Settings_UI_Font).Footer!;
        // The font list holds name and value pairs. The selection starts on the default-font label
        // paired with an empty value, and the test picks the list's last entry.
        var font = Assert.IsType<KeyValuePair<string, string>>(box.Items[^1]);
        var themeFont = new KeyValuePair<string, string>(Strings.Settings_UI_DefaultFont, "");
        Assert.Equal(themeFont, box.SelectedItem);

        // Choosing a font stores its value and puts a FontFamily of that name under
        // ContentControlThemeFontFamily in the app's resources.
        box.SelectedItem = font;

        Assert.Equal(font.Value, UISettings.FontName.Value);
        Assert.Equal(font.Value, ((FontFamily)App.Instance.Resources["ContentControlThemeFontFamily"]!).Name);

        // Back to the theme's font.
        box.SelectedItem = themeFont;
        // An empty value stands for the theme's font: the setting becomes empty and the resource
        // key is removed.
        Assert.Equal("", UISettings.FontName.Value);
        Assert.False(App.Instance.Resources.ContainsKey("ContentControlThemeFontFamily"));
    }

    [AvaloniaFact]
    public async Task TheMainWindowShowsTheBackgroundSettings()
    {
        var (window, page) = await SettingsTabAsync();
        var image = Path.Combine(Startup.Instance.DataFolder, "background.png");
        // Copies the sample picture from the test output into the data folder, so the path set
        // below points inside that folder.
        File.Copy(Path.Combine(AppContext.BaseDirectory, "background.png"), image, true);

        ((ComboBox)Row(page, Strings.Settings_UI_WindowBackgroundMaterial).Footer!).SelectedItem = WindowBackgroundMaterial.Transparent;
        ((Slider)Row(page, Strings.Settings_UI_WindowBackgroundOpacity).Footer!).Value = 0.5;
        ((ToggleSwitch)Row(page, Strings.Settings_UI_CustomBackgroundImage).Footer!).IsChecked = true;
        // The image path is written to the setting directly, without any file picker.
        UISettings.WindowBackgroundCustomImagePath.Value = image;
        // The stretch combo has no row header to search for, so it is found as the first ComboBox
        // that offers Fill.
        page.GetLogicalDescendants().OfType<ComboBox>().First(b => b.Items.Contains(XamlMediaStretch.Fill)).SelectedItem = XamlMediaStretch.Uniform;

        // The Transparent material becomes a single Transparent hint on the window.
        Assert.Equal([WindowTransparencyLevel.Transparent], window.TransparencyLevelHint);
        // The window content is a Panel whose first layer carries the opacity and whose second
        // layer is the background Image.
        var layers = ((Panel)window.Content!).Children;
        Assert.Equal(0.5, layers[0].Opacity);
        var background = (Image)layers[1];
        Assert.True(background.IsVisible);
        Assert.Equal(Stretch.Uniform, background.Stretch);
        Assert.NotNull(background.Source);
        var preview = page.GetLogicalDescendants().OfType<Image>().First();
        // The page's first Image is the preview; it must show the same picture, compared by size.
        Assert.Equal(background.Source!.Size, preview.Source!.Size);

        ((ToggleSwitch)Row(page, Strings.Settings_UI_CustomBackgroundImage).Footer!).IsChecked = false;
        // Turning the switch off hides the background layer.
        Assert.False(background.IsVisible);
    }

    [AvaloniaFact]
    public async Task DraggingAMenuRowReordersTheMenu()
    {
        var (window, page) = await SettingsTabAsync();
        // The menu order list is the only ItemsControl with the DraggableOrder class.
        var list = page.GetLogicalDescendants().OfType<ItemsControl>().Single(i => i.Classes.Contains("DraggableOrder"));
        ((FASettingsExpander)list.FindLogicalAncestorOfType<FASettingsExpanderItem>()!.Parent!).IsExpanded = true;
        // Expanding the row and running layout create the item containers that ContainerFromIndex
        // returns; before that they can be null, which RowNames allows for.
        window.UpdateLayout();
        var before = Tabs.Select(t => t.Name).ToArray();
        // Each row shows the tab's name as the menu shows it, in the current language.
        string?[] RowNames() => Tabs.Select((_, i) => list.ContainerFromIndex(i)?.GetVisualDescendants().OfType<TextBlock>().FirstOrDefault()?.Text).ToArray();
        // Rows show the tab headers in menu order, and a language round trip must relabel them and
        // then restore them.
        Assert.Equal(Tabs.Select(t => t.Header), RowNames());
        Assert.Contains("设置", RowNames());
        UISettings.Language.Value = "en";
        await Started.Until(() => RowNames().Contains("Settings"));
        UISettings.Language.Value = "zh-Hans";
        await Started.Until(() => RowNames().SequenceEqual(Tabs.Select(t => t.Header)));

        // Dragging the first row onto the second swaps the two.
        await Started.DragAsync(window, list.ContainerFromIndex(0)!, list.ContainerFromIndex(1)!);

        // The expected order swaps the first two names and keeps the rest, for example [A, B, C]
        // becomes [B, A, C].
        string[] after = [before[1], before[0], .. before[2..]];
        Assert.Equal(after, Tabs.Select(t => t.Name));
        Assert.Equal(after, UISettings.MenuOrder.Value);
        // The navigation view's items source must follow the same new order.
        Assert.Equal(after, ((IEnumerable<TabItemViewModel>)window.GetVisualDescendants().OfType<FANavigationView>().First().MenuItemsSource!).Select(t => t.Name));

        // At the next start the saved order is applied.
        UISettings.MenuOrder.Value = before;
        // Writes the old order back and applies the menu settings as a start would; this also
        // undoes the drag for later tests.
        IViewModelManager.Instance.MainWindow.ApplyMenuSettings();
        Assert.Equal(before, Tabs.Select(t => t.Name));
    }

    [AvaloniaFact]
    public async Task RenamingAMenuEntryAsksForTheNameAndKeepsItUnlessCancelledOrBlank()
    {
        var (window, page) = await SettingsTabAsync();
        var tab = Tabs.Single(t => t.Name == "Test");
        var header = tab.Header;

        async Task RenameAsync(string text, bool ok)
        {
            // Runs the page's rename command for the tab; the dialog opens as an owned
            // MessageBoxWindow while MainWindowUiActivity reports active.
            page.ChangeMenuHeaderCommand.Execute(tab);
            await Started.Until(() => window.OwnedWindows.OfType<MessageBoxWindow>().Any());
            Assert.True(MainWindowUiActivity.IsActive);
            var dialog = window.OwnedWindows.OfType<MessageBoxWindow>().Single();
            dialog.GetLogicalDescendants().OfType<TextBox>().Single().Text = text;
            // The dialog must hold exactly one default and one non-default button; ok picks the
            // default one.
            dialog.GetLogicalDescendants().OfType<Button>().Single(b => b.IsDefault == ok)
                .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            // Waits for the dialog to be fully done before the caller checks the header.
            await Started.Until(() => !MainWindowUiActivity.IsActive);
        }

        // Cancelling and whitespace-only text both leave the header as it was; only a confirmed
        // non-blank name is applied and saved under the tab's Name.
        await RenameAsync("Renamed", ok: false);
        Assert.Equal(header, tab.Header);
        await RenameAsync("  ", ok: true);
        Assert.Equal(header, tab.Header);
        await RenameAsync("Renamed", ok: true);
        Assert.Equal("Renamed", tab.Header);
        Assert.Equal("Renamed", UISettings.MenuHeaders.Value["Test"]);
    }
}
