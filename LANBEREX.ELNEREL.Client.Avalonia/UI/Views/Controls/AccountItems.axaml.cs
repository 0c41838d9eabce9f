/*
 * Handles the context-menu clicks on an account list item for Steam accounts: switching to the
 * account with a chosen persona state or in offline mode, copying its Steam ID in one of four
 * formats, and opening its userdata folder. Each handler reads the account from the clicked menu
 * item's DataContext and does nothing for items bound to anything else. The swap handlers set
 * flags on that account object before passing it to the view model's SwapToAccountCommand.
 */
using FluentAvalonia.UI.Controls;
using ReactiveUI;

namespace LANBEREX.ELNEREL.UI.Views.Controls;

public partial class AccountItems : ReactiveUserControl<PlatformAccount>
{
    public AccountItems()
    {
        InitializeComponent();
    }

    private void SteamPersonaStateSwapMenuItem_Click(object? sender, RoutedEventArgs e)
    {
        if (sender is FAMenuFlyoutItem { DataContext: SteamAccount steamAccount } menuItem)
        {
            if (menuItem.Tag is PersonaState personaState)
            {
                steamAccount.PersonaState = personaState;
                // Clears offline mode so an earlier offline choice on this account does not carry
                // into a persona-state swap.
                steamAccount.WantsOfflineMode = false;
                ViewModel?.SwapToAccountCommand.Execute(steamAccount);
            }
        }
    }

    private void SteamOfflineModeStartMenuItem_Click(object? sender, RoutedEventArgs e)
    {
        if (sender is FAMenuFlyoutItem { DataContext: SteamAccount steamAccount })
        {
            steamAccount.WantsOfflineMode = true;
            steamAccount.SkipOfflineModeWarning = true;
            ViewModel?.SwapToAccountCommand.Execute(steamAccount);
        }
    }

    private void CopySteamIdMenuItem_Click(object? sender, RoutedEventArgs e)
    {
        if (sender is FAMenuFlyoutItem { DataContext: SteamAccount steamAccount } menuItem)
        {
            if (menuItem.Tag is int type)
            {
                var steamId = new SteamIdConvert(steamAccount.AccountId);
                // Tag 1, 2 and 3 pick Id, Id3 and Id32; any other integer, such as 0 or 4, gives
                // Id64.
                var text = type switch
                {
                    1 => steamId.Id,
                    2 => steamId.Id3,
                    3 => steamId.Id32,
                    _ => steamId.Id64,
                };
                App.Instance.CopyToClipboardCommandCore(text);
            }
        }
    }

    private void OpenUserDataFolderMenuItem_Click(object? sender, RoutedEventArgs e)
    {
        if (sender is FAMenuFlyoutItem { DataContext: SteamAccount steamAccount })
        {
            // With no Steam directory known, an error toast is shown and no folder is opened.
            if (ISteamService.Instance.SteamDirPath is { } steamPath)
            {
                IPlatformService.Instance.OpenFolder(Path.Combine(steamPath, steamAccount.SteamUser!.UserdataPath!));
            }
            else
            {
                Toast.Show(ToastIcon.Error, Strings.Error_CurrentSteamPathIncorrect);
            }
        }
    }
}
