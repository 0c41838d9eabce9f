/*
 * Drives the client's authenticator tab headlessly and checks what it shows, saves and reads back.
 * Each test first writes a stored list through SeedAsync. OpenTabAsync then gives the page a fresh
 * view model and starts its load, so reopening the tab acts like a new start that sees only what
 * was persisted. Dialogs are answered through AnswerAsync, which takes the newest message box,
 * fills its text box and presses the default button or the other one. Menu entries and toolbar
 * buttons are triggered by ClickMenuAsync and ClickToolbar. Shown and copied codes are checked
 * against SteamCode, which recomputes the Steam Guard value from a secret and Steam.Now.
 */
using System.Buffers.Binary;
using System.Security.Cryptography;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless.XUnit;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.VisualTree;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.Views.Controls;
using LANBEREX.ELNEREL.UI.Views.Pages;
using LANBEREX.ELNEREL.UI.Views.Windows;
using WinAuth;

public class AuthenticatorPageTests
{
    /// <summary>
    /// The two secrets are raw key bytes: SteamCode uses them as the HMAC-SHA1 key and SeedAsync
    /// stores them as SecretKey. The first test seeds SecretB twice, so two entries may share one
    /// key.
    /// </summary>
    static readonly byte[] SecretA = Convert.FromBase64String("cnVaw/UfaDnS4Hmp3GLoAaHQULV="), SecretB = Convert.FromBase64String("AAJCBcXRPoiUFFcMPQ3VLtGUTxO=");

    /// <summary>
    /// Lists every window of the running desktop application; dialogs and the export and import
    /// pages are found here because each opens as a separate window.
    /// </summary>
    internal static IReadOnlyList<Window> Windows => ((IClassicDesktopStyleApplicationLifetime)App.Instance.ApplicationLifetime!).Windows;

    /// <summary>
    /// Steam Guard's code for this secret at this time, as Steam computes it.
    /// </summary>
    static string SteamCode(byte[] secret, DateTimeOffset time)
    {
        // The counter is the number of whole 30-second steps since the Unix epoch, written as
        // eight big-endian bytes; at 95 seconds it is 3, stored as 00 00 00 00 00 00 00 03.
        var interval = new byte[8];
        BinaryPrimitives.WriteInt64BigEndian(interval, time.ToUnixTimeSeconds() / 30);
        var hash = HMACSHA1.HashData(secret, interval);
        // The low four bits of the last hash byte pick an offset from 0 to 15, and four bytes from
        // there are read big-endian. With offset 15 the read covers bytes 15 to 18, still inside
        // the 20-byte hash. Clearing the top bit keeps the value non-negative.
        var value = BinaryPrimitives.ReadInt32BigEndian(hash.AsSpan(hash[19] & 0xf)) & 0x7fffffff;
        var code = "";
        // Builds five base-26 digits, least significant first, each mapped through the alphabet.
        // For value 27: 27 % 26 = 1 gives '3', then 27 / 26 = 1 gives '3' again, then three zeros
        // give '2', so the code is "33222".
        for (int i = 0; i < 5; i++, value /= 26)
            code += "23456789BCDFGHJKMNPQRTVWXY"[value % 26];
        return code;
    }

    /// <summary>
    /// Saves these authenticators (no secondary password) as the program's stored list.
    /// </summary>
    static Task SeedAsync(params (string Name, byte[] Secret)[] authenticators)
        => AuthenticatorHelper.SaveAsync(authenticators.Select(a => new AuthenticatorDTO { Name = a.Name, Value = new SteamAuthenticator { SecretKey = a.Secret } }), null);

    /// <summary>
    /// The authenticator tab as at a new start: a fresh view model loads what is saved (answer any password first).
    /// </summary>
    internal static async Task<(AuthenticatorHomePage Page, Task Loading)> OpenTabAsync()
    {
        // Set before the view model is built, so anything the load sends to the Steam web API goes
        // to WebHosts.Url.
        SteamWebSettings.WebApiUrl.Value = WebHosts.Url;
        var frame = Started.Frame(await Started.MainWindowAsync());
        // Navigates only when another page is showing, so repeated calls keep the same page object
        // and just replace its view model.
        if (frame.Content is not AuthenticatorHomePage)
            frame.Navigate(typeof(AuthenticatorHomePage));
        var page = (AuthenticatorHomePage)frame.Content!;
        // A new view model drops the loaded list. LoadAsync is returned rather than awaited
        // because, with a secondary password, it waits on a dialog the caller must answer first.
        page.ViewModel = new();
        return (page, page.ViewModel.LoadAsync());
    }

    static async Task UntilAsync(Func<Task<bool>> condition)
    {
        // Polls every 20 ms. The 5000 ms budget counts only the delays, so the total wait also
        // includes the time spent evaluating the condition.
        for (var waited = 0; !await condition() && waited < 5000; waited += 20)
            await Task.Delay(20);
        // The condition is evaluated once more, so a timeout fails the test instead of letting it
        // continue.
        Assert.True(await condition());
    }

    internal static async Task<AuthenticatorItem[]> ItemsAsync(AuthenticatorHomePage page, int count)
    {
        // Waits until exactly count item controls exist, so callers must pass the count the list
        // will reach.
        await Started.Until(() => page.GetVisualDescendants().OfType<AuthenticatorItem>().Count() == count);
        // Forces a layout pass so TranslatePoint gives the positions after a reorder, not stale
        // ones.
        page.UpdateLayout();
        // In the order they are shown: rows, then left to right.
        var items = page.GetVisualDescendants().OfType<AuthenticatorItem>()
            .OrderBy(i => i.TranslatePoint(default, page)!.Value.Y).ThenBy(i => i.TranslatePoint(default, page)!.Value.X).ToArray();
        // Each shown item must be bound to the view model entry at the same index, which makes the
        // returned array index usable as a list index.
        Assert.Equal(page.ViewModel!.Authenticators, items.Select(i => i.DataContext));
        return items;
    }

    static string[] Names(AuthenticatorHomePage page) => page.ViewModel!.Authenticators.Select(a => a.AuthName).ToArray();

    /// <summary>
    /// Clicks the entry of the item's menu with this header.
    /// </summary>
    internal static async Task ClickMenuAsync(AuthenticatorItem item, string header)
    {
        var flyout = (MenuFlyout)item.ContextFlyout!;
        // The flyout is opened and only clicked once IsOpen is true. Single throws if no entry has
        // the header, or more than one does.
        flyout.ShowAt(item);
        await Started.Until(() => flyout.IsOpen);
        flyout.Items.OfType<MenuItem>().Single(m => Equals(m.Header, header)).RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        // Closing the flyout means the next call on this or another item starts from a closed
        // menu.
        flyout.Hide();
    }

    /// <summary>
    /// Waits for the dialog, types the text into it (if any), presses OK or Cancel, and returns its message.
    /// </summary>
    internal static async Task<string> AnswerAsync(string? text = null, bool ok = true)
    {
        await Started.Until(() => Windows.OfType<MessageBoxWindow>().Any());
        // The last message box in the window list is taken as the one just opened, which matters
        // when one dialog leads to another.
        var dialog = Windows.OfType<MessageBoxWindow>().Last();
        if (text is not null)
            dialog.GetLogicalDescendants().OfType<TextBox>().Single().Text = text;
        // The OK button is the default one and Cancel is not; Single needs exactly one button of
        // each kind.
        dialog.GetLogicalDescendants().OfType<Button>().Single(b => b.IsDefault == ok).RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        // Waiting for the window to leave the list means the next call cannot pick up the dialog
        // just answered.
        await Started.Until(() => !Windows.Contains(dialog));
        // Returns the title, which is what the tests compare with the string resources.
        return dialog.Title!;
    }

    /// <summary>
    /// Clicks the page's toolbar button with this text.
    /// </summary>
    internal static void ClickToolbar(AuthenticatorHomePage page, string text)
        => page.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, text)).Command!.Execute(null);

    /// <summary>
    /// Seeds three entries and shifts Steam's clock, then checks copy, rename, move, reload and
    /// delete in one sequence where each step depends on the order left by the one before.
    /// </summary>
    [AvaloniaFact]
    public async Task StoredAuthenticatorsAreListedWithCodesAndCanBeCopiedRenamedMovedAndDeleted()
    {
        await SeedAsync(("A", SecretA), ("B", SecretB), ("C", SecretB));
        // A 95-second offset puts Steam.Now three or four 30-second steps away from this machine's
        // clock, so a code from local time would not match.
        Steam.ClockOffset = TimeSpan.FromSeconds(95);
        try
        {
            var (page, loading) = await OpenTabAsync();
            await loading;
            var items = await ItemsAsync(page, 3);
            Assert.Equal(["A", "B", "C"], Names(page));

            // The code is Steam's for the secret at the stand-in's time, not this machine's.
            var before = SteamCode(SecretA, Steam.Now);
            await ClickMenuAsync(items[0], Strings.CopyCode);
            var clipboard = MainWindow.Instance!.Clipboard!;
            // The copy completes asynchronously, so this waits until the clipboard holds a
            // five-character text.
            await UntilAsync(async () => await clipboard.TryGetTextAsync() is { Length: 5 });
            // Two candidates are accepted because the 30-second step can change between computing
            // before and reading the clipboard.
            Assert.Contains(await clipboard.TryGetTextAsync(), new[] { before, SteamCode(SecretA, Steam.Now) });

            await ClickMenuAsync(items[1], Strings.EditName);
            // Renames the second entry, B, so the list becomes A, Renamed, C.
            await AnswerAsync("Renamed");
            await Started.Until(() => page.ViewModel!.Authenticators[1].AuthName == "Renamed");

            // A moves down, giving Renamed, A, C. The items are fetched again afterwards because
            // their on-screen order changed.
            await ClickMenuAsync(items[0], Strings.MoveDown);
            await Started.Until(() => Names(page)[1] == "A");
            items = await ItemsAsync(page, 3);
            // The third item, C, moves up, giving Renamed, C, A.
            await ClickMenuAsync(items[2], Strings.MoveUp);
            await Started.Until(() => Names(page)[1] == "C");
            // Moving the first up does nothing.
            await ClickMenuAsync(items[0], Strings.MoveUp);

            (page, loading) = await OpenTabAsync();
            await loading;
            // The reloaded list comes from storage, so both the new order and the new name were
            // saved.
            Assert.Equal(["Renamed", "C", "A"], Names(page));

            items = await ItemsAsync(page, 3);
            // Delete asks for confirmation: cancelling keeps all three entries, and confirming
            // removes C.
            await ClickMenuAsync(items[1], Strings.Delete);
            await AnswerAsync(ok: false);
            Assert.Equal(3, page.ViewModel!.Authenticators.Count);
            await ClickMenuAsync(items[1], Strings.Delete);
            await AnswerAsync();
            await Started.Until(() => Names(page).SequenceEqual(["Renamed", "A"]));
            (page, loading) = await OpenTabAsync();
            await loading;
            Assert.Equal(["Renamed", "A"], Names(page));
        }
        finally
        {
            // Resets the offset even when an assert fails, so later tests see Steam's time
            // unshifted.
            Steam.ClockOffset = TimeSpan.Zero;
        }
    }

    /// <summary>
    /// Sets a secondary password through a two-step prompt, checks that the saved file no longer
    /// holds names as plain text, then checks the prompt that appears on load.
    /// </summary>
    [AvaloniaFact]
    public async Task ASecondaryPasswordProtectsTheListAndAWrongOneIsRefused()
    {
        await SeedAsync(("Alpha", SecretA), ("Beta", SecretB));
        var (page, loading) = await OpenTabAsync();
        await loading;

        // A mismatched confirmation is refused.
        ClickToolbar(page, Strings.Auth_SecondaryPassword);
        // The first dialog takes the password and the second its confirmation. A mismatch brings a
        // third dialog titled with the mismatch message.
        await AnswerAsync("secret");
        await AnswerAsync("other");
        Assert.Equal(Strings.Auth_PasswordMismatch, await AnswerAsync());
        // The refused attempt must leave every stored entry without a secondary password.
        Assert.DoesNotContain(await AuthenticatorHelper.GetAllSourceAuthenticatorAsync(), s => s.IsNeedSecondaryPassword);

        ClickToolbar(page, Strings.Auth_SecondaryPassword);
        await AnswerAsync("secret");
        await AnswerAsync("secret");
        await UntilAsync(async () => (await AuthenticatorHelper.GetAllSourceAuthenticatorAsync()).All(s => s.IsNeedSecondaryPassword));
        // Once the password is set, the UTF-8 bytes of the name Beta must not appear anywhere in
        // the saved file.
        Assert.True(File.ReadAllBytes(Path.Combine(Startup.Instance.DataFolder, "Authenticators.msgpack")).AsSpan().IndexOf("Beta"u8) < 0);

        // At the next start the list asks for it, refuses a wrong one and asks again.
        (page, loading) = await OpenTabAsync();
        // loading is not awaited yet because the load is waiting on this prompt. A wrong password
        // gets an error dialog, the list stays empty, and the prompt comes back.
        Assert.Equal(Strings.Auth_InputSecondaryPassword, await AnswerAsync("wrong"));
        Assert.Equal(Strings.Auth_SecondaryPasswordWrong, await AnswerAsync());
        Assert.Empty(page.ViewModel!.Authenticators);
        await AnswerAsync("secret");
        await loading;
        Assert.Equal(["Alpha", "Beta"], Names(page));

        // Cancelled: nothing is shown, and nothing can be imported over the locked list.
        (page, loading) = await OpenTabAsync();
        // Cancelling the prompt lets the load finish with an empty list.
        await AnswerAsync(ok: false);
        await loading;
        Assert.Empty(page.ViewModel!.Authenticators);
        // While the list is locked, Steam Guard import cannot run, so nothing can be saved over
        // the protected list.
        Assert.False(page.ViewModel.ShowSteamGuardImport.CanExecute(null));

        // Leave the tab as others expect it: no password to ask for.
        await SeedAsync();
        (_, loading) = await OpenTabAsync();
        await loading;
    }

    /// <summary>
    /// Exports two entries with a password from the export window, then imports the file back.
    /// </summary>
    [AvaloniaFact]
    public async Task AnExportWithAPasswordIsReadBackAndAMismatchIsRefused()
    {
        await SeedAsync(("A", SecretA), ("B", SecretB));
        var (page, loading) = await OpenTabAsync();
        await loading;
        ClickToolbar(page, Strings.Auth_Export);
        // The export page opens in its own window, wrapped in a Border.
        await Started.Until(() => Windows.Any(w => w.Content is Border { Child: AuthenticatorExportPage }));
        var window = Windows.Single(w => w.Content is Border { Child: AuthenticatorExportPage });
        var export = (AuthenticatorExportPage)((Border)window.Content!).Child!;
        var boxes = export.GetLogicalDescendants().OfType<TextBox>().ToArray();
        var file = Path.Combine(Startup.Instance.DataFolder, "export-test.msgpack");
        var button = export.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, Strings.BatchAddStart));

        // The kind boxes choose what is exported; the password boxes stay usable.
        var steamBox = export.GetLogicalDescendants().OfType<CheckBox>().First();
        // Clearing the first check box turns the view model's IsSteam off while the first password
        // box stays enabled.
        steamBox.IsChecked = false;
        Assert.True(boxes[0].IsEnabled);
        Assert.False(((LocalPageViewModel)export.DataContext!).IsSteam);
        steamBox.IsChecked = true;

        boxes[0].Text = "pass";
        // The confirmation differs only in letter case, which still counts as a mismatch, so no
        // file is written.
        boxes[1].Text = "pasS";
        button.Command!.Execute(null);
        Assert.Equal(Strings.Auth_PasswordMismatch, await AnswerAsync());
        Assert.False(File.Exists(file));

        boxes[1].Text = "pass";
        button.Command!.Execute(null);
        // The next dialog asks for the file path; a result dialog then reports the count and the
        // path.
        await AnswerAsync(file);
        Assert.Equal(string.Format(Strings.Auth_Exported, 2, file), await AnswerAsync());
        window.Close();

        // Read back: a wrong password is refused, the right one adds both.
        ClickToolbar(page, Strings.Auth_ImportFile);
        await AnswerAsync(file);
        await AnswerAsync("wrong");
        Assert.Equal(Strings.Auth_ExportPasswordWrong, await AnswerAsync());
        ClickToolbar(page, Strings.Auth_ImportFile);
        await AnswerAsync(file);
        await AnswerAsync("pass");
        Assert.Equal(string.Format(Strings.Auth_Imported, 2), await AnswerAsync());
        // Imported entries are appended after the existing ones rather than merged, so each name
        // appears twice.
        Assert.Equal(["A", "B", "A", "B"], Names(page));
        // The fourth entry's key equals SecretB, so the secret survived the password-protected
        // round trip.
        Assert.Equal(SecretB, page.ViewModel!.Authenticators[3].AuthData.Value.SecretKey);
    }

    /// <summary>
    /// Imports Steam Guard JSON with a name and device id: truncated JSON is refused, and a valid
    /// import is checked again after a reload.
    /// </summary>
    [AvaloniaFact]
    public async Task SteamGuardImportMakesAWorkingAuthenticatorWithItsSessionAndRefusesBadJson()
    {
        await SeedAsync();
        var (page, loading) = await OpenTabAsync();
        await loading;
        ClickToolbar(page, Strings.Auth_SteamGuardImport);
        await Started.Until(() => Windows.Any(w => w.Content is Border { Child: SteamGuardImportPage }));
        var window = Windows.Single(w => w.Content is Border { Child: SteamGuardImportPage });
        var import = (SteamGuardImportPage)((Border)window.Content!).Child!;
        var boxes = import.GetLogicalDescendants().OfType<TextBox>().ToArray();
        var button = import.GetLogicalDescendants().OfType<Button>().Single(b => Equals(b.Content, Strings.Import));
        boxes[0].Text = "Main";
        // boxes[0] holds the name, boxes[1] the device id and boxes[2] the JSON.
        boxes[1].Text = "android:0b5c3ed6-2d0a-4c2b-9a4e-3f8e1d2c7b6a";

        boxes[2].Text = "{\"shared_secret\": ";
        button.Command!.Execute(null);
        // Only the part of the message before its {0} placeholder is compared, because the rest is
        // filled in when the message is shown.
        Assert.StartsWith(Strings.SteamGuardImport_Invalid.Split("{0}")[0], await AnswerAsync());
        Assert.Empty(page.ViewModel!.Authenticators);

        // Valid JSON carries a base64 shared_secret and a nested Session; on success the import
        // window closes itself.
        boxes[2].Text = $$$"""
            {"shared_secret":"{{{Convert.ToBase64String(SecretA)}}}","serial_number":"123","revocation_code":"R12345","account_name":"someone","steamid":"76561197960287930",
             "Session":{"SteamID":76561197960287930,"AccessToken":"a.b.c","RefreshToken":"d.e.f","SessionID":"0123"}}
            """;
        button.Command!.Execute(null);
        await Started.Until(() => !Windows.Contains(window));

        var item = Assert.Single(page.ViewModel!.Authenticators);
        Assert.Equal("Main", item.AuthName);
        (page, loading) = await OpenTabAsync();
        await loading;
        var steam = Assert.IsType<SteamAuthenticator>(Assert.Single(page.ViewModel!.Authenticators).AuthData.Value);
        Assert.Equal("android:0b5c3ed6-2d0a-4c2b-9a4e-3f8e1d2c7b6a", steam.DeviceId);
        // The stored session data is parsed back into a session to check that the id and both
        // tokens were kept.
        var session = new SteamClient.SteamSession(steam.SessionData!);
        Assert.Equal((76561197960287930UL, "a.b.c", "d.e.f"), (session.SteamID, session.AccessToken, session.RefreshToken));
        var before = SteamCode(SecretA, Steam.Now);
        // CurrentCode must match a code recomputed from SecretA, allowing for one 30-second step
        // change.
        Assert.Contains(steam.CurrentCode, new[] { before, SteamCode(SecretA, Steam.Now) });
    }
}
