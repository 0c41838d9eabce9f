/*
 * Exports the authenticators handed in by the caller to a password-protected file. ExportAsync
 * checks that both password boxes match, filters by the Steam and other-type switches, asks for a
 * path and calls AuthenticatorHelper.WriteAsync. IsFinished is false while the file is written.
 */
using LANBEREX.ELNEREL.Helpers;
using LANBEREX.ELNEREL.Models;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 令牌导出页：用密码加密后写入文件
/// </summary>
public sealed class LocalPageViewModel : ViewModelBase
{
    readonly IReadOnlyList<AuthenticatorDTO> authenticators;

    /// <summary>
    /// The parameterless form uses an empty list, so an export has nothing to select.
    /// </summary>
    public LocalPageViewModel() : this([])
    {
    }

    public LocalPageViewModel(IReadOnlyList<AuthenticatorDTO> authenticators)
    {
        this.authenticators = authenticators;
        Export = ReactiveCommand.CreateFromTask(ExportAsync);
    }

    public string? Password
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? ConfirmPassword
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 没有正在导出
    /// </summary>
    public bool IsFinished
    {
        get;
        private set => this.RaiseAndSetIfChanged(ref field, value);
    } = true;

    /// <summary>
    /// 导出 Steam 令牌
    /// </summary>
    public bool IsSteam
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = true;

    /// <summary>
    /// 导出其他（WinAuth）令牌
    /// </summary>
    public bool IsWinAuth
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = true;

    public ICommand Export { get; }

    async Task ExportAsync()
    {
        // Null and empty count as the same password, so leaving both boxes blank passes; the
        // possibly null Password is passed on unchanged.
        if ((Password ?? string.Empty) != (ConfirmPassword ?? string.Empty))
        {
            await AuthenticatorHomePageViewModel.ShowMessageAsync(Strings.Auth_PasswordMismatch);
            return;
        }
        // Each entry is kept by type: Steam ones when IsSteam is on, all others when IsWinAuth is
        // on. With both off the array is empty, and the file is still written.
        var selected = authenticators.Where(a => a.Value is SteamAuthenticator ? IsSteam : IsWinAuth).ToArray();
        var path = await AuthenticatorHomePageViewModel.InputAsync(Strings.Auth_ExportFile, isPassword: false,
            Path.Combine(Startup.Instance.DataFolder, "Export", $"Authenticators-{DateTime.Now:yyyyMMddHHmmss}.msgpack"));
        if (string.IsNullOrWhiteSpace(path))
            return;
        IsFinished = false;
        try
        {
            await AuthenticatorHelper.WriteAsync(path.Trim(), selected, Password);
            await AuthenticatorHomePageViewModel.ShowMessageAsync(string.Format(Strings.Auth_Exported, selected.Length, path.Trim()));
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            // Only IO and access errors become messages; any other exception propagates after
            // finally restores IsFinished.
            await AuthenticatorHomePageViewModel.ShowMessageAsync(e.Message);
        }
        finally
        {
            IsFinished = true;
        }
    }
}
