/*
 * Keeps one shared collection mirrored with the DnsServers setting in both directions. Setting
 * changes rebuild the collection, and collection edits write a copy back to the setting, with the
 * refilling flag keeping a rebuild from writing itself back.
 */
using LANBEREX.ELNEREL.Settings;
using LANBEREX.ELNEREL.UI.ViewModels.Controls;
using LANBEREX.ELNEREL.UI.Views.Controls;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// DNS / DoH 服务器列表，变更即保存到 <see cref="ProxySettings.DnsServers"/>
/// </summary>
public sealed class DnsListEditorViewModel : ViewModelBase
{
    public static DnsListEditorViewModel ServerList { get; } = new();

    bool refilling;

    DnsListEditorViewModel()
    {
        // WhenAnyValue emits the current value on subscribe, so the collection is filled here,
        // before the write-back handler is attached.
        ProxySettings.DnsServers.WhenAnyValue(x => x.Value).Subscribe(Refill);
        DnsServers.CollectionChanged += (_, _) =>
        {
            if (!refilling)
                ProxySettings.DnsServers.Value = [.. DnsServers];
        };
    }

    /// <summary>
    /// 服务器，从上到下依次尝试
    /// </summary>
    public ObservableCollection<string> DnsServers { get; } = [];

    /// <summary>
    /// 打开添加与管理服务器的对话框
    /// </summary>
    public void OpenInputPanel() => _ = MessageBoxWindow.InputAsync(new()
    {
        Message = "DNS / DoH 服务器",
        Content = new DnsListManager { DataContext = new DnsListManagerViewModel(DnsServers) },
    }, MainWindow.Instance);

    void Refill(string[] servers)
    {
        // Skips the rebuild when the values already match, as they do after this collection's own
        // write-back.
        if (servers.SequenceEqual(DnsServers))
            return;
        // Clear and every Add raise CollectionChanged; without this flag the Clear alone would
        // store an empty list.
        refilling = true;
        try
        {
            DnsServers.Clear();
            foreach (var server in servers)
                DnsServers.Add(server);
        }
        finally
        {
            refilling = false;
        }
    }
}
