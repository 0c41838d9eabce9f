/*
 * Runs the proxy service end to end inside the headless Avalonia app. Tests start and stop
 * acceleration either through the accelerator tab's button command or by calling
 * ProxyService.Current directly. They then check the tab's UI, and through
 * ProxyService.ReverseProxy over IPC they check the acceleration process's log, running flag and
 * byte counts. Certificate checks go through the certificate manager, against a text file in the
 * data folder that lists trusted thumbprints. Before each start a free loopback port is written
 * into the settings, and most tests end by stopping the proxy and calling ProxySettings.Reset,
 * because the service and settings are shared by every test.
 */
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Media.Imaging;
using Avalonia.VisualTree;
using dotnetCampus.Ipc;
using FluentAvalonia.UI.Controls;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Enums;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.ELNEREL.UI.Views.Pages;

/// <summary>
/// Acceleration runs in the acceleration process (the stand-in in stubs/ReverseProxy), which the program starts and
/// drives over IPC.
/// </summary>
public class ProxyServiceTests
{
    /// <summary>
    /// Every test uses this one service instance, so a proxy left running by one test is what the
    /// next test finds.
    /// </summary>
    static ProxyService Proxy => ProxyService.Current;

    /// <summary>
    /// The accelerator tab of the running program's main window, and its start/stop button beside the title.
    /// </summary>
    static async Task<(AcceleratorPage Page, Button Button)> AcceleratorTabAsync()
    {
        // Returns the live page and its button; calling it again while the tab is already shown
        // reuses the same page.
        var window = await Started.MainWindowAsync();
        var frame = Started.Frame(window);
        // The tab is opened by setting the navigation view's selected item to the tab's view
        // model, and only when the frame shows some other page.
        if (frame.Content is not AcceleratorPage)
            window.GetVisualDescendants().OfType<FANavigationView>().First().SelectedItem =
                IViewModelManager.Instance.MainWindow.TabItems.Single(t => t.Name == "Accelerator");
        // Polls until the frame holds the page and the page is effectively visible, so the
        // controls searched below belong to the page that is on screen.
        await Started.Until(() => frame.Content is AcceleratorPage page && page.IsEffectivelyVisible);
        var page = (AcceleratorPage)frame.Content!;
        // The start/stop button must be the only Button among the children of the page's first
        // DockPanel, or Single throws.
        return (page, page.GetLogicalDescendants().OfType<DockPanel>().First().Children.OfType<Button>().Single());
    }

    /// <summary>
    /// Calls the bound command's Execute with a null parameter instead of raising Click, so
    /// CanExecute is not consulted; the command must be set.
    /// </summary>
    static void Click(Button button) => button.Command!.Execute(null);

    /// <summary>
    /// A port of this machine that nothing listens on; the proxy is told to listen there.
    /// </summary>
    static int UseFreePort()
    {
        // Binding to port 0 makes the OS hand out an unused loopback port, and stopping the
        // listener at once leaves that port for the proxy to bind.
        TcpListener listener = new(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return ProxySettings.SystemProxyPortId.Value = port;
    }

    static async Task StartedAsync()
    {
        // Each start uses a newly chosen port, and the assert stops the calling test at once if
        // StartProxyAsync reports failure.
        UseFreePort();
        Assert.True(await Proxy.StartProxyAsync());
    }

    [AvaloniaFact]
    public async Task StartingFromTheTabShowsTheOverlayAndHandsTheProcessTheTickedProjectsAndSettings()
    {
        var (page, button) = await AcceleratorTabAsync();
        // The starting overlay must be the only ProxyStartingAnimation on the page.
        var overlay = page.GetLogicalDescendants().OfType<ProxyStartingAnimation>().Single();
        var port = UseFreePort();
        // These settings and the project ticks below are set before the click so the process's log
        // can show that they crossed the IPC boundary unchanged.
        ProxySettings.TwoLevelAgentEnable.Value = true;
        ProxySettings.TwoLevelAgentProxyType.Value = ExternalProxyType.Http;
        ProxySettings.TwoLevelAgentUserName.Value = "user";
        ProxySettings.DnsServers.Value = ["192.0.2.53"];
        // Ticks the GitHub group and its second project, which the log must list as the Gist entry
        // with its host.
        var github = AccelerateProjectService.Groups.Single(g => g.Name == "GitHub");
        github.IsEnable = github.Projects[1].IsEnable = true;
        // Unticks the first child of the first group's second project, so that entry must not
        // appear in the logged project list.
        var steamImages = AccelerateProjectService.Groups[0].Projects[1].Children[0];
        steamImages.IsEnable = false;
        Assert.False(overlay.IsVisible);
        Assert.Equal("启动加速", button.Content);

        // The overlay must become visible as soon as the command runs, before the start has
        // finished.
        Click(button);
        Assert.True(overlay.IsVisible);
        // Uses a longer limit because the start launches the acceleration process and connects to
        // it.
        await Started.Until(() => !Proxy.IsStarting, 30000);
        Assert.False(overlay.IsVisible);
        Assert.True(Proxy.ProxyRunning);
        Assert.Equal("停止加速", button.Content);
        Assert.True(Proxy.ReverseProxy!.ProxyRunning);
        // Fetches the process's whole log over IPC and splits it into lines; the checks below
        // match only the ends of lines, so whatever each line begins with is ignored.
        var log = Proxy.ReverseProxy.GetLogAllMessage().Split(Environment.NewLine);
        // Last picks the most recent project line, so lines from earlier starts in the same log do
        // not match; unticked children are left out of the list.
        Assert.EndsWith("加速项目：Steam/Steam 商店（store.steampowered.com, api.steampowered.com）、Steam/Steam 社区（steamcommunity.com）、GitHub/GitHub Gist（gist.github.com）",
            log.Last(l => l.Contains("加速项目")));
        Assert.Contains(log, l => l.EndsWith($"监听 127.0.0.1:{port}，HTTP 转 HTTPS True，加速前检查 DNS False，仅脚本 False"));
        // Only the type and user name are set by this test; the host and port shown come from
        // settings it leaves untouched.
        Assert.Contains(log, l => l.EndsWith("二级代理 Http user@127.0.0.1:7890"));
        // The listening line also contains " DNS ", so taking the last match relies on the DNS
        // server line being written after it.
        Assert.EndsWith("DNS 192.0.2.53", log.Last(l => l.Contains(" DNS ")));
        // A successful TCP connect proves the process really listens on the chosen port.
        using (TcpClient client = new())
            await client.ConnectAsync(IPAddress.Loopback, port);

        // Puts back the ticks and settings this test changed, so later tests see their defaults.
        await Proxy.StopProxyAsync();
        github.IsEnable = github.Projects[1].IsEnable = false;
        steamImages.IsEnable = true;
        ProxySettings.Reset();
    }

    [AvaloniaFact]
    public async Task AStartThatFailsComesBackWithItsCodeAndMessageShownOnTheTab()
    {
        var (page, button) = await AcceleratorTabAsync();
        // The failure text is the third child of the page's first StackPanel, which ties this test
        // to the page's layout.
        var failure = (TextBlock)page.GetLogicalDescendants().OfType<StackPanel>().First().Children[2];
        // Keeps a loopback port bound and points the proxy at it, so the proxy's bind must fail.
        TcpListener taken = new(IPAddress.Loopback, 0);
        taken.Start();
        ProxySettings.SystemProxyPortId.Value = ((IPEndPoint)taken.LocalEndpoint).Port;

        Click(button);
        await Started.Until(() => !Proxy.IsStarting, 30000);
        Assert.False(Proxy.ProxyRunning);
        Assert.True(failure.IsVisible);
        // The shown text starts with the result code in parentheses, then a new line and the
        // exception type; the "Address already in use" wording is the OS's socket error message.
        Assert.StartsWith("启动加速失败（Exception）" + Environment.NewLine + "System.Net.Sockets.SocketException", failure.Text);
        Assert.Contains("Address already in use", failure.Text);
        Assert.Equal("启动加速", button.Content);

        // The root certificate cannot be trusted: the store stand-in's file is a folder.
        var store = Path.Combine(Startup.Instance.DataFolder, "TrustedRootCertificates.txt");
        // Deleting the root certificate first means the next start has to create and trust a new
        // one, and trusting then fails.
        Assert.True(Proxy.CertificateManager!.DeleteRootCertificate());
        File.Delete(store);
        Directory.CreateDirectory(store);
        // The port is still taken, yet the result is TrustRootCertificateFail with no message, so
        // the certificate step runs and fails before any bind is tried.
        var result = await Proxy.StartProxyAsync();
        Assert.Equal(new StartProxyResult(StartProxyResultCode.TrustRootCertificateFail, null), result);
        // Removes the directory and frees the port so the next start can succeed.
        Directory.Delete(store);
        taken.Stop();

        // A good start followed by a click, which now acts as stop, leaves the proxy stopped for
        // the next test.
        await StartedAsync();
        Click(button);
        await Started.Until(() => !Proxy.ProxyRunning);
        ProxySettings.Reset();
    }

    [AvaloniaFact]
    public async Task StoppingFromTheTabStopsTheProxyAndTheProcessReportsStopped()
    {
        var (_, button) = await AcceleratorTabAsync();
        await StartedAsync();
        Assert.Equal("停止加速", button.Content);

        Click(button);
        // Polls the service's own flag, then reads the process's flag over IPC; both must be
        // false.
        await Started.Until(() => !Proxy.ProxyRunning);
        Assert.False(Proxy.ReverseProxy!.ProxyRunning);
        Assert.Equal("启动加速", button.Content);
        using TcpClient client = new();
        // A refused connect on the old port shows that the process closed its listener.
        await Assert.ThrowsAsync<SocketException>(() => client.ConnectAsync(IPAddress.Loopback, ProxySettings.SystemProxyPortId.Value));
        ProxySettings.Reset();
    }

    [AvaloniaFact]
    public async Task ScriptStatusShowsTheScriptsTheRunningProxyHoldsWithTheirIconOrTheFallback()
    {
        var (page, _) = await AcceleratorTabAsync();
        var status = page.GetLogicalDescendants().OfType<ProxyServiceStatus>().Single();
        // Three user scripts are written before the start: a full header with an icon path, one
        // without @name, and one whose icon file does not exist.
        var folder = Directory.CreateDirectory(Path.Combine(Startup.Instance.DataFolder, "Scripts")).FullName;
        var icon = Path.GetFullPath("background.png");
        File.WriteAllText(Path.Combine(folder, "a.js"),
            $"// ==UserScript==\n// @name         商店助手\n// @description  显示更多信息\n// @author       someone\n// @icon         {icon}\n// ==/UserScript==\nconsole.log(1);\n");
        File.WriteAllText(Path.Combine(folder, "b.js"), "// ==UserScript==\n// @description 没有名称\n// ==/UserScript==\n");
        File.WriteAllText(Path.Combine(folder, "c.js"), "// ==UserScript==\n// @name 图标读不出\n// @icon /nowhere/icon.png\n// ==/UserScript==\n");
        // The status panel stays hidden while the proxy is stopped.
        Assert.False(status.IsVisible);

        await StartedAsync();
        Assert.True(status.IsVisible);
        // Script items appear some time after the start, so the test waits until all three are
        // shown.
        await Started.Until(() => status.GetVisualDescendants().OfType<AppItem>().Count() == 3);
        var items = status.GetVisualDescendants().OfType<AppItem>().ToArray();
        // Items keep file order, and a script without @name takes its file name without the
        // extension as title: b.js becomes "b".
        Assert.Equal(["商店助手", "b", "图标读不出"], items.Select(i => i.Title));
        Assert.Equal(["显示更多信息", "没有名称", null], items.Select(i => i.Description));
        // The tooltip holds the @author value and is null when a script has none.
        Assert.Equal(["someone", null, null], items.Select(ToolTip.GetTip));
        var images = items.Select(i => (Image)i.Image!).ToArray();
        // Icons load in the background; the script with an icon keeps that picture's size, while
        // the other two fall back to a 32 by 32 bitmap.
        await Started.Until(() => images.All(i => i.Source is not null));
        using (var expected = new Bitmap(icon))
            Assert.Equal(expected.PixelSize, ((Bitmap)images[0].Source!).PixelSize);
        Assert.All(images[1..], i => Assert.Equal(new PixelSize(32, 32), ((Bitmap)i.Source!).PixelSize));

        await Proxy.StopProxyAsync();
        Assert.False(status.IsVisible);
        // Stopping hides the panel at once, but the items are removed only later, so the test
        // waits for them to go.
        await Started.Until(() => !status.GetVisualDescendants().OfType<AppItem>().Any());
        Directory.Delete(folder, true);
        ProxySettings.Reset();
    }

    [AvaloniaFact]
    public async Task AProcessThatHasEndedIsStartedAgainByTheNextStart()
    {
        await StartedAsync();
        var ended = Proxy.ReverseProxy!;
        // Tells the process to exit and keeps the old client so the next start can be compared
        // with it.
        ended.Exit();
        // Once the process is gone, reading its flag over IPC can throw an AggregateException
        // wrapping an IOException, and the test counts that as stopped.
        await Started.Until(() =>
        {
            try
            {
                return !ended.ProxyRunning;
            }
            catch (AggregateException e) when (e.InnerException is IOException)
            {
                return true;
            }
        });
        // Stopping after the process has died must still leave the service's flag false.
        await Proxy.StopProxyAsync();
        Assert.False(Proxy.ProxyRunning);

        await StartedAsync();
        // The next start must create a new ReverseProxy client rather than reuse the one whose
        // process ended.
        Assert.NotSame(ended, Proxy.ReverseProxy);
        Assert.True(Proxy.ReverseProxy!.ProxyRunning);
        await Proxy.StopProxyAsync();
        ProxySettings.Reset();
    }

    [AvaloniaFact]
    public async Task FlowStatisticsCountTheBytesThroughTheListeningPortAndAreNullBeforeAny()
    {
        await StartedAsync();
        // With no traffic yet the statistics are null, not a pair of zero counts.
        Assert.Null(Proxy.ReverseProxy!.GetFlowStatistics());

        // A CONNECT tunnel through the proxy to an echo server of this test.
        TcpListener echo = new(IPAddress.Loopback, 0);
        echo.Start();
        // The echo server accepts one connection and writes back everything it reads until the
        // sender shuts down its sending side.
        var echoing = Task.Run(async () =>
        {
            using var server = await echo.AcceptTcpClientAsync();
            await server.GetStream().CopyToAsync(server.GetStream());
        });
        using TcpClient client = new();
        await client.ConnectAsync(IPAddress.Loopback, ProxySettings.SystemProxyPortId.Value);
        var stream = client.GetStream();
        var request = Encoding.ASCII.GetBytes($"CONNECT {echo.LocalEndpoint} HTTP/1.1\r\n\r\n");
        var payload = "hello through the proxy"u8.ToArray();
        await stream.WriteAsync(request);
        // The payload goes out right after the request without waiting for the reply, so the proxy
        // must also forward bytes that follow the header in the same stream.
        await stream.WriteAsync(payload);
        // Shutting the send side ends the echo's copy, which closes the tunnel and lets the read
        // below reach the end of the stream.
        client.Client.Shutdown(SocketShutdown.Send);
        MemoryStream received = new();
        await stream.CopyToAsync(received);
        await echoing;
        echo.Stop();

        // The client gets the proxy's 200 reply followed by the echoed payload.
        Assert.Equal("HTTP/1.1 200 Connection Established\r\n\r\nhello through the proxy", Encoding.ASCII.GetString(received.ToArray()));
        // Bytes up are everything the client sent and bytes down everything it got. For example,
        // the reply header is 39 bytes plus 23 payload bytes, so 62 bytes down, and the request
        // length plus 23 bytes up.
        Assert.Equal(new FlowStatistics(request.Length + payload.Length, received.Length), Proxy.ReverseProxy!.GetFlowStatistics());
        await Proxy.StopProxyAsync();
        ProxySettings.Reset();
    }

    [AvaloniaFact]
    public async Task TheRootCertificateIsGeneratedReadTrustedAndDeletedThroughTheJoint()
    {
        // One start makes sure a root certificate exists and is trusted; the proxy is then stopped
        // because the rest of the test needs only the certificate manager.
        await StartedAsync();
        await Proxy.StopProxyAsync();
        var certificates = Proxy.CertificateManager!;
        var store = Path.Combine(Startup.Instance.DataFolder, "TrustedRootCertificates.txt");
        // Starting set it up: generated and trusted.
        Assert.True(certificates.IsRootCertificateInstalled);

        // After deletion the second installed check is null because there is nothing to check, and
        // the info text, PFX bytes, .cer file and store lines are all gone.
        Assert.True(certificates.DeleteRootCertificate());
        Assert.Null(certificates.IsRootCertificateInstalled2);
        Assert.Null(certificates.GetCertificateInfo());
        Assert.Null(certificates.RootCertificatePackable);
        Assert.False(File.Exists(certificates.CerFilePath));
        Assert.Empty(File.ReadAllLines(store));
        // What fails in the process comes back as the caller's exception.
        Assert.Contains("没有根证书", Assert.Throws<IpcRemoteException>(certificates.TrustRootCertificate).Message);

        // The first call generates a certificate and returns true; a second call while one exists
        // returns null.
        Assert.True(certificates.GenerateCertificate());
        Assert.Null(certificates.GenerateCertificate());
        // The certificate is generated but not yet trusted, so the second check is now false
        // rather than null.
        Assert.False(certificates.IsRootCertificateInstalled2);
        using var cer = X509CertificateLoader.LoadCertificateFromFile(certificates.CerFilePath);
        // The PFX password comes back as bytes and is read as UTF-8 text for the loader.
        using var pfx = X509CertificateLoader.LoadPkcs12(certificates.RootCertificatePackable!, Encoding.UTF8.GetString(certificates.PfxPassword));
        Assert.Equal(Path.Combine(Startup.Instance.DataFolder, "LANBEREX.ELNEREL Certificate.cer"), certificates.GetCerFilePathGeneratedWhenNoFileExists());
        // The .cer and PFX hold the same certificate, since their thumbprints match; only the PFX
        // has the private key, and the certificate is marked as a CA.
        Assert.Equal(cer.Thumbprint, pfx.Thumbprint);
        Assert.True(pfx.HasPrivateKey);
        Assert.True(cer.Extensions.OfType<X509BasicConstraintsExtension>().Single().CertificateAuthority);
        // The info text has three lines: the subject, the thumbprint, and the validity dates in
        // yyyy-MM-dd form.
        Assert.Equal($"CN=LANBEREX.ELNEREL Certificate{Environment.NewLine}指纹 {cer.Thumbprint}{Environment.NewLine}有效期 {cer.NotBefore:yyyy-MM-dd} 至 {cer.NotAfter:yyyy-MM-dd}",
            certificates.GetCertificateInfo());

        certificates.TrustRootCertificate();
        Assert.True(certificates.IsRootCertificateInstalled);
        // Trusting writes exactly one store line made of the thumbprint and the subject.
        Assert.Equal([$"{cer.Thumbprint} CN=LANBEREX.ELNEREL Certificate"], File.ReadAllLines(store));

        Assert.True(certificates.DeleteRootCertificate());
        Assert.False(certificates.IsRootCertificateInstalled);
        Assert.Empty(File.ReadAllLines(store));
        Assert.False(File.Exists(certificates.PfxFilePath));
        // With the certificate deleted, one setup call generates and trusts a new one and reports
        // Ok.
        Assert.Equal(StartProxyResultCode.Ok, certificates.SetupRootCertificateWithResult());
        Assert.True(certificates.IsRootCertificateInstalled);
    }
}
