using System.ComponentModel;

namespace LANBEREX.SteamClient.Models;

/// <summary>
/// 家庭共享中授权使用本机游戏库的一个账号与设备（Steam 配置 config.vdf 的 AuthorizedDevice 中的一项）
/// </summary>
public sealed class AuthorizedDevice : INotifyPropertyChanged
{
    /// <summary>
    /// 账号的 32 位 ID（项的名称）
    /// </summary>
    public long SteamId3_Int { get; init; }

    /// <summary>
    /// 授权令牌
    /// </summary>
    public string Tokenid { get; init; }

    /// <summary>
    /// 设备名称
    /// </summary>
    public string Device { get; init; }

    /// <summary>
    /// 最后使用的时间
    /// </summary>
    public DateTime LastSeen { get; init; }

    /// <summary>
    /// 账号头像，没有时为 <see langword="null"/>
    /// </summary>
    public string Url { get; init; }

    /// <summary>
    /// 已停用授权
    /// </summary>
    public bool Revoked
    {
        get;
        set
        {
            if (field == value)
                return;
            field = value;
            PropertyChanged?.Invoke(this, new(nameof(Revoked)));
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;
}
