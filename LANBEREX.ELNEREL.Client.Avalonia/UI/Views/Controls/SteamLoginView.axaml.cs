/*
 * Shows the view model's status text and watches its login result; when the result is one of the
 * two SDA upload outcomes, it runs the view model's account check. It then handles the outcome on
 * the UI dispatcher by updating the stored user row or refreshing the Steam users, and setting the
 * status text and user. The check subscription sits in a SerialDisposable, which is replaced on
 * every data context change, so only the current view model's checks stay live.
 */
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using LANBEREX.ELNEREL.Models.Steam;
using LANBEREX.ELNEREL.Services;
using LANBEREX.ELNEREL.UI.ViewModels;
using LANBEREX.ELNEREL.UI.Views.Controls;
using ReactiveUI;
using ReactiveUI.Avalonia;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using static LANBEREX.ELNEREL.Models.Steam.SteamLoginResult;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class SteamLoginView : ReactiveUserControl<SteamLoginViewModel>
{
    /// <summary>
    /// Builds a TextBlock whose Text is bound to a property named "Text" on whatever item it is
    /// given.
    /// </summary>
    public static FuncDataTemplate<object> TextItemTemplate { get; } =
        new FuncDataTemplate<object>((_, _) => new TextBlock
        {
            [!TextBlock.TextProperty] = new Binding("Text"),
        });

    /// <summary>
    /// The account checks of the current view model; setting another one stops those of the earlier one
    /// </summary>
    readonly SerialDisposable webLogin = new();

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);
        // Cleared before the type test, so a data context that is not a SteamLoginViewModel leaves
        // no check running.
        webLogin.Disposable = null;
        if (DataContext is SteamLoginViewModel vm)
            OnWebLogin(vm);
    }

    public SteamLoginView()
    {
        InitializeComponent();
        // Follows Bind.Text of whichever view model is current, through view model swaps.
        this.WhenAnyValue(v => v.ViewModel!.Bind.Text)
            .Subscribe(v =>
            {
                StatusText.Text = v;
            })
            .AddToDispose(this);
    }

    private void OnWebLogin(SteamLoginViewModel vm)
    {
        // Only the two SDA upload results start the account check; every other result maps to
        // (default, default, default), which the switch ignores. With SelectMany, overlapping checks are
        // merged, so a slower earlier check can arrive after a later one.
        webLogin.Disposable = vm.WhenAnyValue(v => v.Bind.Result)
                 .SelectMany<SteamLoginResult?, (EResultType? ResultType, SteamLoginResultBindVO? BindAccount, SteamLoginResult? Result)>
                 (async value =>
                 {
                     if (value is not null &&
                          (value.ResultType is EResultType.Success_SDA_Upload or EResultType.Success_SDA_Upload_Error))
                         return (value.ResultType, await vm.CheckSteamLogin(value.User), value);
                     // Consecutive non-upload results yield equal empty tuples, which
                     // DistinctUntilChanged then suppresses after the first.
                     return (default, default, default);
                 })
                 .DistinctUntilChanged()
                 .ObserveOnUIDispatcher()
                 .Subscribe(tuple =>
                 {
                     // These are read from the Result that started the check, not from the current one.
                     var user = tuple.Result?.User;
                     var userChangeRow = tuple.Result?.UserRow;

                     switch (tuple.ResultType)
                     {
                         case EResultType.Success_SDA_Upload:
                             // Nothing is changed when the uploaded user has no SteamID or the
                             // check found no bound account.
                             if (user?.SteamID is null || tuple.BindAccount is null)
                                 return;

                             // 数据库已经存在这个账户, 变更登录时间和需要变更的信息
                             if (tuple.BindAccount.UserID != default && tuple.BindAccount.UseSteamUser)
                             {
                                 userChangeRow!.SteamRunDirectory = tuple.BindAccount.Path;
                                 userChangeRow.LastLoginTime = DateTimeOffset.Now;

                                 // The notice names the row's display name after its directory and
                                 // login time were written.
                                 Notice.Info<SteamLoginView>(string.Format(Strings.SteamDesktopConfigUpdate, userChangeRow.DisplayName));
                             }
                             else // 刷新当前用户UI
                             {
                                 // The row is not written on this branch; the user list is
                                 // reloaded instead.
                                 Dependency.RefreshSteamUsers();
                             }

                             vm.Bind.Text = Strings.Login_Steam_交换令牌_完成;
                             vm.User = user;
                             break;
                         case EResultType.Success_SDA_Upload_Error:
                             // On an upload error only the status text changes; vm.User keeps its
                             // earlier value.
                             vm.Bind.Text = Strings.Login_Steam_交换令牌_失败;
                             break;
                         default:
                             break;
                     }
                 });
        // Ties the subscription to the control as well, in addition to the SerialDisposable.
        webLogin.Disposable.AddToDispose(this);
    }
}
