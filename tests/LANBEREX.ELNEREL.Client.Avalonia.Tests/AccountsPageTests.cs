using System.Diagnostics;
using System.Reflection;
using System.Text.Json.Nodes;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using LANBEREX.Avalonia8.Image2;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.ELNEREL.UI.Views.Pages;
using LANBEREX.ELNEREL.UI.Views.Windows;
using MemoryPack;
using MessagePack;
using ValveKeyValue;

public class AccountsPageTests
{
    /// <summary>
    /// Records the browser and file manager calls in place of the OS.
    /// </summary>
    sealed class PlatformRecorder : IPlatformService
    {
        public List<string> Urls { get; } = [];
        public List<string> Folders { get; } = [];
        public void OpenUrl(string url) => Urls.Add(url);
        public void OpenFolder(string path) => Folders.Add(path);
    }

    /// <summary>
    /// A fresh copy of the Steam client stand-in (stubs/Steam), which the Steam folder setting then points at.
    /// </summary>
    static string SteamStandIn()
    {
        var from = Path.Combine(AppContext.BaseDirectory, "Steam");
        // Each call copies into a new temporary folder, so edits to the VDF files or the log never
        // carry from one test to the next.
        var steam = Directory.CreateTempSubdirectory("steam").FullName;
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
        {
            var to = Path.Combine(steam, Path.GetRelativePath(from, file));
            Directory.CreateDirectory(Path.GetDirectoryName(to)!);
            File.Copy(file, to);
        }
        // The whole platform settings dictionary is replaced, leaving only the Steam entry with
        // this path.
        GameAccountSettings.PlatformSettings.Value = new() { [ISteamService.Steam] = new() { PlatformPath = steam } };
        return steam;
    }

    /// <summary>
    /// The accounts tab of the running program, entered anew on a fresh Steam stand-in.
    /// </summary>
    static async Task<(MainWindow Window, GameAccountPage Page, AccountItems Items, string Steam)> AccountsTabAsync()
    {
        var steam = SteamStandIn();
        var window = await Started.MainWindowAsync();
        var frame = Started.Frame(window);
        if (frame.Content is GameAccountPage)
            frame.Navigate(typeof(SettingsPage));
        frame.Navigate(typeof(GameAccountPage));
        var page = (GameAccountPage)frame.Content!;
        var items = page.GetLogicalDescendants().OfType<AccountItems>().Single();
        await Loaded(items);
        return (window, page, items, steam);
    }

    static async Task Loaded(AccountItems items)
        => await Started.Until(() => !items.ViewModel!.IsLoading && Tiles(items).Count() == items.ViewModel.Accounts.Count);

    static IEnumerable<AppItem> Tiles(Control items) => items.GetVisualDescendants().OfType<AppItem>();

    static AppItem Tile(Control items, string title) => Tiles(items).Single(t => t.Title == title);

    /// <summary>
    /// The control's centre in window coordinates, which the pointer event needs as its position.
    /// </summary>
    static Point Center(Control control, Visual window)
        => control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), window)!.Value;

    /// <summary>
    /// Opens the menu and clicks the entry reached through these texts (submenus first), as a click on it does.
    /// </summary>
    static void Click(FlyoutBase menu, Control target, params string[] texts)
    {
        // The menu is shown at the tile first, as it would be when opened by a click.
        menu.ShowAt(target);
        IEnumerable<object> entries = ((FAMenuFlyout)menu).Items.Cast<object>();
        foreach (var text in texts)
        {
            // Each step matches either a submenu or a plain entry by its text; Single throws if no
            // entry, or more than one, has that text.
            var entry = entries.OfType<FAMenuFlyoutItemBase>().Single(e => (e as FAMenuFlyoutSubItem)?.Text == text || (e as FAMenuFlyoutItem)?.Text == text);
            if (entry is FAMenuFlyoutSubItem sub)
            {
                // The sub item's non-public Open(false) method is called to open the submenu, and
                // the next text is then looked up among its items.
                Invoke(sub, "Open", false);
                entries = sub.Items.Cast<object>();
            }
            else
                Invoke(entry, "OnClick");
        }
        menu.Hide();
    }

    static void Invoke(object target, string method, params object[] args)
        => target.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)!.Invoke(target, args);

    static KVObject Vdf(string path)
    {
        using var stream = File.OpenRead(path);
        // Steam's .vdf files are in the KeyValues1 text format.
        return KVSerializer.Create(KVSerializationFormat.KeyValues1Text).Deserialize(stream);
    }

    static string[] StartsLog(string steam)
        => File.Exists(Path.Combine(steam, "starts.log")) ? File.ReadAllLines(Path.Combine(steam, "starts.log")) : [];

    [AvaloniaFact]
    public async Task TheTilesListTheUsersSteamRemembers()
    {
        var (_, _, items, _) = await AccountsTabAsync();

        Assert.Equal(["Alice", "Bobby", "Carol"], Tiles(items).Select(t => t.Title));
        var alice = Tile(items, "Alice");
        // A tile's description is the account's last login time, a Unix time in seconds shown in
        // local time.
        Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(1700000000).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss"), alice.Description);
        Assert.Equal("alice", ((TextBlock)((Panel)alice.Tags!).Children[0]).Text);
        bool Shown(AppItem tile, Func<Control, bool> part) => ((Panel)tile.Status!).Children.Single(part).IsVisible;
        // A tile's status panel holds a Border that marks the most recent account and a symbol
        // icon that marks a remembered one.
        bool Recent(AppItem tile) => Shown(tile, c => c is Border);
        bool Remembered(AppItem tile) => Shown(tile, c => c is FASymbolIcon);
        Assert.Equal([true, false, false], Tiles(items).Select(Recent));
        Assert.Equal([true, false, true], Tiles(items).Select(Remembered));
    }

    [AvaloniaFact]
    public async Task SwitchingStopsSteamMakesTheAccountTheLoginAndStartsSteamAsAsked()
    {
        var (window, _, items, steam) = await AccountsTabAsync();
        try
        {
            async Task SwitchedAsync(int starts)
            {
                // Each switch writes two lines, "shutdown" then "start", so after n switches the
                // log has 2n lines.
                await Started.Until(() => StartsLog(steam).Length == 2 * starts);
                await Loaded(items);
                // The next switch waits until this one has ended.
                await Started.Until(() => items.ViewModel!.SwapToAccountCommand.CanExecute(null));
            }

            // A double tap on a tile switches to it (raised as the gesture recogniser does: two clicks in a row
            // are too slow for it on a busy machine).
            var bob = Tile(items, "Bobby");
            // The press is a left mouse button press at the tile's centre, and it becomes the
            // source of the DoubleTapped event raised next.
            PointerEventArgs press = new(InputElement.PointerPressedEvent, bob, new Avalonia.Input.Pointer(Avalonia.Input.Pointer.GetNextFreeId(), PointerType.Mouse, true),
                window, Center(bob, window), 0, new(RawInputModifiers.LeftMouseButton, PointerUpdateKind.LeftButtonPressed), KeyModifiers.None);
            bob.RaiseEvent(new TappedEventArgs(InputElement.DoubleTappedEvent, press));
            await SwitchedAsync(1);
            // Switching stopped Steam and then started it as bob, online and with no extra
            // arguments.
            Assert.Equal(["shutdown", "start user=bob offline=0 args="], StartsLog(steam));
            Assert.True(Tile(items, "Bobby").DataContext is SteamAccount { MostRecent: true });
            Assert.False(Tile(items, "Alice").DataContext is SteamAccount { MostRecent: true });

            // The offline menu starts Steam offline, without the warning.
            var carol = Tile(items, "Carol");
            Click(carol.ContextFlyout!, carol, "以离线模式启动");
            await SwitchedAsync(2);
            // The slice skips the two lines of the earlier switch.
            Assert.Equal(["shutdown", "start user=carol offline=1 args="], StartsLog(steam)[2..]);
            // Carol's entry in loginusers.vdf, keyed by her SteamID64, gets SkipOfflineModeWarning
            // set to "1".
            var user = Vdf(Path.Combine(steam, "config", "loginusers.vdf")).Children.Single(u => u.Name == "76561198000000003");
            Assert.Equal("1", user["SkipOfflineModeWarning"].ToString());

            // A status from the state menu replaces an earlier offline start.
            carol = Tile(items, "Carol");
            Click(carol.ContextFlyout!, carol, "登录为", "隐身");
            await SwitchedAsync(3);
            Assert.Equal(["shutdown", "start user=carol offline=0 args=steam://friends/status/invisible"], StartsLog(steam)[4..]);

            // The menu's plain switch keeps the account's chosen status.
            var alice = Tile(items, "Alice");
            Click(alice.MoreFlyout!, alice, "切换到此账号");
            await SwitchedAsync(4);
            Assert.Equal(["shutdown", "start user=alice offline=0 args="], StartsLog(steam)[6..]);
        }
        finally
        {
            Process.Start(Path.Combine(steam, "steam.sh"), "-shutdown")!.WaitForExit();
        }
    }

    [AvaloniaFact]
    public async Task TheMenuCopiesTheSteamIdsAndProfileAndOpensTheProfileSites()
    {
        var (window, _, items, _) = await AccountsTabAsync();
        var alice = Tile(items, "Alice");
        async Task<string?> CopiedAsync(params string[] texts)
        {
            // The clipboard is cleared first, so an earlier copy cannot satisfy the next check.
            await window.Clipboard!.ClearAsync();
            Click(alice.ContextFlyout!, alice, [Strings.Copy, .. texts]);
            return await window.Clipboard.TryGetTextAsync();
        }

        // Worked example: 76561198000000001 − 76561197960265728 = 39734273, the SteamID32;
        // 39734273 = 2 × 19867136 + 1, which gives STEAM_0:1:19867136 and [U:1:39734273].
        Assert.Equal("STEAM_0:1:19867136", await CopiedAsync("复制 SteamID", "SteamID [STEAM0:~]"));
        Assert.Equal("[U:1:39734273]", await CopiedAsync("复制 SteamID", "SteamID3 [U:1:~]"));
        Assert.Equal("39734273", await CopiedAsync("复制 SteamID", "SteamID32"));
        Assert.Equal("76561198000000001", await CopiedAsync("复制 SteamID", "SteamID64 7656~"));
        Assert.Equal("https://steamcommunity.com/profiles/76561198000000001", await CopiedAsync("复制个人资料", "社区 URL"));
        Assert.Equal("Alice", await CopiedAsync("复制个人资料", "Steam 昵称"));
        Assert.Equal("alice", await CopiedAsync("复制个人资料", "Steam 用户名"));

        var platform = IPlatformService.Instance;
        PlatformRecorder recorder = new();
        // The recorder takes the place of the platform service, so the sites are recorded instead
        // of opened, and the finally block puts the original back.
        IPlatformService.Instance = recorder;
        try
        {
            foreach (var site in new[] { "Steam 社区", "SteamRep", "SteamRepCN", "SteamDB", "SteamGifts", "SteamTrades", "Achievement Stats", "Backpack.tf" })
                Click(alice.ContextFlyout!, alice, Strings.View, site);
        }
        finally
        {
            IPlatformService.Instance = platform;
        }
        // The URLs are expected in the order the menu entries were clicked, each built from
        // Alice's SteamID64.
        Assert.Equal(
        [
            "https://steamcommunity.com/profiles/76561198000000001",
            "https://steamrep.com/search?q=76561198000000001",
            "https://steamrepcn.com/profiles/76561198000000001",
            "https://steamdb.info/calculator/?player=76561198000000001",
            "https://www.steamgifts.com/go/user/76561198000000001",
            "https://www.steamtrades.com/user/76561198000000001",
            "https://www.achievementstats.com/index.php?action=profile&playerId=76561198000000001",
            "https://backpack.tf/profiles/76561198000000001",
        ], recorder.Urls);
    }

    [AvaloniaFact]
    public async Task TheUserdataFolderOpensInTheFileManagerOrTheErrorShowsWithoutSteam()
    {
        var (window, _, items, steam) = await AccountsTabAsync();
        var bob = Tile(items, "Bobby");
        var platform = IPlatformService.Instance;
        PlatformRecorder recorder = new();
        IPlatformService.Instance = recorder;
        try
        {
            Click(bob.ContextFlyout!, bob, Strings.OpenUserDataFolder);
            // Bob's userdata folder is named by his 32-bit id, 39734274, under the Steam folder.
            Assert.Equal([Path.Combine(steam, "userdata", "39734274")], recorder.Folders);

            // The path now points at a folder that does not exist.
            GameAccountSettings.PlatformSettings.Value = new() { [ISteamService.Steam] = new() { PlatformPath = Path.Combine(steam, "gone") } };
            Click(bob.ContextFlyout!, bob, Strings.OpenUserDataFolder);
            // No second folder is opened; the error text appears in the window instead.
            Assert.Single(recorder.Folders);
            await Started.Until(() => window.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == Strings.Error_CurrentSteamPathIncorrect && t.IsEffectivelyVisible));
        }
        finally
        {
            IPlatformService.Instance = platform;
        }
    }

    [AvaloniaFact]
    public async Task ARemarkIsKeptAndADeletedAccountLeavesSteamsList()
    {
        var (window, _, items, steam) = await AccountsTabAsync();
        var carol = Tile(items, "Carol");

        Click(carol.ContextFlyout!, carol, "修改备注名");
        await Started.Until(() => window.OwnedWindows.OfType<MessageBoxWindow>().Any());
        var dialog = window.OwnedWindows.OfType<MessageBoxWindow>().Single();
        dialog.GetLogicalDescendants().OfType<TextBox>().Single().Text = "Work";
        dialog.GetLogicalDescendants().OfType<Button>().Single(b => b.IsDefault).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        var remark = ((Panel)carol.Tags!).Children.OfType<TextBlock>().Last();
        // The remark appears in parentheses after the account name.
        await Started.Until(() => remark.IsVisible && remark.Text == "(Work)");
        var saved = JsonNode.Parse(File.ReadAllText(Path.Combine(Startup.Instance.DataFolder, "GameAccountSettings.json")))!;
        // Remarks are saved in GameAccountSettings.json, keyed by the account's SteamID64.
        Assert.Equal("Work", saved["AccountRemarks"]!["76561198000000003"]!.GetValue<string>());

        var bob = Tile(items, "Bobby");
        Click(bob.ContextFlyout!, bob, Strings.Delete);
        await Loaded(items);
        Assert.Equal(["Alice", "Carol"], Tiles(items).Select(t => t.Title));
        // Deleting removes Bob both from the tiles and from Steam's loginusers.vdf.
        Assert.Equal(["76561198000000001", "76561198000000003"], Vdf(Path.Combine(steam, "config", "loginusers.vdf")).Children.Select(u => u.Name));

        // Entering the tab again reads Steam's list anew, with the remark.
        Started.Frame(window).Navigate(typeof(SettingsPage));
        Started.Frame(window).Navigate(typeof(GameAccountPage));
        await Loaded(items);
        Assert.Equal(["Alice", "Carol"], Tiles(items).Select(t => t.Title));
        Assert.Equal("Work", Tile(items, "Carol").DataContext is IAccount a ? a.AliasName : null);
    }

    [AvaloniaFact]
    public async Task FamilySharingListsTheDevicesAndWritesBackEachChange()
    {
        var (window, page, _, steam) = await AccountsTabAsync();
        page.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, Strings.GameAccount_FamilyShareManage))
            .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        SteamFamilyShareManagePage? share = null;
        // The wait lasts until the sharing page shows all three devices and every image has been
        // laid out with a width, so clicks land on real positions.
        await Started.Until(() => (share = window.GetVisualDescendants().OfType<SteamFamilyShareManagePage>().FirstOrDefault()) is not null
            && Tiles(share).Count() == 3 && share.GetVisualDescendants().OfType<Image2>().All(i => i.Bounds.Width > 0));
        (string Device, bool Revoked)[] Saved() => Vdf(Path.Combine(steam, "config", "config.vdf")).Children.Single().Children.Single().Children.Single()
            .Children.Single(c => c.Name == "AuthorizedDevice").Children.Select(d => (d["description"].ToString()!, d["revoked"]?.ToString() == "1")).ToArray();
        ToggleSwitch Switch(string device) => Tile(share!, device).GetVisualDescendants().OfType<ToggleSwitch>().Single();

        Assert.Equal(["LIVING-ROOM-PC", "CAROL-LAPTOP", "STEAMDECK"], Tiles(share!).Select(t => t.Title));
        // A switch is on when the device is not revoked: the first two devices are allowed and the
        // Steam Deck is revoked.
        Assert.Equal([true, true, false], Tiles(share!).Select(t => Switch(t.Title!).IsChecked == true));

        // Clicks reach the switches and buttons in the rows that can be dragged.
        await Started.ClickAsync(window, Switch("LIVING-ROOM-PC"));
        // Saved walks down config.vdf, one single child per level, to AuthorizedDevice and lists
        // each device's description and whether its revoked value is "1"; clicking the first
        // switch has revoked that device.
        Assert.Equal([("LIVING-ROOM-PC", true), ("CAROL-LAPTOP", false), ("STEAMDECK", true)], Saved());
        await Started.ClickAsync(window, Switch("STEAMDECK"));
        Assert.Equal([("LIVING-ROOM-PC", true), ("CAROL-LAPTOP", false), ("STEAMDECK", false)], Saved());

        var laptop = Tile(share!, "CAROL-LAPTOP");
        // The row's only button with a flyout is its more button, and clicking it must open the
        // more menu.
        await Started.ClickAsync(window, laptop.GetVisualDescendants().OfType<Button>().Single(b => b.Flyout is not null));
        Assert.True(laptop.MoreFlyout!.IsOpen);
        Click(laptop.MoreFlyout, laptop, Strings.Text_Delete);
        await Started.Until(() => Tiles(share!).Count() == 2);
        Assert.Equal([("LIVING-ROOM-PC", true), ("STEAMDECK", false)], Saved());

        // Dropping one row on another reorders the devices, and the new order is written to
        // config.vdf.
        await Started.DragAsync(window, Tile(share!, "LIVING-ROOM-PC"), Tile(share!, "STEAMDECK"));
        Assert.Equal([("STEAMDECK", false), ("LIVING-ROOM-PC", true)], Saved());

        // Closing the dialog and waiting until the main window is no longer busy lets later tests
        // use the window.
        share!.FindLogicalAncestorOfType<FAContentDialog>()!.Hide();
        await Started.Until(() => !MainWindowUiActivity.IsActive);
    }

    [Fact]
    public void PlatformSettingsRoundTripThroughMemoryPackAndMessagePack()
    {
        PlatformSettings settings = new() { PlatformPath = "/steam" };

        Assert.Equal("/steam", MemoryPackSerializer.Deserialize<PlatformSettings>(MemoryPackSerializer.Serialize(settings))!.PlatformPath);
        // The xUnit test's cancellation token is passed to both MessagePack calls.
        var token = TestContext.Current.CancellationToken;
        Assert.Equal("/steam", MessagePackSerializer.Deserialize<PlatformSettings>(MessagePackSerializer.Serialize(settings, cancellationToken: token), cancellationToken: token).PlatformPath);
    }
}
