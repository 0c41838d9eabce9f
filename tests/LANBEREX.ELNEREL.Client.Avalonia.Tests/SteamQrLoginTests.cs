/*
 * Checks the Steam QR sign-in approval window against the Steam state in `Steam.State`. A
 * requesting device is simulated by posting to the local web host (`BeginAsync`), and its
 * challenge URL is drawn as a QR code into a PNG (`Screen`). The screen-image setting points at
 * that PNG or at its folder. `OpenAsync` adds an account with an active authenticator, saves it as
 * the only stored authenticator with a chosen session string, and opens its QR login window from
 * the tab's item menu. The tests then scan (`ScanAsync`), read the request's details
 * (`ReviewAsync`) and approve, and check both the page and the server-side session objects.
 * Settings and the image folder are static, so each test sets the screen path it needs and closes
 * its window.
 */
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.Views.Pages;
using SkiaSharp;
using WinAuth;
using ZXing;
using ZXing.Common;
using static AuthenticatorPageTests;

/// <summary>
/// Approving a Steam QR sign-in with a stored Steam authenticator, against the Steam stand-in; the "screen" is an
/// image file (or folder) the screen-image setting names.
/// </summary>
public class SteamQrLoginTests
{
    /// <summary>
    /// Groups what a test needs after opening: the page, its view model, the account and the stored
    /// authenticator. `Window` finds the window whose `Border` child is this very page, so windows
    /// left open by other tests do not interfere.
    /// </summary>
    sealed record Opened(SteamQrLoginPage Page, SteamQrLoginPageViewModel ViewModel, SteamState.Account Account, SteamAuthenticator Authenticator)
    {
        public Window Window => Windows.Single(w => w.Content is Border { Child: SteamQrLoginPage page } && page == Page);
    }

    static IReadOnlyList<Window> Windows => AuthenticatorPageTests.Windows;

    /// <summary>
    /// One temporary folder for the whole class. Every screen image is written under it, so file
    /// names can be reused and overwritten.
    /// </summary>
    static readonly string screens = Directory.CreateTempSubdirectory("elnerel-screen").FullName;

    /// <summary>
    /// A new account with an active authenticator, stored as the only one, with this saved session (or none); its QR
    /// login window opened from its menu.
    /// </summary>
    static async Task<Opened> OpenAsync(Func<SteamState.Account, string?> sessionData)
    {
        // No phone number, since the QR tests send no SMS.
        var account = Steam.State.AddAccount("qr" + Guid.NewGuid().ToString("N")[..8], "pass", "qr@example.com", null);
        var guard = account.Authenticator = new("android:qr") { Active = true };
        // Unlike the import tests, `SteamData` here holds only the account name and SteamID. The
        // secret goes into `SecretKey`.
        var data = new JsonObject { ["account_name"] = account.Name, ["steamid"] = account.SteamId.ToString() };
        await AuthenticatorHelper.SaveAsync([new AuthenticatorDTO
        {
            Name = account.Name,
            Value = new SteamAuthenticator { SecretKey = guard.SharedSecret, SteamData = data.ToJsonString(), SessionData = sessionData(account) },
        }], null);
        var (home, loading) = await OpenTabAsync();
        await loading;
        // The stored list has this one authenticator, so the first item's menu opens its QR login
        // window.
        await ClickMenuAsync((await ItemsAsync(home, 1))[0], "扫描屏幕二维码登录 Steam");
        // This account's window, not one that an earlier test left open.
        SteamQrLoginPage? Page() => Windows.Select(w => (w.Content as Border)?.Child).OfType<SteamQrLoginPage>()
            .LastOrDefault(p => ((SteamQrLoginPageViewModel)p.DataContext!).AccountName == account.Name);
        await Started.Until(() => Page() is not null);
        var page = Page()!;
        // Takes the authenticator object held by the tab's view model. Session write-backs land on
        // this object, and later assertions read its `SessionData`.
        return new(page, (SteamQrLoginPageViewModel)page.DataContext!, account, (SteamAuthenticator)home.ViewModel!.Authenticators[0].AuthData.Value);
    }

    /// <summary>
    /// Issues real tokens for the account and serializes them as a saved session.
    /// </summary>
    static string Session(SteamState.Account account)
    {
        var (access, refresh) = Steam.State.IssueTokens(account);
        return new SteamClient.SteamSession { SteamID = account.SteamId, AccessToken = access, RefreshToken = refresh }.ToString();
    }

    /// <summary>
    /// A requesting device begins a QR sign-in at the stand-in.
    /// </summary>
    static async Task<Steam.QrSession> BeginAsync(string device = "DESKTOP-QR", string platform = "1", string country = "China")
    {
        using var http = new HttpClient();
        using var response = await http.PostAsync(WebHosts.Url + "/IAuthenticationService/BeginAuthSessionViaQR/v1", new FormUrlEncodedContent(
            [new("device_friendly_name", device), new("platform_type", platform), new("country", country), new("state", "Shanghai"), new("city", "Pudong"), new("geoloc", "31.2,121.5")]));
        // The response's `client_id` is the key that locates the server-side QR session, which
        // tests later inspect for reviews and approvals.
        var json = JsonNode.Parse(await response.Content.ReadAsStringAsync())!["response"]!;
        return Steam.QrSessions[ulong.Parse(json["client_id"]!.ToString())];
    }

    /// <summary>
    /// Draws the sessions' QR codes side by side on a white "screen" image.
    /// </summary>
    static string Screen(string name, params Steam.QrSession[] sessions)
    {
        // Each session gets a 400-pixel column plus an 80-pixel border. For example, two sessions
        // give an 880×480 image with the codes drawn at x = 60 and x = 460, y = 90.
        using var screen = new SKBitmap(400 * sessions.Length + 80, 480);
        using (var canvas = new SKCanvas(screen))
        {
            canvas.Clear(SKColors.White);
            // The two-module margin keeps a quiet zone around each 300×300 code so a decoder can
            // find it.
            var writer = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = new EncodingOptions { Width = 300, Height = 300, Margin = 2 } };
            for (var i = 0; i < sessions.Length; i++)
            {
                var qr = writer.Write(sessions[i].ChallengeUrl);
                // The bitmap is declared as 32-bit BGRA with the same size as the pixel data, so
                // the raw bytes can be copied straight into its buffer.
                using var code = new SKBitmap(new SKImageInfo(qr.Width, qr.Height, SKColorType.Bgra8888, SKAlphaType.Premul));
                Marshal.Copy(qr.Pixels, 0, code.GetPixels(), qr.Pixels.Length);
                canvas.DrawBitmap(code, 60 + 400 * i, 90);
            }
        }
        var path = Path.Combine(screens, name);
        // Names such as "two/a.png" need their subfolder created first.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        using (var png = screen.Encode(SKEncodedImageFormat.Png, 100))
            File.WriteAllBytes(path, png.ToArray());
        return path;
    }

    static Button Button(Control page, string text) => page.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, text));

    static void Press(Control page, string text) => Button(page, text).Command!.Execute(null);

    /// <summary>
    /// The texts the page shows now.
    /// </summary>
    static string?[] Shown(Control page) => page.GetVisualDescendants().OfType<TextBlock>().Where(t => t.IsEffectivelyVisible).Select(t => t.Text).ToArray();

    static async Task ScanAsync(Opened opened, string screen, int count)
    {
        // Sets the screen path immediately before scanning, because the setting is global and
        // other tests change it.
        ScreenCaptureSettings.ScreenImagePath.Value = screen;
        Press(opened.Page, "扫描屏幕二维码");
        // Scanning is done when the challenge count matches and the view model is no longer busy.
        await Started.Until(() => opened.ViewModel.Challenges.Count == count && !opened.ViewModel.IsBusy);
    }

    static async Task ReviewAsync(Opened opened)
    {
        Press(opened.Page, "读取所选请求的设备信息");
        await Started.Until(() => opened.ViewModel.RequestDetails is not null && !opened.ViewModel.IsBusy);
    }

    [AvaloniaFact]
    public async Task WithoutASavedSessionScanningIsOffAndThePageSaysWhy()
    {
        // The screen holds a valid challenge, so a disabled scan button can only be due to the
        // missing session.
        ScreenCaptureSettings.ScreenImagePath.Value = Screen("none.png", await BeginAsync());
        var opened = await OpenAsync(_ => null);

        Assert.False(Button(opened.Page, "扫描屏幕二维码").IsEffectivelyEnabled);
        Assert.Contains(SteamQrLoginSession.LoginRequiredMessage, Shown(opened.Page));
        opened.Window.Close();

        // A session saved for another account is no session for this one.
        var other = Steam.State.AddAccount("qr-other" + Guid.NewGuid().ToString("N")[..6], "pass", "o@example.com", null);
        // The session is valid, but its SteamID belongs to another account, so the page treats it
        // as no session.
        opened = await OpenAsync(_ => Session(other));
        Assert.False(Button(opened.Page, "扫描屏幕二维码").IsEffectivelyEnabled);
        Assert.Contains(SteamQrLoginSession.LoginRequiredMessage, Shown(opened.Page));
        opened.Window.Close();
    }

    [AvaloniaFact]
    public async Task ScanningAnImageHoldingAChallengeTheStandInIssuedListsIt()
    {
        var session = await BeginAsync();
        ScreenCaptureSettings.ScreenImagePath.Value = Screen("one.png", session);
        var opened = await OpenAsync(Session);
        // On failure, the message shows the page's status and the open window titles.
        Assert.True(Button(opened.Page, "扫描屏幕二维码").IsEffectivelyEnabled, $"{opened.ViewModel.Status} ({string.Join(", ", Windows.Select(w => w.Title))})");

        await ScanAsync(opened, ScreenCaptureSettings.ScreenImagePath.Value, 1);
        // The decoded challenge carries the session's client id and version 1, and the single
        // challenge is selected automatically.
        Assert.Equal((session.ClientId, 1), (opened.ViewModel.Challenges[0].ClientId, opened.ViewModel.Challenges[0].Version));
        Assert.Same(opened.ViewModel.Challenges[0], opened.ViewModel.SelectedChallenge);
        Assert.True(Button(opened.Page, "读取所选请求的设备信息").IsEffectivelyVisible);
        Assert.False(opened.Page.GetLogicalDescendants().OfType<ComboBox>().Single().IsEffectivelyVisible);
        opened.Window.Close();
    }

    [AvaloniaFact]
    public async Task ReviewShowsTheDeviceAndRisksTheStandInReported()
    {
        // Platform type 2 is shown as the browser label asserted below.
        var session = await BeginAsync("LAPTOP-7", platform: "2");
        var opened = await OpenAsync(Session);
        await ScanAsync(opened, Screen("review.png", session), 1);
        await ReviewAsync(opened);

        var shown = Shown(opened.Page);
        Assert.Contains("LAPTOP-7", shown);
        Assert.Contains("网页浏览器", shown);
        Assert.Contains("China / Shanghai / Pudong", shown);
        // The request came from this machine's `HttpClient`, so the address shown is loopback.
        Assert.Contains("127.0.0.1", shown);
        // The account never signed in from this address: Steam's risk line, marked as a warning.
        Assert.Contains("请特别核实此登录请求", shown);
        var risk = opened.Page.GetVisualDescendants().OfType<TextBlock>().Single(t => t.Classes.Contains("SecurityRisk"));
        Assert.Equal("IP 无登录记录", risk.Text);
        Assert.True(risk.IsEffectivelyVisible && risk.Classes.Contains("warning"));
        // Reading the details is itself recorded at the server under the reviewing account's
        // SteamID.
        Assert.True(session.ReviewedBy.ContainsKey(opened.Account.SteamId));
        opened.Window.Close();
    }

    [AvaloniaFact]
    public async Task ApproveSignsTheChallengeInAtTheStandInPersistentOrNotAsTicked()
    {
        var first = await BeginAsync();
        var opened = await OpenAsync(Session);
        await ScanAsync(opened, Screen("approve.png", first), 1);
        await ReviewAsync(opened);
        // Ticking the page's only check box asks for a persistent sign-in, which the server
        // records as persistence 1.
        opened.Page.GetLogicalDescendants().OfType<CheckBox>().Single().IsChecked = true;
        Press(opened.Page, "确认登录 Steam");

        await Started.Until(() => opened.ViewModel.IsApproved);
        Assert.Same(opened.Account, first.ApprovedBy);
        Assert.Equal(1, first.Persistence);
        Assert.Contains("已确认登录，目标设备将登录 Steam。", Shown(opened.Page));
        // The requesting device now gets the account's tokens.
        using (var http = new HttpClient())
        {
            var poll = await http.PostAsync(WebHosts.Url + "/IAuthenticationService/PollAuthSessionStatus/v1",
                new FormUrlEncodedContent([new("client_id", first.ClientId.ToString()), new("request_id", first.RequestId)]));
            // Polling as the requesting device now yields an access token that validates for the
            // account with the "web" audience.
            Assert.Same(opened.Account, Steam.State.Validate(JsonNode.Parse(await poll.Content.ReadAsStringAsync())!["response"]!["access_token"]!.ToString(), "web"));
        }

        // From the same address, now elsewhere: Steam knows the address, not the place; left unticked.
        var second = await BeginAsync(country: "Japan");
        await ScanAsync(opened, Screen("approve.png", second), 1);
        await ReviewAsync(opened);
        Assert.Equal("IP 曾登录 · 位置不一致", opened.ViewModel.RequestDetails!.SecuritySummary);
        Assert.True(opened.ViewModel.RequestDetails.HasGeolocation);
        // The tick from the first approval does not carry over, so this approval is recorded with
        // persistence 0.
        Assert.False(opened.ViewModel.PersistentLogin);
        Press(opened.Page, "确认登录 Steam");
        await Started.Until(() => second.ApprovedBy == opened.Account);
        Assert.Equal(0, second.Persistence);
        opened.Window.Close();
    }

    [AvaloniaFact]
    public async Task AnExpiredAccessTokenIsRefreshedWithTheRefreshTokenAndWrittenBack()
    {
        var session = await BeginAsync();
        // Issued two days ago: the access token (a day) has expired, the refresh token (200 days) has not.
        string? expired = null;
        var opened = await OpenAsync(account =>
        {
            // Shifts Steam's clock back two days only while the tokens are issued. The `finally`
            // resets it so later calls see the current time.
            Steam.ClockOffset = TimeSpan.FromDays(-2);
            try
            {
                return expired = Session(account);
            }
            finally
            {
                Steam.ClockOffset = TimeSpan.Zero;
            }
        });
        await ScanAsync(opened, Screen("refresh.png", session), 1);
        await ReviewAsync(opened);

        var refreshed = new SteamClient.SteamSession(opened.Authenticator.SessionData!);
        // The access token is replaced, the refresh token is kept, and the new token validates for
        // the "mobile" audience.
        Assert.NotEqual(new SteamClient.SteamSession(expired!).AccessToken, refreshed.AccessToken);
        Assert.Equal(new SteamClient.SteamSession(expired!).RefreshToken, refreshed.RefreshToken);
        Assert.Same(opened.Account, Steam.State.Validate(refreshed.AccessToken, "mobile"));
        opened.Window.Close();
        async Task<string?> StoredAsync() => ((SteamAuthenticator)(await AuthenticatorHelper.GetAllAuthenticatorsAsync(
            await AuthenticatorHelper.GetAllSourceAuthenticatorAsync(), null)).Single().Value).SessionData;
        // Polls the stored list every 20 ms for up to 5 seconds until it holds the refreshed
        // session, then asserts a match so a timeout still fails.
        for (var waited = 0; waited < 5000 && await StoredAsync() != opened.Authenticator.SessionData; waited += 20)
            await Task.Delay(20);
        Assert.Equal(opened.Authenticator.SessionData, await StoredAsync());

        // A refresh token Steam did not sign is refused: the session is given up, and the page says so.
        opened = await OpenAsync(account => new SteamClient.SteamSession
        {
            SteamID = account.SteamId,
            AccessToken = new SteamClient.SteamSession(expired!).AccessToken,
            RefreshToken = Jwt(account, ["web", "mobile", "derive"]),
        }.ToString());
        await ScanAsync(opened, Screen("refresh.png", session), 1);
        Press(opened.Page, "读取所选请求的设备信息");
        await Started.Until(() => opened.ViewModel.Status == SteamQrLoginSession.SessionExpiredMessage);
        Assert.False(Button(opened.Page, "扫描屏幕二维码").IsEffectivelyEnabled);
        Assert.Null(opened.ViewModel.RequestDetails);
        opened.Window.Close();
    }

    /// <summary>
    /// A JWT-shaped token for the account that Steam did not sign.
    /// </summary>
    static string Jwt(SteamState.Account account, string[] audience)
    {
        // Base64url encoding without padding, as used for JWT segments.
        static string Part(JsonNode json) => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(json.ToJsonString())).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        var payload = new JsonObject
        {
            ["sub"] = account.SteamId.ToString(),
            ["aud"] = new JsonArray([.. audience.Select(a => JsonValue.Create(a))]),
            ["exp"] = DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds(),
        };
        // A well-formed header and payload with a non-signature third part, so Steam's signature
        // check rejects it.
        return Part(new JsonObject { ["alg"] = "HS256" }) + "." + Part(payload) + ".forged";
    }

    [AvaloniaFact]
    public async Task ChangingTheSelectionDropsAnEarlierReview()
    {
        var (first, second) = (await BeginAsync("PC-1"), await BeginAsync("PC-2"));
        // Both images go into the folder "two". Scanning that folder finds both challenges, and
        // the first one is selected.
        Screen("two/a.png", first);
        var opened = await OpenAsync(Session);
        await ScanAsync(opened, Path.GetDirectoryName(Screen("two/b.png", second))!, 2);
        Assert.True(opened.Page.GetLogicalDescendants().OfType<ComboBox>().Single().IsEffectivelyVisible);
        await ReviewAsync(opened);
        Assert.Equal("PC-1", opened.ViewModel.RequestDetails!.DeviceName);
        Assert.True(Button(opened.Page, "确认登录 Steam").IsEffectivelyEnabled);

        // Selecting the second challenge clears the earlier details and makes approval impossible.
        // The review button shows again.
        opened.Page.GetLogicalDescendants().OfType<ComboBox>().Single().SelectedIndex = 1;
        Assert.Null(opened.ViewModel.RequestDetails);
        Assert.False(opened.ViewModel.CanApprove);
        Assert.True(Button(opened.Page, "读取所选请求的设备信息").IsEffectivelyVisible);
        Press(opened.Page, "确认登录 Steam");
        // Yields once so any work started by the approve command can run before checking that
        // neither session was approved.
        await Task.Yield();
        Assert.Null(first.ApprovedBy);
        Assert.Null(second.ApprovedBy);
        opened.Window.Close();
    }
}
