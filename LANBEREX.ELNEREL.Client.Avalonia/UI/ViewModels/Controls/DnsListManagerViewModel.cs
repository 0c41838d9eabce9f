/*
 * Edits a caller-owned list of DNS servers in place. Addresses are validated and appended, system
 * DNS servers can be merged in, and the selected entry can be moved or removed, with SelectedIndex
 * kept on the affected row. Each command is created on first access and cached in its backing
 * field.
 */
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.UI.ViewModels.Controls;

/// <summary>
/// 添加、排序与删除 DNS / DoH 服务器
/// </summary>
/// <param name="servers">服务器列表，变更即保存</param>
public sealed class DnsListManagerViewModel(ObservableCollection<string> servers) : ViewModelBase
{
    public ObservableCollection<string> Servers { get; } = servers;

    public string? NewServerAddress
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 输入有误时的提示
    /// </summary>
    public string? ValidationMessage
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public int SelectedIndex
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    } = -1;

    public ICommand AddServerAddressCommand => field ??= ReactiveCommand.Create(() =>
    {
        var address = NewServerAddress?.Trim();
        // Checks run in order: empty input, invalid format, then an exact, case-sensitive
        // duplicate of the trimmed text. The first failure becomes the message and nothing is
        // added.
        ValidationMessage = string.IsNullOrEmpty(address) ? "请输入服务器地址"
            : !IsServerAddress(address) ? "不是有效的 IPv4、IPv6 或 HTTPS DoH 地址"
            : Servers.Contains(address) ? "该地址已在列表中"
            : null;
        if (ValidationMessage is not null)
            return;
        Servers.Add(address!);
        // The new entry is always last; it becomes selected and the input box is cleared.
        SelectedIndex = Servers.Count - 1;
        NewServerAddress = null;
    });

    /// <summary>
    /// 添加本机网络设置中的 DNS 服务器
    /// </summary>
    public ICommand AddDefaultServersCommand => field ??= ReactiveCommand.Create(() =>
    {
        // Only interfaces that are up contribute; their addresses are turned into strings and
        // deduplicated.
        var system = NetworkInterface.GetAllNetworkInterfaces()
            .Where(i => i.OperationalStatus == OperationalStatus.Up)
            .SelectMany(i => i.GetIPProperties().DnsAddresses)
            .Select(a => a.ToString()).Distinct().ToArray();
        ValidationMessage = system.Length == 0 ? "未找到系统的 DNS 服务器" : null;
        // Except skips entries already listed, and ToArray finishes that query before Servers
        // changes. The message is cleared even when every system server was already present.
        foreach (var address in system.Except(Servers).ToArray())
            Servers.Add(address);
    });

    public ICommand MoveUpCommand => field ??= ReactiveCommand.Create(() => Move(-1));

    public ICommand MoveDownCommand => field ??= ReactiveCommand.Create(() => Move(1));

    /// <summary>
    /// 删除选中的服务器；全部删除时恢复默认列表
    /// </summary>
    public ICommand RemoveCommand => field ??= ReactiveCommand.Create(() =>
    {
        var index = SelectedIndex;
        if (index < 0 || index >= Servers.Count)
            return;
        Servers.RemoveAt(index);
        if (Servers.Count == 0)
            ProxySettings.DnsServers.Reset();
        // Computed after any reset, so it uses the current count: removing index 2 of three
        // selects index 1, and an empty list gives -1.
        SelectedIndex = Math.Min(index, Servers.Count - 1);
    });

    void Move(int offset)
    {
        var index = SelectedIndex;
        var target = index + offset;
        // Does nothing without a selection or when the move would leave the list; e.g. moving
        // index 0 up gives target -1.
        if (index < 0 || target < 0 || target >= Servers.Count)
            return;
        Servers.Move(index, target);
        SelectedIndex = target;
    }

    /// <summary>
    /// IPv4（四段）、IPv6 或 https 的 DoH 地址
    /// </summary>
    static bool IsServerAddress(string address)
        => IPAddress.TryParse(address, out var ip)
            ? ip.AddressFamily == AddressFamily.InterNetworkV6 || address.Split('.').Length == 4
            : Uri.TryCreate(address, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeHttps;
}
