/*
 * Lets a Steam authenticator approve a sign-in started elsewhere through a QR code. It scans the
 * screen for challenges, asks Steam for the selected challenge's device details using the saved
 * mobile session's access token, and then confirms the challenge with a signed request. The three
 * steps run as commands, and IsBusy keeps them from overlapping. A review ties RequestDetails to
 * the challenge it was read for, and a selection change, failure or refusal clears it. Closing the
 * window cancels the lifetime token, which stops pending calls and silences their failure
 * messages.
 */
using System.Buffers.Binary;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Security.Cryptography;
using System.Text.Json;
using Google.Protobuf;
using LANBEREX.SteamClient.Models;
using LANBEREX.SteamClient.Services;
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.UI.ViewModels.Abstractions;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

public sealed partial class SteamQrLoginPageViewModel : WindowViewModel
{
    readonly AuthenticatorItemModel item;
    readonly SteamAuthenticator authenticator;
    readonly ISteamAccountService accountService;
    readonly CancellationTokenSource lifetime = new CancellationTokenSource();
    readonly CancellationToken lifetimeToken;
    string? accessToken;
    string? authorizedSessionData;
    SteamLoginQrChallenge? reviewedChallenge;

    public SteamQrLoginPageViewModel(AuthenticatorItemModel item)
    {
        Challenges = [];
        Status = "准备就绪，请扫描屏幕二维码。";
        this.item = item;
        // An item that is not a Steam authenticator is rejected here, so every later use of
        // authenticator can assume it is set.
        authenticator = item.AuthData.Value as SteamAuthenticator
            ?? throw new ArgumentException("A Steam authenticator is required.", nameof(item));
        accountService = Ioc.Get<ISteamAccountService>();
        // The token is cached so Failed can still check it after Dispose, when the source's Token
        // getter would throw.
        lifetimeToken = lifetime.Token;

        var scan = ReactiveCommand.CreateFromTask(ScanScreenAsync);
        var approve = ReactiveCommand.CreateFromTask(ApproveAsync);
        var review = ReactiveCommand.CreateFromTask(ReviewAsync);

        scan.AddTo(this);
        approve.AddTo(this);
        review.AddTo(this);

        ScanScreenCommand = scan;
        ApproveCommand = approve;
        ReviewCommand = review;

        // HasMultipleChallenges is computed, so bindings learn of changes only through this manual
        // notification.
        Challenges.CollectionChanged += (_, _) =>
            this.RaisePropertyChanged(nameof(HasMultipleChallenges));
        // Any change of selection, including the one made by a scan, drops the current review so
        // an old request's details are never approved for a new one.
        this.WhenAnyValue(x => x.SelectedChallenge)
            .Subscribe(_ => ClearReview())
            .AddTo(this);
        // CanApprove and CanScan are computed from these flags, so they are re-announced whenever
        // one of them changes.
        this.WhenAnyValue(x => x.IsBusy, x => x.IsApproved, x => x.HasSavedSession)
            .Subscribe(_ =>
            {
                this.RaisePropertyChanged(nameof(CanApprove));
                this.RaisePropertyChanged(nameof(CanScan));
            })
            .AddTo(this);
        // When no usable session is saved, this replaces the ready message with the login-required
        // message.
        ValidateSavedSession();
    }

    public string AuthenticatorName => item.AuthName;

    public string AccountName => authenticator.AccountName ?? "未命名 Steam 账号";

    public string SteamId => authenticator.SteamId64?.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ?? "SteamID 缺失";

    public bool IsScreenCaptureSupported => SteamLoginQrScreenScanner.IsSupported;

    public ICommand ScanScreenCommand { get; }

    public ICommand ApproveCommand { get; }

    public ICommand ReviewCommand { get; }

    public ObservableCollection<SteamLoginQrChallenge> Challenges { get; }

    [Reactive]
    public partial bool IsBusy { get; set; }

    [Reactive]
    public partial bool IsApproved { get; set; }

    [Reactive]
    public partial bool HasSavedSession { get; private set; }

    [Reactive]
    public partial bool PersistentLogin { get; set; }

    [Reactive]
    public partial SteamLoginQrChallenge? SelectedChallenge { get; set; }

    [Reactive]
    public partial SteamQrLoginRequestDetails? RequestDetails { get; private set; }

    [Reactive]
    public partial string? Status { get; private set; }

    public bool HasMultipleChallenges => Challenges.Count > 1;

    public bool NeedsReview => SelectedChallenge is not null && RequestDetails is null;

    public bool CanScan => !IsBusy && HasSavedSession && IsScreenCaptureSupported;

    /// <summary>
    /// Approval needs a review made for exactly the selected challenge. If a scan swaps in an
    /// equal-looking challenge, the cleared reviewedChallenge blocks approval until it is reviewed
    /// again.
    /// </summary>
    public bool CanApprove => !IsBusy && !IsApproved && HasSavedSession
        && RequestDetails is not null && reviewedChallenge is not null && reviewedChallenge == SelectedChallenge;

    void ClearReview()
    {
        reviewedChallenge = null;
        RequestDetails = null;
        IsApproved = false;
        PersistentLogin = false;
        this.RaisePropertyChanged(nameof(NeedsReview));
        this.RaisePropertyChanged(nameof(CanApprove));
    }

    /// <summary>
    /// Each step re-runs this check first, because the saved session may have become unusable since
    /// the window opened.
    /// </summary>
    bool ValidateSavedSession()
    {
        HasSavedSession = SteamQrLoginSession.CanUse(authenticator);
        if (HasSavedSession)
            return true;

        InvalidateSession(SteamQrLoginSession.LoginRequiredMessage);
        return false;
    }

    /// <summary>
    /// Drops the token and the session snapshot together, so ApproveAsync cannot use a token from a
    /// session that has been discarded.
    /// </summary>
    void InvalidateSession(string? message)
    {
        accessToken = null;
        authorizedSessionData = null;
        HasSavedSession = false;
        ClearReview();
        Status = message;
    }

    /// <summary>
    /// Reads the screen, lists the Steam sign-in requests found there and selects the first.
    /// </summary>
    async Task ScanScreenAsync()
    {
        if (!CanScan || !ValidateSavedSession())
            return;
        IsBusy = true;
        Status = "正在识别屏幕上的二维码……";
        try
        {
            var challenges = await SteamLoginQrScreenScanner.ScanAsync(lifetimeToken);
            // Assigning SelectedChallenge below triggers ClearReview through the selection
            // subscription, so no review survives a rescan. With no challenges found, the
            // selection becomes null.
            Challenges.Clear();
            foreach (var challenge in challenges)
                Challenges.Add(challenge);
            SelectedChallenge = Challenges.FirstOrDefault();
            Status = Challenges.Count switch
            {
                0 => "未在屏幕上找到 Steam 登录二维码。",
                1 => "已识别登录请求，请读取其设备信息。",
                _ => $"已识别 {Challenges.Count} 个登录请求，请选择一个并读取其设备信息。",
            };
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or OperationCanceledException)
        {
            // Only capture, access and cancellation errors are shown. Any other exception leaves
            // the command unhandled.
            Failed("无法读取屏幕：", e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Asks Steam, with the saved mobile session, for the selected request's device details. They are
    /// kept, with the challenge they belong to, only if the selection did not change meanwhile.
    /// </summary>
    async Task ReviewAsync()
    {
        if (IsBusy || SelectedChallenge is not { } challenge || !ValidateSavedSession())
            return;
        IsBusy = true;
        Status = "正在读取登录请求的设备信息……";
        try
        {
            // A null token means the saved session could not produce one, so it is treated as
            // expired.
            accessToken = await SteamQrLoginSession.GetAccessTokenAsync(authenticator, accountService, lifetimeToken);
            if (accessToken is null)
            {
                InvalidateSession(SteamQrLoginSession.SessionExpiredMessage);
                return;
            }
            // The session the token came from, refreshed or not; approval checks it is still the saved one.
            authorizedSessionData = authenticator.SessionData;
            var info = await accountService.GetAuthSessionInfo(accessToken, challenge.ClientId).WaitAsync(lifetimeToken);
            // The selection may change while awaiting Steam; details for a challenge no longer
            // selected are discarded.
            if (SelectedChallenge != challenge)
            {
                Status = "所选登录请求已更换，请重新读取设备信息。";
                return;
            }
            if (info is null)
            {
                Status = "Steam 未找到此登录请求，它可能已过期，请刷新二维码后重新扫描。";
                return;
            }
            RequestDetails = new SteamQrLoginRequestDetails(info, challenge);
            reviewedChallenge = challenge;
            // Shown again once the review is dropped, e.g. when another request is selected.
            Status = "读取并核对所选登录请求的设备信息后才能确认登录。";
            this.RaisePropertyChanged(nameof(NeedsReview));
            this.RaisePropertyChanged(nameof(CanApprove));
        }
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException or InvalidProtocolBufferException)
        {
            Failed("无法连接 Steam：", e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Confirms the reviewed request with the authenticator's signature over the protocol version,
    /// the request and the account, and the persistence chosen. A refusal drops the review.
    /// </summary>
    async Task ApproveAsync()
    {
        // The pattern copy pins the reviewed challenge, so the rest of the method uses it even if
        // the selection changes during the awaits.
        if (!CanApprove || reviewedChallenge is not { } challenge || accessToken is null)
            return;
        // If the saved session changed after the token was fetched, the token may belong to the
        // old session, so approval stops and asks for a new login.
        if (authorizedSessionData != authenticator.SessionData)
        {
            InvalidateSession(SteamQrLoginSession.SessionExpiredMessage);
            return;
        }
        IsBusy = true;
        Status = "正在确认登录……";
        try
        {
            var steamId = (ulong)authenticator.SteamId64!.Value;
            // Signed bytes, all little-endian: version in bytes 0–1, client id in bytes 2–9,
            // SteamID in bytes 10–17. For example, version 1 starts the buffer with 01 00.
            var signed = new byte[18];
            BinaryPrimitives.WriteUInt16LittleEndian(signed, (ushort)challenge.Version);
            BinaryPrimitives.WriteUInt64LittleEndian(signed.AsSpan(2), challenge.ClientId);
            BinaryPrimitives.WriteUInt64LittleEndian(signed.AsSpan(10), steamId);
            var approved = await accountService.UpdateAuthSessionWithMobileConfirmation(accessToken, new()
            {
                Version = challenge.Version,
                ClientId = challenge.ClientId,
                Steamid = steamId,
                Signature = ByteString.CopyFrom(HMACSHA256.HashData(authenticator.SecretKey ?? [], signed)),
                Confirm = true,
                Persistence = PersistentLogin ? ESessionPersistence.KEsessionPersistencePersistent : ESessionPersistence.KEsessionPersistenceEphemeral,
            }).WaitAsync(lifetimeToken);
            if (approved)
            {
                IsApproved = true;
                Status = "已确认登录，目标设备将登录 Steam。";
                return;
            }
            // A refusal clears the review so the request must be read again before another
            // attempt.
            ClearReview();
            Status = "Steam 拒绝了此次确认，登录请求可能已过期或已处理，请重新扫描。";
        }
        catch (Exception e) when (e is HttpRequestException or OperationCanceledException)
        {
            Failed("无法连接 Steam：", e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Shows why a step failed, unless the window was closed; the review is dropped so the message shows.
    /// </summary>
    void Failed(string message, Exception e)
    {
        // After the window closes, cancellations and late errors are not reported.
        if (lifetimeToken.IsCancellationRequested)
            return;
        ClearReview();
        Status = message + e.Message;
    }

    public override void OnClosing(object? sender, CancelEventArgs e)
    {
        base.OnClosing(sender, e);
        // Cancellation waits until base handling has let the close go ahead, so a cancelled close
        // keeps running work alive.
        if (!e.Cancel && !Disposed)
            lifetime.Cancel();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !Disposed)
        {
            lifetime.Cancel();
            lifetime.Dispose();
            // The token and session snapshot are cleared so a disposed window holds no
            // credentials.
            accessToken = null;
            authorizedSessionData = null;
        }

        base.Dispose(disposing);
    }
}
