using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 一个平台记住的账号与对它们的操作；目前只有 Steam 平台
/// </summary>
public sealed class PlatformAccount : ReactiveObject
{
    public ObservableCollection<IAccount> Accounts { get; } = [];

    /// <summary>
    /// 正在读取账号
    /// </summary>
    public bool IsLoading
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public bool IsSteamPlatform => true;

    /// <summary>
    /// 能否创建切换到账号的桌面快捷方式：程序没有由快捷方式切换账号的启动参数，故不能
    /// </summary>
    public bool IsSupportShortcut => false;

    /// <summary>
    /// 切换到账号：关闭 Steam，设为 Steam 登录的账号，按账号的好友状态与离线模式重新启动 Steam；
    /// 是普通命令，Execute 即开始切换
    /// </summary>
    public ICommand SwapToAccountCommand { get; }

    public ICommand EditRemarkCommand { get; }

    /// <summary>
    /// 修改头像：Steam 的头像来自 Steam，没有其他平台，故没有此命令
    /// </summary>
    public ICommand? EditAvatarCommand => null;

    public ICommand? CreateShortcutCommand => null;

    public ICommand DeleteAccountCommand { get; }

    public PlatformAccount()
    {
        SwapToAccountCommand = ReactiveCommand.CreateFromTask<SteamAccount>(SwapToAccountAsync);
        EditRemarkCommand = ReactiveCommand.CreateFromTask<IAccount>(EditRemarkAsync);
        DeleteAccountCommand = ReactiveCommand.Create<SteamAccount>(account =>
        {
            ISteamService.Instance.DeleteAccount(account.SteamUser);
            Accounts.Remove(account);
        });
    }

    /// <summary>
    /// 从 Steam 安装文件夹读取记住的账号
    /// </summary>
    public async Task LoadAccountsAsync()
    {
        IsLoading = true;
        var users = await Task.Run(ISteamService.Instance.GetRememberUserList);
        Accounts.Clear();
        foreach (var user in users)
            Accounts.Add(new SteamAccount(user));
        IsLoading = false;
    }

    async Task SwapToAccountAsync(SteamAccount account)
    {
        var steam = ISteamService.Instance;
        if (steam.SteamDirPath is null)
        {
            Toast.Show(ToastIcon.Error, Strings.Error_CurrentSteamPathIncorrect);
            return;
        }
        await steam.ShutdownSteamAsync();
        steam.SetCurrentUser(account.SteamUser);
        steam.StartSteam(account.PersonaState);
        await LoadAccountsAsync();
    }

    static async Task EditRemarkAsync(IAccount account)
    {
        var result = await MessageBoxWindow.InputAsync(new()
        {
            Message = Strings.GameAccount_EditRemark,
            InputBoxText = account.AliasName,
        }, MainWindow.Instance);
        if (result.Button != MessageBoxButtonOption.OK)
            return;
        account.AliasName = string.IsNullOrWhiteSpace(result.InputText) ? null : result.InputText.Trim();
        Dictionary<string, string> remarks = new(GameAccountSettings.AccountRemarks.Value);
        if (account.AliasName is null)
            remarks.Remove(account.AccountId);
        else
            remarks[account.AccountId] = account.AliasName;
        GameAccountSettings.AccountRemarks.Value = remarks;
    }
}
