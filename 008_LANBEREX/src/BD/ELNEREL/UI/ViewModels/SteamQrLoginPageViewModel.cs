using System.Collections.ObjectModel;
using System.Text.Json;
using BD.SteamClient.Models;
using BD.ELNEREL.Helpers;
using BD.ELNEREL.Models;
using BD.ELNEREL.UI.ViewModels.Abstractions;
using SteamKit2;
using WinAuth;

namespace BD.ELNEREL.UI.ViewModels;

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
        // Throws ArgumentException unless the item holds a SteamAuthenticator.
        authenticator = item.AuthData.Value as SteamAuthenticator
            ?? throw new ArgumentException("A Steam authenticator is required.", nameof(item));
        accountService = Ioc.Get<ISteamAccountService>();
        // The token is read here because reading Token after the source is disposed throws.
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

        // HasMultipleChallenges is computed, so bindings need a manual change notice.
        Challenges.CollectionChanged += (_, _) =>
            this.RaisePropertyChanged(nameof(HasMultipleChallenges));
        // Changing the selection drops any earlier review, so approval always refers to the
        // challenge now selected.
        this.WhenAnyValue(x => x.SelectedChallenge)
            .Subscribe(_ => ClearReview())
            .AddTo(this);
        // CanApprove and CanScan are computed from these values, so they are raised again whenever
        // one changes.
        this.WhenAnyValue(x => x.IsBusy, x => x.IsApproved, x => x.HasSavedSession)
            .Subscribe(_ =>
            {
                this.RaisePropertyChanged(nameof(CanApprove));
                this.RaisePropertyChanged(nameof(CanScan));
            })
            .AddTo(this);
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
    public bool IsBusy { get; set; }

    [Reactive]
    public bool IsApproved { get; set; }

    [Reactive]
    public bool HasSavedSession { get; private set; }

    [Reactive]
    public bool PersistentLogin { get; set; }

    [Reactive]
    public SteamLoginQrChallenge? SelectedChallenge { get; set; }

    [Reactive]
    public SteamQrLoginRequestDetails? RequestDetails { get; private set; }

    [Reactive]
    public string? Status { get; private set; }

    public bool HasMultipleChallenges => Challenges.Count > 1;

    public bool NeedsReview => SelectedChallenge is not null && RequestDetails is null;

    public bool CanScan => !IsBusy && HasSavedSession && IsScreenCaptureSupported;

    /// <summary>
    /// Approval needs loaded details and a review of the exact challenge that is still selected.
    /// </summary>
    public bool CanApprove => !IsBusy && !IsApproved && HasSavedSession
        && RequestDetails is not null && reviewedChallenge is not null && reviewedChallenge == SelectedChallenge;

    /// <summary>
    /// reviewedChallenge is a plain field, so NeedsReview and CanApprove are raised here by hand.
    /// </summary>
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
    /// Returns false and clears the session when the authenticator has no usable saved session.
    /// </summary>
    bool ValidateSavedSession()
    {
        HasSavedSession = SteamQrLoginSession.CanUse(authenticator);
        if (HasSavedSession)
            return true;

        InvalidateSession("仅已在“交易确认”中登录并保存登录状态的 Steam 令牌可使用扫码登录。请先打开此令牌的“确认交易”，登录并勾选记住登录后重试。");
        return false;
    }

    /// <summary>
    /// Drops tokens and any review so nothing stale can be approved afterwards.
    /// </summary>
    void InvalidateSession(string? message)
    {
        accessToken = null;
        authorizedSessionData = null;
        HasSavedSession = false;
        ClearReview();
        Status = message;
    }

    public override void OnClosing(object? sender, CancelEventArgs e)
    {
        base.OnClosing(sender, e);
        // Cancels pending work only if the close went ahead and nothing vetoed it.
        if (!e.Cancel && !Disposed)
            lifetime.Cancel();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && !Disposed)
        {
            lifetime.Cancel();
            lifetime.Dispose();
            // Clears session tokens so they are not held after disposal.
            accessToken = null;
            authorizedSessionData = null;
        }

        base.Dispose(disposing);
    }
}
