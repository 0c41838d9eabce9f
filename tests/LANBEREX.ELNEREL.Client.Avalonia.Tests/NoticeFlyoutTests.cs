/*
 * Tests of the notices flyout in the main window's menu, each opened from the keyboard with the
 * notices address set to WebHosts.Url. One test checks the unread notices it lists, one that
 * clicking a notice opens its address and marks it read, and one that with every notice read it
 * shows only the "none" text. The static read list is reset or set at the start of each test,
 * since the shared started window and settings carry over between tests.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.Views.Pages;

public class NoticeFlyoutTests
{
    /// <summary>
    /// Records each address it is asked to open instead of opening a browser, so a test can assert
    /// exactly which addresses a click requested.
    /// </summary>
    sealed class RecordingPlatform : IPlatformService
    {
        public List<string> Opened { get; } = [];

        public void OpenUrl(string url) => Opened.Add(url);
    }

    /// <summary>
    /// Invokes the notices button in the main window's menu (from the keyboard: quick mouse clicks in a row would
    /// count as a multiple click), with the notices address pointed at the stand-in; returns the open flyout.
    /// </summary>
    static async Task<Flyout> OpenNoticesAsync()
    {
        // Set before the window is fetched and the flyout opened, so the notices it loads come
        // from WebHosts.Url.
        NoticeSettings.NoticeServerUrl.Value = WebHosts.Url;
        var window = await Started.MainWindowAsync();
        var item = window.GetVisualDescendants().OfType<FANavigationViewItem>().Single(i => Equals(i.Content, Strings.Notices));
        // The item must hold focus for the Enter press and release to invoke it.
        item.Focus();
        window.KeyPressQwerty(PhysicalKey.Enter, RawInputModifiers.None);
        window.KeyReleaseQwerty(PhysicalKey.Enter, RawInputModifiers.None);
        var flyout = (Flyout)FlyoutBase.GetAttachedFlyout(item)!;
        await Started.Until(() => flyout.IsOpen);
        return flyout;
    }

    /// <summary>
    /// The notices the flyout shows, one button each.
    /// </summary>
    static Button[] Shown(Flyout flyout)
        => ((NoticeFlyout)flyout.Content!).GetVisualDescendants().OfType<Button>().ToArray();

    /// <summary>
    /// Single fails the test if the "none" text block is missing, so only its visibility decides
    /// the result.
    /// </summary>
    static bool ShowsNoneText(Flyout flyout)
        => ((NoticeFlyout)flyout.Content!).GetLogicalDescendants().OfType<TextBlock>().Single(t => t.Text == "当前没有通知消息").IsVisible;

    [AvaloniaFact]
    public async Task TheFlyoutListsTheUnreadNoticesFromTheServer()
    {
        // Cleared so that both notices count as unread.
        NoticeSettings.ReadNotices.Value = [];
        var flyout = await OpenNoticesAsync();

        await Started.Until(() => Shown(flyout).Length == 2);
        var texts = Shown(flyout).Select(b => b.GetVisualDescendants().OfType<TextBlock>().Select(t => t.Text).ToArray()).ToArray();
        Assert.Equal(["服务器维护通知", "2025-03-12"], texts[0][..2]);
        Assert.StartsWith("3 月 15 日", texts[0][2]);
        Assert.Equal(["新版本发布", "2025-02-20"], texts[1][..2]);
        Assert.False(ShowsNoneText(flyout));
        flyout.Hide();
    }

    [AvaloniaFact]
    public async Task OpeningANoticeOpensItsAddressInTheBrowserAndMarksItRead()
    {
        NoticeSettings.ReadNotices.Value = [];
        var platform = new RecordingPlatform();
        // The previous service is kept and restored in the finally block, so later tests get it
        // back even when an assertion here fails.
        var previous = IPlatformService.Instance;
        IPlatformService.Instance = platform;
        try
        {
            var flyout = await OpenNoticesAsync();
            await Started.Until(() => Shown(flyout).Length == 2);

            var button = Shown(flyout)[0];
            await Started.ClickAsync(TopLevel.GetTopLevel(button)!, button);

            // The first button is the notice at /notices/2, so this one address must be opened
            // once, added to the read list and written to NoticeSettings.json.
            var url = WebHosts.Url + "/notices/2";
            Assert.Equal([url], platform.Opened);
            await Started.Until(() => Shown(flyout).Length == 1);
            Assert.Equal([url], NoticeSettings.ReadNotices.Value);
            Assert.Contains(url, File.ReadAllText(Path.Combine(Startup.Instance.DataFolder, "NoticeSettings.json")));
            flyout.Hide();
        }
        finally
        {
            IPlatformService.Instance = previous;
        }
    }

    [AvaloniaFact]
    public async Task WithEveryNoticeReadAtAnEarlierStartTheFlyoutSaysThereAreNone()
    {
        // Both notice addresses are marked read, so the unread list is empty and no button is
        // shown.
        NoticeSettings.ReadNotices.Value = [WebHosts.Url + "/notices/2", WebHosts.Url + "/notices/1"];
        NoticeSettings.Load();

        var flyout = await OpenNoticesAsync();

        await Started.Until(() => ShowsNoneText(flyout));
        Assert.Empty(NoticeService.Current.Unread);
        Assert.Empty(Shown(flyout));
        flyout.Hide();
    }
}
