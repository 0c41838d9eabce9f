/*
 * Headless UI tests of the running program's accelerator tab. One test covers the project groups,
 * whose ticks are saved to AcceleratorSettings.json and read again by Startup.InitAsync. Another
 * covers the proxy settings, each saved to ProxySettings.json as soon as it changes, read back at
 * the next start and put back by the reset button. A third drives the DNS list dialog. The tests
 * share one program instance and its data folder, so each ends by putting its settings back to an
 * empty or default state.
 */
using System.Text.Json.Nodes;
using System.Net.NetworkInformation;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Enums;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.ELNEREL.UI.Views.Pages;
using LANBEREX.ELNEREL.UI.Views.Windows;

public class AcceleratorPageTests
{
    /// <summary>
    /// The accelerator tab of the running program's main window, opened from its menu entry.
    /// </summary>
    static async Task<(MainWindow Window, AcceleratorPage Page)> AcceleratorTabAsync()
    {
        var window = await Started.MainWindowAsync();
        var frame = Started.Frame(window);
        // The tab is reached by selecting its tab item in the navigation view, and only when the
        // frame shows another page.
        if (frame.Content is not AcceleratorPage)
            window.GetVisualDescendants().OfType<FANavigationView>().First().SelectedItem =
                IViewModelManager.Instance.MainWindow.TabItems.Single(t => t.Name == "Accelerator");
        // The wait lasts until the page's template has produced the DNS editor, so the tests can
        // find its controls.
        await Started.Until(() => frame.Content is AcceleratorPage page && page.GetVisualDescendants().OfType<DnsListEditor>().Any());
        // The groups, read again at each start, are shown at the next layout pass.
        window.UpdateLayout();
        return (window, (AcceleratorPage)frame.Content!);
    }

    /// <summary>
    /// Reads the settings file from the data folder, so assertions check what was written to disk
    /// and not the in-memory values.
    /// </summary>
    static JsonObject Saved(string file)
        => JsonNode.Parse(File.ReadAllText(Path.Combine(Startup.Instance.DataFolder, file + ".json")))!.AsObject();

    /// <summary>
    /// Runs the bound command with its parameter directly; a button without a Command would throw
    /// here.
    /// </summary>
    static void Click(Button button) => button.Command!.Execute(button.CommandParameter);

    /// <summary>
    /// The footer control of the setting row whose text is this.
    /// </summary>
    static T Footer<T>(Control page, string text) where T : Control
        => (T)page.GetLogicalDescendants().OfType<FASettingsExpanderItem>()
            .Single(i => i.Content is TextBlock t && t.Text == text).Footer!;

    [AvaloniaFact]
    public async Task TheGroupsShowTheirProjectTreesAndEachTickIsSavedAndReadBack()
    {
        var (_, page) = await AcceleratorTabAsync();
        // Only the group expanders have a StackPanel header (tick box and name), which leaves the
        // other expanders on the page out.
        var expanders = page.GetLogicalDescendants().OfType<FASettingsExpander>()
            .Where(e => e.Header is StackPanel).ToArray();
        Assert.Equal(["Steam", "GitHub", "Discord"], expanders.Select(e => ((StackPanel)e.Header!).Children.OfType<TextBlock>().Single().Text));

        var steam = expanders[0];
        steam.IsExpanded = true;
        var tree = steam.GetLogicalDescendants().OfType<TreeView>().Single();
        // The tree sits inside an expander item that uses the SettingsExpanderItem2 theme.
        Assert.Same(App.Instance.FindResource("SettingsExpanderItem2"), ((FASettingsExpanderItem)tree.Parent!).Theme);
        // Tree item containers are made during layout, so the test waits for them instead of
        // reading them at once.
        await Started.Until(() => tree.ContainerFromIndex(1) is TreeViewItem);
        var community = (TreeViewItem)tree.ContainerFromIndex(1)!;
        community.IsExpanded = true;
        await Started.Until(() => community.ContainerFromIndex(0) is TreeViewItem);
        var images = (TreeViewItem)community.ContainerFromIndex(0)!;
        var imagesBox = images.GetVisualDescendants().OfType<CheckBox>().First();
        Assert.Equal("Steam 社区图片", ((TextBlock)imagesBox.Content!).Text);
        Assert.Equal("steamuserimages-a.akamaihd.net", images.GetVisualDescendants().OfType<TextBlock>().Last().Text);
        Assert.True(imagesBox.IsChecked);

        // Unticking a nested project and ticking a whole group should each save at once, with no
        // separate save step.
        imagesBox.IsChecked = false;
        var githubBox = ((StackPanel)expanders[1].Header!).Children.OfType<CheckBox>().Single();
        githubBox.IsChecked = true;

        var saved = Saved("AcceleratorSettings")["ProjectEnables"]!;
        // A nested project's key is its path of names joined with "/", while a group's key is its
        // name alone.
        Assert.False(saved["Steam/Steam 社区/Steam 社区图片"]!.GetValue<bool>());
        Assert.True(saved["GitHub"]!.GetValue<bool>());

        // After a restart the groups are read again from the data file, with the saved ticks.
        await Startup.Instance.InitAsync(default);
        var groups = AccelerateProjectService.Groups;
        Assert.True(groups.Single(g => g.Name == "GitHub").IsEnable);
        var reloaded = groups.Single(g => g.Name == "Steam").Projects.Single(p => p.Name == "Steam 社区");
        // The parent project stays enabled even though its only child was switched off.
        Assert.True(reloaded.IsEnable);
        Assert.False(reloaded.Children.Single().IsEnable);
        // The page rebuilds its group expanders from the reloaded groups, so the test waits until
        // the GitHub one is bound and ticked.
        await Started.Until(() => page.GetLogicalDescendants().OfType<FASettingsExpander>()
            .Any(e => e.DataContext is AccelerateProjectGroupDTO { Name: "GitHub" } && ((StackPanel)e.Header!).Children.OfType<CheckBox>().Single().IsChecked == true));

        // Clearing the saved ticks and loading again leaves the groups in their default state for
        // later tests.
        AcceleratorSettings.ProjectEnables.Value = [];
        AccelerateProjectService.Load();
    }

    [AvaloniaFact]
    public async Task EachProxySettingSavesAtOnceComesBackAfterARestartAndResetRestoresTheDefaults()
    {
        var (_, page) = await AcceleratorTabAsync();
        var settings = page.GetLogicalDescendants().OfType<ProxySettingsPage>().Single();
        var address = Footer<FAComboBox>(settings, "代理监听地址");
        Assert.Contains("127.0.0.1", address.Items);
        // The two-level proxy switch is the footer of the last expander, not of an item, so it is
        // appended after the item toggles.
        var twoLevel = settings.GetLogicalDescendants().OfType<FASettingsExpander>().Last();
        var toggles = settings.GetLogicalDescendants().OfType<FASettingsExpanderItem>().Select(i => i.Footer).Append(twoLevel.Footer).OfType<ToggleSwitch>().ToArray();
        var numbers = settings.GetLogicalDescendants().OfType<NumericUpDown>().ToArray();
        // Only text boxes placed directly in expander items are taken: the two-level proxy
        // address, user name and password.
        var texts = settings.GetLogicalDescendants().OfType<TextBox>().Where(t => t.Parent is FASettingsExpanderItem).ToArray();
        var proxyType = Footer<FAComboBox>(settings, "代理类型");

        address.SelectedItem = address.Items.Cast<string>().Last();
        numbers[0].Value = 30000;
        // Flipping every toggle turns the defaults [false, true, false, false, false] into the
        // [true, false, true, true, true] that is later read back.
        foreach (var toggle in toggles)
            toggle.IsChecked = !toggle.IsChecked;
        proxyType.SelectedItem = ExternalProxyType.Http;
        texts[0].Text = "192.0.2.10";
        numbers[1].Value = 1080;
        texts[1].Text = "user";
        texts[2].Text = "secret";

        // The keys are the property names in ProxySettings.json, and the enum is stored as its
        // integer value.
        JsonObject expected = new()
        {
            ["SystemProxyIp"] = address.Text,
            ["SystemProxyPortId"] = 30000,
            ["ProgramStartupRunProxy"] = true,
            ["EnableHttpProxyToHttps"] = false,
            ["ProxyBeforeDNSCheck"] = true,
            ["OnlyEnableProxyScript"] = true,
            ["TwoLevelAgentEnable"] = true,
            ["TwoLevelAgentProxyType"] = (int)ExternalProxyType.Http,
            ["TwoLevelAgentIp"] = "192.0.2.10",
            ["TwoLevelAgentPortId"] = 1080,
            ["TwoLevelAgentUserName"] = "user",
            ["TwoLevelAgentPassword"] = "secret",
        };
        var saved = Saved("ProxySettings");
        foreach (var (name, value) in expected)
            Assert.True(JsonNode.DeepEquals(value, saved[name]), name);

        // Read back from the file at the next start.
        ProxySettings.Reset();
        // The snapshot is written back after ProxySettings.Reset, so the values shown after
        // InitAsync can only have come from the file.
        File.WriteAllText(Path.Combine(Startup.Instance.DataFolder, "ProxySettings.json"), saved.ToJsonString());
        await Startup.Instance.InitAsync(default);
        // The same control instances show the values read again, which shows their bindings follow
        // the reloaded settings.
        Assert.Equal(expected["SystemProxyIp"]!.GetValue<string>(), address.SelectionBoxItem);
        Assert.Equal([30000m, 1080m], numbers.Select(n => n.Value));
        Assert.Equal([true, false, true, true, true], toggles.Select(t => t.IsChecked));
        Assert.Equal(ExternalProxyType.Http, proxyType.SelectedItem);
        Assert.Equal(["192.0.2.10", "user", "secret"], texts.Select(t => t.Text));

        // The reset button is the footer of the first expander.
        Click((Button)settings.GetLogicalDescendants().OfType<FASettingsExpander>().First().Footer!);
        Assert.Equal("127.0.0.1", address.SelectionBoxItem);
        Assert.Equal([26501m, 7890m], numbers.Select(n => n.Value));
        Assert.Equal([false, true, false, false, false], toggles.Select(t => t.IsChecked));
        Assert.Equal(ExternalProxyType.Socks5, proxyType.SelectedItem);
        Assert.Equal(["127.0.0.1", "", ""], texts.Select(t => t.Text));
        // The reset is written to the file as well as shown in the controls.
        Assert.False(Saved("ProxySettings")["TwoLevelAgentEnable"]!.GetValue<bool>());
    }

    [AvaloniaFact]
    public async Task TheDnsManagerAddsChecksOrdersAndRemovesServersSavingEachChange()
    {
        var (window, page) = await AcceleratorTabAsync();
        // Starts from the default DNS list whatever earlier tests left behind.
        ProxySettings.DnsServers.Reset();
        string[] defaults = ProxySettings.DnsServers.Value;
        var editor = page.GetLogicalDescendants().OfType<DnsListEditor>().Single();
        // The servers the editor shows are its wrapping TextBlocks.
        string?[] Shown() => editor.GetVisualDescendants().OfType<TextBlock>().Where(t => t.TextWrapping == TextWrapping.Wrap).Select(t => t.Text).ToArray();
        // This local Saved hides the class method of the same name, so the class method is called
        // through the class name.
        string[] Saved() => AcceleratorPageTests.Saved("ProxySettings")["DnsServers"]!.AsArray().Select(n => n!.GetValue<string>()).ToArray();
        await Started.Until(() => Shown().SequenceEqual(defaults));

        // The editor's only button opens the list manager in a message box owned by the main
        // window.
        Click(editor.GetLogicalDescendants().OfType<Button>().Single());
        await Started.Until(() => window.OwnedWindows.OfType<MessageBoxWindow>().Any());
        var dialog = window.OwnedWindows.OfType<MessageBoxWindow>().Single();
        var manager = dialog.GetLogicalDescendants().OfType<DnsListManager>().Single();
        var input = manager.FindControl<TextBox>("ServerAddress")!;
        var list = manager.GetLogicalDescendants().OfType<ListBox>().Single();
        // The error line is picked out by its critical foreground brush.
        var message = manager.GetLogicalDescendants().OfType<TextBlock>().Single(t => t.Foreground == manager.FindResource("SystemFillColorCriticalBrush"));
        Button Named(string text) => manager.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, text));
        void Add(string text)
        {
            input.Text = text;
            Click(Named("添加"));
        }

        (string Input, string Message)[] bad =
        [
            ("", "请输入服务器地址"),
            ("999.1.1.1", "不是有效的 IPv4、IPv6 或 HTTPS DoH 地址"),
            ("1.2.3", "不是有效的 IPv4、IPv6 或 HTTPS DoH 地址"),
            ("http://dns.example/dns-query", "不是有效的 IPv4、IPv6 或 HTTPS DoH 地址"),
            (defaults[0], "该地址已在列表中"),
        ];
        // Each bad input is refused with its own message and leaves the list unchanged: an empty
        // address, an octet over 255, an address with only three parts, a DoH address that is not
        // HTTPS, and an address already listed.
        foreach (var (text, expected) in bad)
        {
            Add(text);
            Assert.Equal(expected, message.Text);
            Assert.True(message.IsVisible);
        }
        Assert.Equal(defaults, list.Items);

        string[] added = ["192.0.2.53", "2001:db8::53", "https://dns.example/dns-query"];
        // A valid IPv4, IPv6 and HTTPS DoH address are each appended in order, and each success
        // clears the input and hides the message.
        foreach (var text in added)
            Add(text);
        Assert.False(message.IsVisible);
        Assert.Equal("", input.Text ?? "");
        string[] servers = [.. defaults, .. added];
        Assert.Equal(servers, Saved());
        await Started.Until(() => Shown().SequenceEqual(servers));

        Click(Named("添加系统默认地址"));
        // The system addresses come from the interfaces that are up, without duplicates; only
        // those not already listed are appended, after the rest.
        var system = NetworkInterface.GetAllNetworkInterfaces().Where(i => i.OperationalStatus == OperationalStatus.Up)
            .SelectMany(i => i.GetIPProperties().DnsAddresses).Select(a => a.ToString()).Distinct();
        servers = [.. servers, .. system.Except(servers)];
        Assert.Equal(servers, Saved());

        // Index defaults.Length is the first added server. Moving it up puts it at defaults.Length
        // - 1; two moves down then put it at defaults.Length + 1, and the selection follows it.
        list.SelectedIndex = defaults.Length;
        Click(Named("上移"));
        Assert.Equal(added[0], Saved()[defaults.Length - 1]);
        Click(Named("下移"));
        Click(Named("下移"));
        Assert.Equal(added[0], Saved()[defaults.Length + 1]);
        Assert.Equal(defaults.Length + 1, list.SelectedIndex);

        // Each delete removes one server and saves, down to a single entry.
        for (var count = servers.Length; count > 1; count--)
        {
            Click(Named("删除"));
            Assert.Equal(count - 1, Saved().Length);
        }
        // Deleting the last remaining entry brings back the default list instead of saving an
        // empty one.
        Click(Named("删除"));
        Assert.Equal(defaults, Saved());
        await Started.Until(() => Shown().SequenceEqual(defaults) && list.ItemCount == defaults.Length);

        // The dialog's default button closes it, and the test waits until the main window is no
        // longer busy so later tests are not blocked.
        dialog.GetLogicalDescendants().OfType<Button>().Single(b => b.IsDefault).RaiseEvent(new RoutedEventArgs(Avalonia.Controls.Button.ClickEvent));
        await Started.Until(() => !MainWindowUiActivity.IsActive);
    }
}
