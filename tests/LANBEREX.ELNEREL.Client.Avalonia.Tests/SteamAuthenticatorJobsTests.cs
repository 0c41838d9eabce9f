/*
 * Runs the Steam authenticator features against Steam.State, which the tests seed with accounts
 * and authenticators and then read back for sent SMS and e-mail messages, confirmation answers and
 * authenticator state. Helpers imported from AuthenticatorPageTests open the tab, click toolbar
 * and menu entries and answer message boxes, and OpenAsync first points Steam's community URL at
 * the local web host. Each dialog page is found as the child of a Border that forms a window's
 * content. Its text boxes are found by their localised placeholder and its buttons by their text,
 * and commands run directly instead of through clicks.
 */
using System.Reflection;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.ELNEREL.UI.Views.Pages;
using WinAuth;
using static AuthenticatorPageTests;

/// <summary>
/// The Steam authenticator's jobs against the Steam stand-in: joining, adding a phone number, unbinding, trade
/// confirmations.
/// </summary>
public class SteamAuthenticatorJobsTests
{
    /// <summary>
    /// The app's open windows as tracked by AuthenticatorPageTests; dialog pages are looked up
    /// among them.
    /// </summary>
    static IReadOnlyList<Window> Windows => AuthenticatorPageTests.Windows;

    /// <summary>
    /// The authenticator tab, with Steam's addresses at the stand-in.
    /// </summary>
    static async Task<AuthenticatorHomePage> OpenAsync()
    {
        // Set before the tab opens so its requests go to the local web host.
        SteamWebSettings.CommunityUrl.Value = WebHosts.Url;
        var (page, loading) = await OpenTabAsync();
        // Awaits the tab's loading task so the authenticator list is loaded before a test reads
        // it.
        await loading;
        return page;
    }

    /// <summary>
    /// Random hex suffixes keep names and passwords unique among the tests that share Steam.State,
    /// for example "user1a2b3c4d".
    /// </summary>
    static SteamState.Account NewAccount(string? phone)
        => Steam.State.AddAccount("user" + Guid.NewGuid().ToString("N")[..8], "pass-" + Guid.NewGuid().ToString("N")[..6], "someone@example.com", phone);

    /// <summary>
    /// The dialog window showing this kind of page.
    /// </summary>
    static async Task<T> PageAsync<T>() where T : Control
    {
        // A dialog's content is a Border wrapping the page; when several windows match, the newest
        // one is used.
        await Started.Until(() => Windows.Any(w => w.Content is Border { Child: T }));
        return (T)((Border)Windows.Last(w => w.Content is Border { Child: T }).Content!).Child!;
    }

    /// <summary>
    /// Looks up the placeholder text for the resource key in the current culture and returns the
    /// first text box that shows it.
    /// </summary>
    static TextBox Box(Control page, string placeholderKey)
        => page.GetLogicalDescendants().OfType<TextBox>().First(b => Equals(b.PlaceholderText, Strings.ResourceManager.GetString(placeholderKey, Strings.Culture)));

    /// <summary>
    /// Matches the button by its exact content text, and the first match wins.
    /// </summary>
    static void Click(Control page, string text) => Press(page.GetLogicalDescendants().OfType<Button>().First(b => Equals(b.Content, text)));

    /// <summary>
    /// Runs the button's command, as a click does.
    /// </summary>
    static void Press(Button button) => button.Command!.Execute(button.CommandParameter);

    /// <summary>
    /// The code in the last SMS Steam sent to this number about this.
    /// </summary>
    static async Task<string> SmsAsync(string phone, string about, int count = 1)
    {
        // Waits until exactly count matching messages exist, so a call waiting for a second SMS
        // does not return the first one's code.
        await Started.Until(() => Steam.State.Messages.Count(m => m.To == phone && m.Text.Contains(about)) == count);
        // The code is the five digits at the very end of the latest matching message.
        return Regex.Match(Steam.State.Messages.Last(m => m.To == phone && m.Text.Contains(about)).Text, @"\d{5}$").Value;
    }

    /// <summary>
    /// Stores a Steam authenticator for the account, which Steam knows as active (no saved session).
    /// </summary>
    static async Task<SteamState.Guard> SeedEnrolledAsync(SteamState.Account account)
    {
        // Uses a fixed device id; Active marks the authenticator as enabled on Steam's side, and
        // the JSON carries the secrets, revocation code, name and id the app keeps in SteamData.
        var guard = account.Authenticator = new("android:5d3c1b2a-0000-4000-8000-000000000001") { Active = true };
        var data = new JsonObject
        {
            ["shared_secret"] = Convert.ToBase64String(guard.SharedSecret),
            ["identity_secret"] = Convert.ToBase64String(guard.IdentitySecret),
            ["revocation_code"] = guard.RevocationCode,
            ["account_name"] = account.Name,
            ["steamid"] = account.SteamId.ToString(),
        };
        // Stores the shared secret, device id and Steam JSON with no session data, so the trade
        // test has to log in.
        await AuthenticatorHelper.SaveAsync([new AuthenticatorDTO { Name = account.Name, Value = new SteamAuthenticator { SecretKey = guard.SharedSecret, DeviceId = guard.DeviceId, SteamData = data.ToJsonString() } }], null);
        return guard;
    }

    [AvaloniaFact]
    public async Task JoinSendsTheSmsRefusesAWrongCodeAndSavesAnAuthenticatorSteamAccepts()
    {
        var account = NewAccount("+8613800000101");
        // Starts from an empty stored list, so exactly one entry is expected after saving.
        await AuthenticatorHelper.SaveAsync([], null);
        var home = await OpenAsync();
        ClickToolbar(home, Strings.Auth_JoinSteamAuthenticator);
        var page = await PageAsync<JoinSteamAuthenticatorPage>();
        var stepper = page.GetVisualDescendants().OfType<Stepper>().Single();
        Box(page, "BindMobileAccountPlaceholder").Text = account.Name;
        Box(page, "BindMobilePasswordPlaceholder").Text = account.Password;
        // Requesting the code signs in and asks Steam to add an authenticator, which sends an SMS
        // to the account's phone.
        Click(page, Strings.RequestCodeContent);

        var sms = await SmsAsync(account.Phone!, "authenticator");
        await Started.Until(() => stepper.SelectedIndex == 1);
        // Every read-only box on the next step must show the revocation code Steam issued.
        var revocation = page.GetLogicalDescendants().OfType<TextBox>().Where(b => b.IsReadOnly).ToArray();
        Assert.All(revocation, b => Assert.Equal(account.Authenticator!.RevocationCode, b.Text));

        var code = Box(page, "MobileVerificationCodePlaceholder");
        // Picks a five-digit code that surely differs from the real one: 99998 if the SMS said
        // 99999, otherwise 99999.
        code.Text = sms == "99999" ? "99998" : "99999";
        Click(page, Strings.CheckCodeCodeContent);
        // The refusal is compared only up to its {0} placeholder, because Steam's reason text
        // follows it.
        Assert.StartsWith(Strings.Auth_SteamRefused.Split("{0}")[0], await AnswerAsync());
        Assert.Equal(1, stepper.SelectedIndex);
        // After the wrong code the page stays on its step and Steam keeps the authenticator
        // inactive.
        Assert.False(account.Authenticator!.Active);

        code.Text = sms;
        Click(page, Strings.CheckCodeCodeContent);
        await Started.Until(() => stepper.SelectedIndex == 2);
        Assert.True(account.Authenticator.Active);
        Click(page, Strings.SaveAccountContent);
        // Saving adds the entry to the home list, and the test waits for that single entry.
        await Started.Until(() => home.ViewModel!.Authenticators.Count == 1);

        // Saved with the secret Steam issued and its revocation code; Steam accepts its codes.
        home = await OpenAsync();
        // Reopening the tab reloads from storage; there must be exactly one entry, and it must be
        // a SteamAuthenticator.
        var saved = Assert.IsType<SteamAuthenticator>(Assert.Single(home.ViewModel!.Authenticators).AuthData.Value);
        Assert.Equal(account.Name, home.ViewModel.Authenticators[0].AuthName);
        Assert.Equal((long)account.SteamId, saved.SteamId64);
        Assert.Contains(account.Authenticator.RevocationCode, saved.SteamData);
        // The saved authenticator's current code must be one Steam accepts right now for the
        // issued shared secret.
        Assert.True(SteamState.IsCodeNow(account.Authenticator.SharedSecret, saved.CurrentCode));
    }

    [AvaloniaFact]
    public async Task AnAccountWithoutAPhoneAddsOneByEmailLinkAndSmsCodeBeforeJoining()
    {
        // The account has no phone number, so Steam has nowhere to send the authenticator SMS.
        var account = NewAccount(null);
        await AuthenticatorHelper.SaveAsync([], null);
        var home = await OpenAsync();
        ClickToolbar(home, Strings.Auth_JoinSteamAuthenticator);
        var join = await PageAsync<JoinSteamAuthenticatorPage>();
        Box(join, "BindMobileAccountPlaceholder").Text = account.Name;
        Box(join, "BindMobilePasswordPlaceholder").Text = account.Password;
        Click(join, Strings.RequestCodeContent);

        // Steam has no phone to send the code to: the page asks for a number.
        var phoneBox = Box(join, "BindMobilePhonePlaceholder");
        // The phone box appears only after Steam reports the missing number.
        await Started.Until(() => phoneBox.IsVisible);
        phoneBox.Text = "+8613800000202";
        Click(join, Strings.RequestCodeContent);

        // The number is handed to a separate add-phone dialog, which shows it in its first text
        // box.
        var page = await PageAsync<AddSteamAccountPhoneNumberPage>();
        var viewModel = (AddSteamAccountPhoneNumberViewModel)page.DataContext!;
        Assert.Equal("+8613800000202", page.GetLogicalDescendants().OfType<TextBox>().First().Text);
        Click(page, Strings.Next);
        // Next sends a confirmation e-mail, and the answer shows the address with its local part
        // masked after the first letter.
        Assert.Equal(string.Format(Strings.SteamBindPhone_EmailSent, "s***@example.com"), await AnswerAsync());
        Assert.Equal(1, viewModel.SelectIndex);

        // Until the e-mail's link is followed, no code is sent.
        var buttons = page.GetLogicalDescendants().OfType<Button>().ToArray();
        // buttons[1] asks Steam to continue; before the e-mail's link is followed it is refused,
        // and afterwards the dialog moves to the code step.
        Press(buttons[1]);
        Assert.Equal(Strings.SteamBindPhone_EmailNotConfirmed, await AnswerAsync());
        // Follows the link found in the last e-mail sent to the account's address with a plain
        // HTTP GET.
        var link = Regex.Match(Steam.State.Messages.Last(m => m.To == account.Email).Text, @"http\S+").Value;
        using (var http = new HttpClient())
            (await http.GetAsync(link)).EnsureSuccessStatusCode();
        Press(buttons[1]);
        await Started.Until(() => viewModel.SelectIndex == 2);

        // The last text box takes the code from the phone-verification SMS, and buttons[2] submits
        // it, which closes the dialog.
        page.GetLogicalDescendants().OfType<TextBox>().Last().Text = await SmsAsync("+8613800000202", "phone verification");
        Press(buttons[2]);
        await Started.Until(() => !Windows.Any(w => w.Content is Border { Child: AddSteamAccountPhoneNumberPage }));
        Assert.Equal("+8613800000202", account.Phone);

        // The join goes on: the authenticator is added and its code sent to the new number.
        await SmsAsync("+8613800000202", "authenticator");
        // The join page then moves to its code step by itself.
        await Started.Until(() => ((JoinSteamAuthenticatorPageViewModel)join.DataContext!).PageIndex == 1);
        // Closes the join dialog without finishing the join.
        Windows.Single(w => w.Content is Border { Child: JoinSteamAuthenticatorPage }).Close();
    }

    [AvaloniaFact]
    public async Task UnbindRefusesAWrongRevocationCodeThenRemovesTheAuthenticatorWithItsOwn()
    {
        var account = NewAccount("+8613800000303");
        var guard = await SeedEnrolledAsync(account);
        var home = await OpenAsync();
        // ItemsAsync waits for the given number of list items and returns them.
        var item = (await ItemsAsync(home, 1))[0];

        // Not signed in: the account's password is asked for, then Steam refuses the wrong code.
        await ClickMenuAsync(item, Strings.UnbindSteamAuthenticator);
        // The first prompt takes the revocation code, and a wrong one is given first.
        await AnswerAsync("R00000");
        Assert.Equal(string.Format(Strings.Auth_InputSteamPassword, account.Name), await AnswerAsync(account.Password));
        Assert.Equal(string.Format(Strings.Auth_SteamRefused, "The revocation code is wrong"), await AnswerAsync());
        // Steam keeps the same authenticator object, and the list keeps its entry.
        Assert.Same(guard, account.Authenticator);
        Assert.Single(home.ViewModel!.Authenticators);

        // Waits until the unbind command can run again before the second try.
        await Started.Until(() => home.ViewModel.UnbindingSteamAuthAsync.CanExecute(item.DataContext));
        await ClickMenuAsync(item, Strings.UnbindSteamAuthenticator);
        // This time no password prompt appears: the code is asked for, then the success message
        // follows.
        await AnswerAsync(guard.RevocationCode);
        Assert.Equal(string.Format(Strings.Auth_Unbound, account.Name), await AnswerAsync());
        Assert.Null(account.Authenticator);
        Assert.Empty(home.ViewModel.Authenticators);
        // The authenticator is gone from storage too, not only from the list.
        Assert.Empty(await AuthenticatorHelper.GetAllSourceAuthenticatorAsync());
    }

    [AvaloniaFact]
    public async Task TradeConfirmationsLogInSaveTheSessionAndSendEachAnswer()
    {
        var account = NewAccount("+8613800000404");
        await SeedEnrolledAsync(account);
        // Two pending confirmations of different kinds; each one records the answer sent for it.
        SteamState.Confirmation trade = new(2, "Trade Offer", "Trade with Gabe", "3 items"), listing = new(3, "Market Listing", "Sell a hat", "¥ 1.00");
        account.Confirmations.AddRange([trade, listing]);
        var home = await OpenAsync();
        // Reads the private static liveAuthenticators map by reflection to see which authenticator
        // an open trade window tracks.
        var live = (Dictionary<ushort, WeakReference<SteamAuthenticator>>)typeof(AuthenticatorSavedSteamAccounts)
            .GetField("liveAuthenticators", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
        var authenticator = (SteamAuthenticator)home.ViewModel!.Authenticators[0].AuthData.Value;

        await ClickMenuAsync((await ItemsAsync(home, 1))[0], Strings.SteamTrade);
        var page = await PageAsync<SteamTradePage>();
        var window = Windows.Single(w => w.Content is Border { Child: SteamTradePage });
        // While the trade window is open, key 1 holds a weak reference to the very
        // SteamAuthenticator shown in the list.
        Assert.True(live.TryGetValue(1, out var tracked) && tracked.TryGetTarget(out var target) && target == authenticator);
        Assert.Equal(account.Name, Box(page, "BindMobileAccountPlaceholder").Text);
        Box(page, "BindMobilePasswordPlaceholder").Text = account.Password;
        // Ticks the page's only check box so the login's session is saved with the authenticator.
        page.GetLogicalDescendants().OfType<CheckBox>().Single().IsChecked = true;
        Click(page, Strings.Trade_Login);

        // Both confirmations are listed once two accept buttons are shown.
        await Started.Until(() => page.GetVisualDescendants().OfType<Button>().Count(b => Equals(b.Content, Strings.Trade_Accept)) == 2);
        // Reads every stored authenticator back and parses the single one's session data; it must
        // belong to the account and its access token must be valid for the mobile platform.
        var session = new SteamClient.SteamSession((await AuthenticatorHelper.GetAllAuthenticatorsAsync(await AuthenticatorHelper.GetAllSourceAuthenticatorAsync(), null))
            .Select(a => ((SteamAuthenticator)a.Value).SessionData).Single()!);
        Assert.Equal(account.SteamId, session.SteamID);
        Assert.Same(account, Steam.State.Validate(session.AccessToken, "mobile"));

        // Finds the row whose data context is the confirmation with this headline, then the button
        // in it with this text.
        Button Row(string headline, string text) => page.GetVisualDescendants().OfType<DockPanel>()
            .First(d => d.DataContext is SteamClient.Confirmation c && c.Headline == headline)
            .GetVisualDescendants().OfType<Button>().Single(b => Equals(b.Content, text));
        Press(Row("Trade with Gabe", Strings.Trade_Accept));
        await Started.Until(() => trade.Answer is not null);
        Press(Row("Sell a hat", Strings.Trade_Deny));
        await Started.Until(() => listing.Answer is not null);
        // Accepting sends "allow" and denying sends "cancel", and answered confirmations leave the
        // list.
        Assert.Equal(("allow", "cancel"), (trade.Answer, listing.Answer));
        await Started.Until(() => ((SteamTradePageViewModel)page.DataContext!).Confirmations.Count == 0);

        // Closing the trade window removes key 1 from the live map.
        window.Close();
        await Started.Until(() => !live.ContainsKey(1));

        // At the next start the saved session lists them without a login.
        account.Confirmations.Add(new(2, "Trade Offer", "Another trade", "1 item"));
        // Reopening uses the saved session, so the new confirmation is listed without a login
        // step.
        home = await OpenAsync();
        await ClickMenuAsync((await ItemsAsync(home, 1))[0], Strings.SteamTrade);
        page = await PageAsync<SteamTradePage>();
        await Started.Until(() => ((SteamTradePageViewModel)page.DataContext!).Confirmations.Count == 1);
        Windows.Single(w => w.Content is Border { Child: SteamTradePage }).Close();
    }
}
