/*
 * Holds the state of a multi-step Steam login import page. That state is a child login view model
 * with a success callback, a tab index over four steps, a Steam authenticator with its enrollment
 * state, and the phone, phone number and revocation code inputs. Reset disposes the current login,
 * builds a fresh one wired the same way, and returns these fields and the tab to their starting
 * values. ParseAuthenticatorStatus turns a JSON status reply into true, false or undecided.
 * Deactivation cancels a login in progress, and disposal also cancels and disposes the page's
 * lifetime token source.
 */
using System.Text.Json;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

public sealed partial class SteamLoginImportPageViewModel : ViewModelBase
{
    public static string Name => Strings.Auth_SteamLoginImport;

    readonly ISteamAccountService _steamAccountService = Ioc.Get<ISteamAccountService>();

    SteamAuthenticator steamAuthenticator = new SteamAuthenticator();

    readonly CancellationTokenSource lifetime = new CancellationTokenSource();

    const int TAB_INDEX_LOGIN = 0;
    const int TAB_INDEX_LOGINCONFIRM = 1;
    const int TAB_INDEX_VERIFYCODE = 2;
    const int TAB_INDEX_DONE = 3;
    bool hasAuthenticatedSession;
    bool requiresAuthenticatorStatus;
    string? sessionId;

    [Reactive] public partial bool IsLoading { get; set; }
    [Reactive] public partial int SelectIndex { get; set; } = TAB_INDEX_LOGIN;
    [Reactive] public partial SteamLoginViewModel Login { get; private set; }

    SteamAuthenticator.EnrollState _enrollState = new SteamAuthenticator.EnrollState();

    [Reactive]
    public partial string? PhoneCodeText { get; set; }

    [Reactive]
    public partial string? RevocationCodeText { get; set; }

    [Reactive]
    public partial string? PhoneNumberText { get; set; }


    [Reactive]
    public partial bool IsVerifyAccountPhone { get; set; }

    public SteamLoginImportPageViewModel()
    {
        Login = CreateLogin();
    }

    /// <summary>
    /// The success callback is attached here, so the first login and every login made by Reset are
    /// wired the same way.
    /// </summary>
    SteamLoginViewModel CreateLogin() => new(null, false, false, _steamAccountService, null, true)
    {
        LoginSucceededAsync = OnLoginSucceededAsync
    };

    public void Reset()
    {
        // The old login is disposed before it is replaced, so its resources do not outlive it.
        Login.Dispose();
        Login = CreateLogin();
        steamAuthenticator = new SteamAuthenticator();
        _enrollState = new SteamAuthenticator.EnrollState();
        hasAuthenticatedSession = false;
        requiresAuthenticatorStatus = false;
        sessionId = null;
        PhoneCodeText = null;
        PhoneNumberText = null;
        RevocationCodeText = null;
        IsVerifyAccountPhone = false;
        SelectIndex = TAB_INDEX_LOGIN;
    }

    // Returns null when there isn't enough evidence to decide (malformed response,
    // missing fields).
    internal static bool? ParseAuthenticatorStatus(string json)
    {
        try
        {
            using var doc = JsonDocument.Parse(json);
            // Every check must hold: a root object with a "response" object whose "state" is a
            // number that fits in a uint. Otherwise the result is undecided.
            if (doc.RootElement.ValueKind != JsonValueKind.Object
                || !doc.RootElement.TryGetProperty("response", out var response)
                || response.ValueKind != JsonValueKind.Object
                || !response.TryGetProperty("state", out var stateProp)
                || stateProp.ValueKind != JsonValueKind.Number
                || !stateProp.TryGetUInt32(out var state))
            {
                return null;
            }

            uint? authenticatorType = null;
            // An absent optional field stays null and is accepted, but a present field that is not
            // a uint makes the whole answer undecided.
            if (response.TryGetProperty("authenticator_type", out var typeProp))
            {
                if (typeProp.ValueKind != JsonValueKind.Number || !typeProp.TryGetUInt32(out var t)) return null;
                authenticatorType = t;
            }

            uint? steamguardScheme = null;
            if (response.TryGetProperty("steamguard_scheme", out var schemeProp))
            {
                if (schemeProp.ValueKind != JsonValueKind.Number || !schemeProp.TryGetUInt32(out var s)) return null;
                steamguardScheme = s;
            }

            // For example, state 1 with authenticator_type 1 and steamguard_scheme 2 gives true,
            // and state 0 with no type and scheme 1 gives false. State 1 with scheme 1, or any
            // state other than 0 and 1, gives null.
            return state switch
            {
                0 => (authenticatorType is null or 0) && steamguardScheme is null or 0 or 1
                    ? false
                    : null,
                1 => (authenticatorType is null or 1)
                     && steamguardScheme is null or 2
                     ? true
                     : null,
                _ => null,
            };
        }
        catch (JsonException)
        {
            // Text that is not valid JSON yields null rather than an exception.
            return null;
        }
    }

    public override void Deactivation()
    {
        Login.Cancel();
        base.Deactivation();
    }

    protected override void Dispose(bool disposing)
    {
        // The Disposed check keeps a second Dispose from cancelling or disposing the token source
        // again.
        if (disposing && !Disposed)
        {
            Login.Dispose();
            lifetime.Cancel();
            lifetime.Dispose();
        }

        base.Dispose(disposing);
    }
}
