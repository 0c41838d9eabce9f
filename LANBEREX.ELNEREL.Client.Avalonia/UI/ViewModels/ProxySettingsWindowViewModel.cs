using System.Net.NetworkInformation;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 加速代理设置
/// </summary>
public sealed class ProxySettingsWindowViewModel : ViewModelBase
{
    /// <summary>
    /// 本机的地址，可选作代理监听的地址
    /// </summary>
    public string[] Items { get; } = NetworkInterface.GetAllNetworkInterfaces()
        .SelectMany(i => i.GetIPProperties().UnicastAddresses)
        .Select(a => a.Address.ToString()).Distinct().ToArray();

    /// <summary>
    /// 全部代理设置恢复默认值
    /// </summary>
    public void ResetSettings() => ProxySettings.Reset();
}
