/*
 * Holds the menu tabs and keeps their order and renamed headers in sync with the UI settings.
 * ApplyMenuSettings loads both from the settings, while moves and header edits made elsewhere are
 * written back. The applying flag separates the two directions so that loading does not save what
 * it is loading.
 */
using System.Collections.Specialized;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.Views.Pages;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 主窗口
/// </summary>
public sealed class MainWindowViewModel : ViewModelBase
{
    /// <summary>
    /// 菜单中的标签页，顺序即菜单顺序
    /// </summary>
    public ObservableCollection<TabItemViewModel> TabItems { get; } =
    [
        new("Settings", typeof(SettingsPage), "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/settings.png"),
        new("Accelerator", typeof(AcceleratorPage), "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/accelerator.png"),
        new("SettingsModules", typeof(ModulesSettingsPage), "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/modules.png"),
        new("GameAccount", typeof(GameAccountPage), "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/account.png"),
        new("Authenticator", typeof(AuthenticatorHomePage), "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/authenticator.png"),
    ];

    bool applying;

    public MainWindowViewModel()
    {
        TabItems.CollectionChanged += OnTabItemsChanged;
        foreach (var tab in TabItems)
            WatchHeader(tab);
        // Skip(1) drops the value present at subscription, so the menu settings are reapplied only
        // when the resources change later.
        ResourceService.Current.WhenAnyValue(x => x.Res).Skip(1).Subscribe(_ => ApplyMenuSettings());
    }

    /// <summary>
    /// 按设置排列菜单并应用重命名的标题
    /// </summary>
    public void ApplyMenuSettings()
    {
        applying = true;
        try
        {
            var order = UISettings.MenuOrder.Value;
            // Tabs missing from the saved order sort last, and because OrderBy is stable they keep
            // their declared order; e.g. the order [Authenticator, Settings] yields Authenticator,
            // Settings, then the rest as declared.
            var sorted = TabItems.OrderBy(t => Array.IndexOf(order, t.Name) is var i and >= 0 ? i : int.MaxValue).ToArray();
            for (int i = 0; i < sorted.Length; i++)
                TabItems.Move(TabItems.IndexOf(sorted[i]), i);
            foreach (var tab in TabItems)
                tab.Header = UISettings.MenuHeaders.Value.GetValueOrDefault(tab.Name) ?? tab.DefaultHeader;
        }
        finally
        {
            applying = false;
        }
    }

    void WatchHeader(TabItemViewModel tab)
        => tab.WhenAnyValue(x => x.Header).Skip(1).Subscribe(_ => SaveHeader(tab));

    void OnTabItemsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == NotifyCollectionChangedAction.Add)
            foreach (TabItemViewModel tab in e.NewItems!)
                WatchHeader(tab);
        // Any change made outside ApplyMenuSettings, such as a move or a removal, saves the full
        // name order.
        if (!applying)
            UISettings.MenuOrder.Value = TabItems.Select(t => t.Name).ToArray();
    }

    void SaveHeader(TabItemViewModel tab)
    {
        if (applying)
            return;
        // A new dictionary is built and assigned rather than editing the stored one. A header
        // equal to its default removes the entry instead of storing it.
        Dictionary<string, string> headers = new(UISettings.MenuHeaders.Value);
        if (tab.Header == tab.DefaultHeader)
            headers.Remove(tab.Name);
        else
            headers[tab.Name] = tab.Header;
        UISettings.MenuHeaders.Value = headers;
    }
}
