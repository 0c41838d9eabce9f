/*
 * Drives the Steam login import window through its controls against the Steam state in
 * `Steam.State`, and checks both the page and that state. Each UI test adds a uniquely named
 * account and saves the stored authenticator list (usually empty) before calling `OpenAsync`,
 * because the page reads that list when it opens. `OpenAsync` opens the authenticator tab and then
 * the import window. `LogIn`, `Click`, `Box` and `Status` then work the page by finding controls
 * through placeholder, button and status texts. Each test closes its window with `Close`, which
 * expects exactly one import window to be open. `SavedAsync` reads back what the import stored.
 */
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.Views.Pages;
using WinAuth;
using static AuthenticatorPageTests;

/// <summary>
/// The Steam login and login import (from the authenticator tab's toolbar) against the Steam stand-in: a login with
/// name and password, moving an account's authenticator into the program, enrolling a new one, the saved logins.
/// </summary>
public class SteamLoginImportTests
{
    static IReadOnlyList<Window> Windows => AuthenticatorPageTests.Windows;

    /// <summary>
    /// The name gets eight hex digits of a new GUID and the password six, so accounts from
    /// different tests never collide in the shared Steam state. The phone may be null.
    /// </summary>
    static SteamState.Account NewAccount(string? phone)
        => Steam.State.AddAccount("user" + Guid.NewGuid().ToString("N")[..8], "pass-" + Guid.NewGuid().ToString("N")[..6], "someone@example.com", phone);

    /// <summary>
    /// Opens the login import from the authenticator tab's toolbar, with the stored authenticators as saved.
    /// </summary>
    static async Task<(SteamLoginImportPage Page, SteamLoginImportPageViewModel ViewModel, AuthenticatorHomePage Home)> OpenAsync()
    {
        // Points the community URL at the local web host before the tab opens, so the page's web
        // calls reach the same server that `Steam.State` backs.
        SteamWebSettings.CommunityUrl.Value = WebHosts.Url;
        var (home, loading) = await OpenTabAsync();
        await loading;
        ClickToolbar(home, Strings.Auth_SteamLoginImport);
        // The page is hosted as the child of a `Border` that is the window's content, so both the
        // wait and the lookup match on that shape.
        await Started.Until(() => Windows.Any(w => w.Content is Border { Child: SteamLoginImportPage }));
        // `Last` picks the newest matching window if an earlier one is still open.
        var page = (SteamLoginImportPage)((Border)Windows.Last(w => w.Content is Border { Child: SteamLoginImportPage }).Content!).Child!;
        return (page, (SteamLoginImportPageViewModel)page.DataContext!, home);
    }

    static void Close() => Windows.Single(w => w.Content is Border { Child: SteamLoginImportPage }).Close();

    /// <summary>
    /// Finds a text box by its placeholder, resolved from the resource key in the current culture.
    /// `First` throws if no box carries that placeholder.
    /// </summary>
    static TextBox Box(Control page, string placeholderKey)
        => page.GetLogicalDescendants().OfType<TextBox>().First(b => Equals(b.PlaceholderText, Strings.ResourceManager.GetString(placeholderKey, Strings.Culture)));

    static void Click(Control page, string text)
    {
        var button = page.GetLogicalDescendants().OfType<Button>().First(b => Equals(b.Content, text));
        // Runs the button's command with its parameter directly, rather than raising a click. This
        // works whether or not the button is enabled.
        button.Command!.Execute(button.CommandParameter);
    }

    /// <summary>
    /// `Single` requires exactly one `TextBlock` named `StatusText` in the page's logical tree.
    /// </summary>
    static string? Status(Control page) => page.GetLogicalDescendants().OfType<TextBlock>().Single(t => t.Name == "StatusText").Text;

    static void LogIn(Control page, SteamState.Account account, string password)
    {
        Box(page, "BindMobileAccountPlaceholder").Text = account.Name;
        Box(page, "BindMobilePasswordPlaceholder").Text = password;
        Click(page, Strings.Trade_Login);
    }

    static async Task<string> SmsAsync(string phone, string about)
    {
        await Started.Until(() => Steam.State.Messages.Any(m => m.To == phone && m.Text.Contains(about)));
        // Takes the last message to that phone whose text contains `about`, and returns its
        // trailing five digits. The match is empty if the text does not end in five digits.
        return Regex.Match(Steam.State.Messages.Last(m => m.To == phone && m.Text.Contains(about)).Text, @"\d{5}$").Value;
    }

    /// <summary>
    /// Reloads the stored authenticators from their source and returns the Steam one whose name is
    /// the account name. It throws unless exactly one has that name.
    /// </summary>
    static async Task<SteamAuthenticator> SavedAsync(SteamState.Account account)
        => (SteamAuthenticator)(await AuthenticatorHelper.GetAllAuthenticatorsAsync(await AuthenticatorHelper.GetAllSourceAuthenticatorAsync(), null))
            .Single(a => a.Name == account.Name).Value;

    [AvaloniaFact]
    public async Task ALoginWithAWrongPasswordSaysSoThenTheRightOneSignsIn()
    {
        var account = NewAccount("+8613800000501");
        await AuthenticatorHelper.SaveAsync([], null);
        var (page, viewModel, _) = await OpenAsync();

        LogIn(page, account, "wrong");
        // A wrong password leaves the page on its first step, showing Steam's refusal reason
        // inside the failure format.
        await Started.Until(() => Status(page) == string.Format(Strings.Login_Steam_Failed, "Invalid password"));
        Assert.False(viewModel.Login.IsLoggedIn);

        LogIn(page, account, account.Password);
        // Step index 1 is reached only once the login succeeds. The status then reports that the
        // account has no authenticator.
        await Started.Until(() => viewModel.SelectIndex == 1);
        Assert.True(viewModel.Login.IsLoggedIn);
        Assert.Equal(account.SteamId, viewModel.Login.Bind.Result!.User!.SteamID);
        Assert.Equal(string.Format(Strings.LoginImport_NoAuthenticator, account.Name), Status(page));
        Close();
    }

    [AvaloniaFact]
    public async Task AnAccountsAuthenticatorMovesInBySmsAndItsReplacementsCodesWork()
    {
        var account = NewAccount("+8613800000502");
        var old = account.Authenticator = new("android:old") { Active = true };
        await AuthenticatorHelper.SaveAsync([], null);
        var (page, viewModel, home) = await OpenAsync();

        // Steam asks for the code of the authenticator the account has now.
        LogIn(page, account, account.Password);
        // The account already has an authenticator, so Steam asks for its code. `AnswerAsync`
        // supplies the code computed from the old shared secret at Steam's current time, and
        // returns the prompt it answered, which must be the guard-code prompt.
        Assert.Equal(Strings.Login_Steam_InputGuardCode, await AnswerAsync(SteamState.Code(old.SharedSecret, Steam.Now.ToUnixTimeSeconds())));
        await Started.Until(() => viewModel.SelectIndex == 1);
        Assert.Equal(string.Format(Strings.LoginImport_HasAuthenticator, account.Name), Status(page));

        Click(page, Strings.LoginImport_SendCode);
        // The text "move" selects the SMS for moving the authenticator, not any other message to
        // the same phone.
        var sms = await SmsAsync(account.Phone!, "move");
        await Started.Until(() => viewModel.SelectIndex == 2);
        // Always enters a code different from the real one: if the SMS says 99999 the box gets
        // 99998, otherwise 99999.
        Box(page, "MobileVerificationCodePlaceholder").Text = sms == "99999" ? "99998" : "99999";
        Click(page, Strings.CheckCodeCodeContent);
        await Started.Until(() => Status(page) == string.Format(Strings.Auth_SteamRefused, "Invalid SMS code"));
        // A refused SMS code must leave the account's authenticator untouched.
        Assert.Same(old, account.Authenticator);

        Box(page, "MobileVerificationCodePlaceholder").Text = sms;
        Click(page, Strings.CheckCodeCodeContent);
        // Step 3 together with the completion status marks the end of the import. The account's
        // authenticator is then a new object.
        await Started.Until(() => viewModel.SelectIndex == 3 && Status(page) == Strings.Login_Steam_交换令牌_完成);
        var replacement = account.Authenticator!;
        Assert.NotSame(old, replacement);
        Assert.Equal(replacement.RevocationCode, viewModel.RevocationCodeText);
        // No Steam client path is configured in this test, so the login's user gets no run
        // directory. Compare the next test, which configures one.
        Assert.Null(viewModel.Login.User!.SteamRunDirectory);

        // Saved in the list; Steam takes its codes, and no longer the old one's.
        Assert.Contains(home.ViewModel!.Authenticators, a => a.AuthName == account.Name);
        var saved = await SavedAsync(account);
        Assert.Equal((long)account.SteamId, saved.SteamId64);
        Assert.Contains(replacement.RevocationCode, saved.SteamData);
        // The stored authenticator's current code must be valid for the replacement's secret at
        // Steam's current time.
        Assert.True(SteamState.IsCodeNow(replacement.SharedSecret, saved.CurrentCode));
        Close();
    }

    [AvaloniaFact]
    public async Task AnAccountWithoutAnAuthenticatorGetsANewOneAndTheSteamClientsUserIsUpdated()
    {
        var account = NewAccount("+8613800000503");
        await AuthenticatorHelper.SaveAsync([], null);
        // The Steam client remembers this account (with its password).
        var steam = Directory.CreateTempSubdirectory("steam").FullName;
        Directory.CreateDirectory(Path.Combine(steam, "config"));
        // Writes a minimal `loginusers.vdf` that lists this SteamID and account name with a
        // remembered password. The doubled braces are literal braces inside the interpolated
        // string.
        File.WriteAllText(Path.Combine(steam, "config", "loginusers.vdf"),
            $"\"users\"\n{{\n\t\"{account.SteamId}\"\n\t{{\n\t\t\"AccountName\"\t\t\"{account.Name}\"\n\t\t\"RememberPassword\"\t\t\"1\"\n\t}}\n}}\n");
        var platforms = GameAccountSettings.PlatformSettings.Value;
        // Replaces the global platform settings with only a Steam entry pointing at the temporary
        // folder. The `finally` block restores the previous value so later tests are unaffected.
        GameAccountSettings.PlatformSettings.Value = new() { [ISteamService.Steam] = new() { PlatformPath = steam } };
        try
        {
            var (page, viewModel, _) = await OpenAsync();
            LogIn(page, account, account.Password);
            await Started.Until(() => viewModel.SelectIndex == 1);

            Click(page, Strings.LoginImport_SendCode);
            // Here the SMS concerns adding an authenticator, not moving one.
            var sms = await SmsAsync(account.Phone!, "authenticator");
            await Started.Until(() => viewModel.SelectIndex == 2);
            // The revocation code is already shown on step 2, before the SMS is confirmed. At that
            // point the account's authenticator exists but is not asserted active.
            Assert.Equal(account.Authenticator!.RevocationCode, viewModel.RevocationCodeText);
            Box(page, "MobileVerificationCodePlaceholder").Text = sms;
            Click(page, Strings.CheckCodeCodeContent);

            await Started.Until(() => viewModel.SelectIndex == 3 && Status(page) == Strings.Login_Steam_交换令牌_完成);
            // Confirming the SMS activates the authenticator that Steam holds for the account.
            Assert.True(account.Authenticator.Active);
            // Because the configured Steam folder lists this account, the user's run directory
            // becomes that folder and a last login time is set.
            Assert.Equal(steam, viewModel.Login.User!.SteamRunDirectory);
            Assert.NotNull(viewModel.Login.User.LastLoginTime);
            var saved = await SavedAsync(account);
            Assert.True(SteamState.IsCodeNow(account.Authenticator.SharedSecret, saved.CurrentCode));
            Close();
        }
        finally
        {
            GameAccountSettings.PlatformSettings.Value = platforms;
        }
    }

    [Fact]
    public void ParseAuthenticatorStatusAnswersOnlyForAConsistentStatus()
    {
        // Wraps each fragment as the `response` member of a JSON object, the shape the parser
        // reads.
        bool? Parse(string response) => SteamLoginImportPageViewModel.ParseAuthenticatorStatus("{\"response\":" + response + "}");

        // `state` 1 means an authenticator is present, with or without the other fields, as long
        // as they agree.
        Assert.True(Parse("""{"state":1,"authenticator_type":1,"steamguard_scheme":2}"""));
        Assert.True(Parse("""{"state":1}"""));
        // `state` 0 means no authenticator. A `steamguard_scheme` of 0 or 1 agrees with that, and
        // here a type of 0 does too.
        Assert.False(Parse("""{"state":0,"authenticator_type":0,"steamguard_scheme":1}"""));
        Assert.False(Parse("""{"state":0,"steamguard_scheme":0}"""));
        // A mix that does not agree, another state, a field of the wrong kind, or no state: not enough to decide.
        Assert.Null(Parse("""{"state":1,"steamguard_scheme":1}"""));
        // The two sides disagree (state 0 with `authenticator_type` 1), so the result is null.
        Assert.Null(Parse("""{"state":0,"authenticator_type":1}"""));
        Assert.Null(Parse("""{"state":2}"""));
        // A string where a number is expected, in either field, also yields null, as does input
        // that is not JSON.
        Assert.Null(Parse("""{"state":"1"}"""));
        Assert.Null(Parse("""{"state":1,"authenticator_type":"1"}"""));
        Assert.Null(Parse("{}"));
        Assert.Null(SteamLoginImportPageViewModel.ParseAuthenticatorStatus("not json"));
    }

    [AvaloniaFact]
    public async Task SavedLoginsListTheAuthenticatorsWithAUsableSessionAndSignInWithOne()
    {
        // Gives the account a fresh active authenticator and builds a stored `SteamAuthenticator`
        // from its shared secret, with `SteamData` holding the secret, account name and SteamID.
        // No session is attached here.
        SteamAuthenticator Stored(SteamState.Account account)
        {
            var guard = account.Authenticator = new("android:saved") { Active = true };
            var data = new JsonObject { ["shared_secret"] = Convert.ToBase64String(guard.SharedSecret), ["account_name"] = account.Name, ["steamid"] = account.SteamId.ToString() };
            return new SteamAuthenticator { SecretKey = guard.SharedSecret, SteamData = data.ToJsonString() };
        }
        var withSession = NewAccount("+8613800000504");
        var without = NewAccount("+8613800000505");
        var (access, refresh) = Steam.State.IssueTokens(withSession);
        var remembered = Stored(withSession);
        // Only the first account gets a saved session, built from tokens issued for it.
        remembered.SessionData = new SteamClient.SteamSession { SteamID = withSession.SteamId, AccessToken = access, RefreshToken = refresh }.ToString();
        await AuthenticatorHelper.SaveAsync([new AuthenticatorDTO { Name = "with", Value = remembered }, new AuthenticatorDTO { Name = "without", Value = Stored(without) }], null);
        var (page, viewModel, _) = await OpenAsync();

        Click(page, Strings.Login_Steam_SavedAccounts);
        // The saved-logins list counts only stored authenticators with a usable session, so the
        // second account is left out.
        await Started.Until(() => viewModel.Login.SavedAccounts.Count == 1);
        // The entries are found through the visual tree, and the test waits until a button showing
        // a `SteamSavedLoginAccount` exists there.
        await Started.Until(() => page.GetVisualDescendants().OfType<Button>().Any(b => b.Content is SteamSavedLoginAccount));
        var button = page.GetVisualDescendants().OfType<Button>().Single(b => b.Content is SteamSavedLoginAccount);
        Assert.Equal(withSession.Name, button.GetVisualDescendants().OfType<TextBlock>().Single().Text);
        // Choosing the entry signs in with the saved session instead of a password.
        button.Command!.Execute(button.CommandParameter);

        // The web session's cookies led /my/ to the profile; the import goes on with that login.
        await Started.Until(() => viewModel.SelectIndex == 1);
        Assert.Equal(string.Format(Strings.LoginImport_HasAuthenticator, withSession.Name), Status(page));
        Close();
    }
}
