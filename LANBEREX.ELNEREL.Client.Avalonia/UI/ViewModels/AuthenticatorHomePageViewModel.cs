/*
 * Holds the saved authenticator list and the actions on it. LoadAsync reads the sources, asks for
 * the secondary password when a source needs one, and fills Authenticators. The list-wide commands
 * can run only after IsLoaded. Each change (add, move, delete, unbind or a new password) rewrites
 * the whole list in its current order through SaveAsync, using the password field. Dialogs go
 * through the static helpers ShowMessageAsync, InputAsync and ShowPageAsync, owned by the last
 * visible window.
 */
using System.Security.Cryptography;
using Avalonia.Controls.ApplicationLifetimes;
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.UI.Views.Pages;
using MessagePack;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 令牌主页：保存的令牌列表
/// </summary>
public sealed class AuthenticatorHomePageViewModel : ViewModelBase
{
    /// <summary>
    /// 解开列表的二级密码，没有时为 <see langword="null"/>
    /// </summary>
    string? password;
    /// <summary>
    /// The load in progress. While it runs, LoadAsync starts nothing new.
    /// </summary>
    Task? loading;

    public AuthenticatorHomePageViewModel()
    {
        // Gates the commands created from it: they can execute only after IsLoaded becomes true.
        // The per-item commands above it take no gate.
        var loaded = this.WhenAnyValue(x => x.IsLoaded);
        ShowAuthenticatorManagement = ReactiveCommand.CreateFromTask<AuthenticatorItemModel>(item => ShowExportAsync([item], item.AuthName));
        DeleteAuthAsync = ReactiveCommand.CreateFromTask<AuthenticatorItemModel>(DeleteAsync);
        UnbindingSteamAuthAsync = ReactiveCommand.CreateFromTask<AuthenticatorItemModel>(UnbindAsync);
        ShowJoinSteamAuthenticator = ReactiveCommand.CreateFromTask(ShowJoinSteamAuthenticatorAsync, loaded);
        ShowSteamLoginImport = ReactiveCommand.CreateFromTask(ShowSteamLoginImportAsync, loaded);
        ShowExport = ReactiveCommand.CreateFromTask(() => ShowExportAsync(Authenticators, Strings.Auth_Export), loaded);
        ShowSteamGuardImport = ReactiveCommand.CreateFromTask(ShowSteamGuardImportAsync, loaded);
        ImportFile = ReactiveCommand.CreateFromTask(ImportFileAsync, loaded);
        SetSecondaryPassword = ReactiveCommand.CreateFromTask(SetSecondaryPasswordAsync, loaded);
    }

    public ObservableCollection<AuthenticatorItemModel> Authenticators { get; } = [];

    /// <summary>
    /// 已读取保存的令牌（有二级密码时已解开）
    /// </summary>
    public bool IsLoaded
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 详情与导出（参数为令牌）
    /// </summary>
    public ICommand ShowAuthenticatorManagement { get; }

    /// <summary>
    /// 删除令牌（参数为令牌）
    /// </summary>
    public ICommand DeleteAuthAsync { get; }

    /// <summary>
    /// 解绑 Steam 令牌（参数为令牌）
    /// </summary>
    public ICommand UnbindingSteamAuthAsync { get; }

    public ICommand ShowExport { get; }

    public ICommand ShowSteamGuardImport { get; }

    /// <summary>
    /// 加入新的 Steam 令牌
    /// </summary>
    public ICommand ShowJoinSteamAuthenticator { get; }

    /// <summary>
    /// 登录 Steam，把账号的令牌移入本程序或加入新令牌
    /// </summary>
    public ICommand ShowSteamLoginImport { get; }

    /// <summary>
    /// 导入导出的令牌文件
    /// </summary>
    public ICommand ImportFile { get; }

    public ICommand SetSecondaryPassword { get; }

    /// <summary>
    /// 读取保存的令牌；设置了二级密码时先询问，密码错误时拒绝并再次询问，取消则不显示
    /// </summary>
    public Task LoadAsync() => IsLoaded || loading is { IsCompleted: false } ? Task.CompletedTask : loading = LoadCoreAsync();

    async Task LoadCoreAsync()
    {
        var source = await AuthenticatorHelper.GetAllSourceAuthenticatorAsync();
        string? secondaryPassword = null;
        // Only the first protected source is used to check the password. The same password is then
        // passed on for all sources.
        if (source.FirstOrDefault(x => x.IsNeedSecondaryPassword) is { } protectedSource)
        {
            while (true)
            {
                // Loops until a password validates or the user cancels. Cancelling returns with
                // IsLoaded still false and the list empty.
                secondaryPassword = await InputAsync(Strings.Auth_InputSecondaryPassword, isPassword: true);
                if (secondaryPassword is null)
                    return;
                if (await AuthenticatorHelper.ValidatePassword(protectedSource, secondaryPassword))
                    break;
                await ShowMessageAsync(Strings.Auth_SecondaryPasswordWrong);
            }
        }
        // Stays null when no source needed a password. SaveAsync passes it on as it is.
        password = secondaryPassword;
        foreach (var authenticator in await AuthenticatorHelper.GetAllAuthenticatorsAsync(source, password))
            Authenticators.Add(new(authenticator, this));
        IsLoaded = true;
    }

    /// <summary>
    /// 按列表顺序保存全部令牌
    /// </summary>
    internal Task SaveAsync() => AuthenticatorHelper.SaveAsync(Authenticators.Select(x => x.AuthData), password);

    /// <summary>
    /// 上移（-1）或下移（1）一个位置
    /// </summary>
    public async Task MoveAsync(AuthenticatorItemModel item, int step)
    {
        var index = Authenticators.IndexOf(item);
        // Ignores an unknown item or a move past either end. For example, index 0 with step -1
        // gives -1, so the method returns without saving.
        if (index < 0 || index + step < 0 || index + step >= Authenticators.Count)
            return;
        Authenticators.Move(index, index + step);
        await SaveAsync();
    }

    async Task DeleteAsync(AuthenticatorItemModel item)
    {
        // Declining the confirmation leaves both the list and the saved file untouched.
        if (!await ShowMessageAsync(string.Format(Strings.Auth_DeleteConfirm, item.AuthName)))
            return;
        Authenticators.Remove(item);
        await SaveAsync();
    }

    async Task AddAsync(IEnumerable<AuthenticatorDTO> authenticators)
    {
        foreach (var authenticator in authenticators)
            Authenticators.Add(new(authenticator, this));
        // Saves once, after all the items have been added.
        await SaveAsync();
    }

    /// <summary>
    /// Snapshots the items' AuthData into an array when the page opens.
    /// </summary>
    static Task ShowExportAsync(IEnumerable<AuthenticatorItemModel> items, string title)
        => ShowPageAsync(title, new AuthenticatorExportPage { DataContext = new LocalPageViewModel(items.Select(x => x.AuthData).ToArray()) }, null);

    Task ShowSteamGuardImportAsync()
    {
        var page = new SteamGuardImportPage();
        // The view model is built in the opened callback so that it can close this dialog window.
        // The add and save finish before the window closes.
        return ShowPageAsync(Strings.Auth_SteamGuardImport, page, window => page.DataContext = new SteamGuardImportPageViewModel
        {
            AddAuthenticatorAsync = async authenticator =>
            {
                await AddAsync([authenticator]);
                window.Close();
            },
        });
    }

    Task ShowJoinSteamAuthenticatorAsync()
    {
        var page = new JoinSteamAuthenticatorPage();
        return ShowPageAsync(Strings.Auth_JoinSteamAuthenticator, page, window => page.DataContext = new JoinSteamAuthenticatorPageViewModel
        {
            AddAuthenticatorAsync = async authenticator =>
            {
                await AddAsync([authenticator]);
                window.Close();
            },
        });
    }

    async Task ShowSteamLoginImportAsync()
    {
        // The using statement disposes the view model after the dialog closes and Deactivation has
        // run. Each authenticator it reports is added and saved, and the window stays open, unlike
        // the Steam Guard and join pages.
        using var viewModel = new SteamLoginImportPageViewModel { AddAuthenticatorAsync = authenticator => AddAsync([authenticator]) };
        await ShowPageAsync(SteamLoginImportPageViewModel.Name, new SteamLoginImportPage { DataContext = viewModel }, null);
        viewModel.Deactivation();
    }

    /// <summary>
    /// 用恢复码由 Steam 移除令牌（未登录时先以令牌的账号登录），然后从列表中删除
    /// </summary>
    async Task UnbindAsync(AuthenticatorItemModel item)
    {
        // Only Steam authenticators can be unbound. Other types return without a message.
        if (item.AuthData.Value is not SteamAuthenticator authenticator)
            return;
        var revocationCode = await InputAsync(string.Format(Strings.Auth_InputRevocationCode, item.AuthName), isPassword: false);
        // Cancel and blank input both stop here.
        if (string.IsNullOrWhiteSpace(revocationCode))
            return;
        var client = authenticator.GetClient();
        if (!client.IsLoggedIn)
        {
            var steamPassword = await InputAsync(string.Format(Strings.Auth_InputSteamPassword, authenticator.AccountName), isPassword: true);
            if (steamPassword is null)
                return;
            // A failed login shows client.Error and keeps the item.
            if (!await client.LoginAsync(authenticator.AccountName, steamPassword))
            {
                await ShowMessageAsync(string.Format(Strings.Auth_SteamRefused, client.Error));
                return;
            }
        }
        // The list entry is removed only after Steam accepts the trimmed revocation code.
        if (!await client.RemoveAuthenticatorAsync(revocationCode.Trim()))
        {
            await ShowMessageAsync(string.Format(Strings.Auth_SteamRefused, client.Error));
            return;
        }
        Authenticators.Remove(item);
        await SaveAsync();
        await ShowMessageAsync(string.Format(Strings.Auth_Unbound, item.AuthName));
    }

    async Task ImportFileAsync()
    {
        var path = await InputAsync(Strings.Auth_ImportFile, isPassword: false);
        if (string.IsNullOrWhiteSpace(path))
            return;
        try
        {
            // The typed path is trimmed. The exception kinds listed in the catch below end in a
            // message; other exceptions reach the command.
            var source = await AuthenticatorHelper.ReadAsync(path.Trim());
            string? filePassword = null;
            if (source.FirstOrDefault(x => x.IsNeedSecondaryPassword) is { } protectedSource)
            {
                filePassword = await InputAsync(Strings.Auth_InputExportPassword, isPassword: true);
                if (filePassword is null)
                    return;
                // Unlike loading, a wrong export password ends the import with a message instead
                // of asking again.
                if (!await AuthenticatorHelper.ValidatePassword(protectedSource, filePassword))
                {
                    await ShowMessageAsync(Strings.Auth_ExportPasswordWrong);
                    return;
                }
            }
            var authenticators = await AuthenticatorHelper.GetAllAuthenticatorsAsync(source, filePassword);
            await AddAsync(authenticators);
            // Reports how many authenticators were read from the file, for example 3 for a file
            // holding three.
            await ShowMessageAsync(string.Format(Strings.Auth_Imported, authenticators.Count));
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or MessagePackSerializationException or CryptographicException or System.Text.Json.JsonException)
        {
            await ShowMessageAsync(string.Format(Strings.Auth_ImportFailed, e.Message));
        }
    }

    /// <summary>
    /// 设置新的二级密码（留空则取消），两次输入须一致
    /// </summary>
    async Task SetSecondaryPasswordAsync()
    {
        var newPassword = await InputAsync(Strings.Auth_NewSecondaryPassword, isPassword: true);
        if (newPassword is null)
            return;
        // Cancelling the confirmation gives null, which never equals the non-null new password, so
        // it is reported as a mismatch.
        if (await InputAsync(Strings.Auth_ConfirmSecondaryPassword, isPassword: true) != newPassword)
        {
            await ShowMessageAsync(Strings.Auth_PasswordMismatch);
            return;
        }
        // An empty password clears protection: the field becomes null before the list is saved.
        password = newPassword.Length == 0 ? null : newPassword;
        await SaveAsync();
    }

    /// <summary>
    /// 最后打开的窗口（对话框的所有者）
    /// </summary>
    static Window? Owner => (Application.Current?.ApplicationLifetime as IClassicDesktopStyleApplicationLifetime)?.Windows
        .LastOrDefault(w => w.IsVisible) ?? MainWindow.Instance;

    /// <summary>
    /// 显示消息；按确定时返回 <see langword="true"/>
    /// </summary>
    internal static async Task<bool> ShowMessageAsync(string message)
        => (await MessageBoxWindow.InputAsync(new() { Message = message, ShowInputBox = false }, Owner)).Button == MessageBoxButtonOption.OK;

    /// <summary>
    /// 询问一段文本；取消时返回 <see langword="null"/>
    /// </summary>
    internal static async Task<string?> InputAsync(string message, bool isPassword, string? text = null)
    {
        // PasswordChar is the PasswordChar application resource when that resource is a char. The
        // '\0' value shows plain text. OK with nothing typed returns an empty string; any other
        // button returns null.
        var result = await MessageBoxWindow.InputAsync(new()
        {
            Message = message,
            InputBoxText = text,
            PasswordChar = isPassword && Application.Current?.FindResource("PasswordChar") is char c ? c : '\0',
        }, Owner);
        return result.Button == MessageBoxButtonOption.OK ? result.InputText ?? string.Empty : null;
    }

    /// <summary>
    /// 在对话窗口中打开一个页面，关闭后返回
    /// </summary>
    internal static async Task ShowPageAsync(string title, Control page, Action<Window>? opened)
    {
        // The activity scope is held for the life of the dialog and released on exit, even when no
        // owner exists.
        using var activity = MainWindowUiActivity.Enter();
        var window = new Window
        {
            Title = title,
            Width = 560,
            SizeToContent = SizeToContent.Height,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Content = new Border { Padding = new Thickness(12), Child = page },
        };
        // Runs before the window is shown, so callers can set the page's DataContext and keep the
        // window to close it later.
        opened?.Invoke(window);
        // With no owner window the dialog is never shown, and the method returns at once.
        if (Owner is { } owner)
            await window.ShowDialog(owner);
    }
}
