using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// 令牌中保存的 Steam 登录：交易确认窗口打开期间登记其令牌（编号 → 令牌，弱引用）。
/// 008 的同名文件（登录导入所用，其余成员待其所需的服务）接入后取代本文件。
/// </summary>
internal sealed class AuthenticatorSavedSteamAccounts
{
    static readonly Dictionary<ushort, WeakReference<SteamAuthenticator>> liveAuthenticators = new();

    internal static void TrackLiveAuthenticator(ushort id, SteamAuthenticator authenticator)
    {
        lock (liveAuthenticators)
        {
            liveAuthenticators[id] = new WeakReference<SteamAuthenticator>(authenticator);
        }
    }

    /// <summary>
    /// 只在编号仍指向这个令牌时移除，旧的实例不会注销同一编号下新的实例
    /// </summary>
    internal static void UntrackLiveAuthenticator(ushort id, SteamAuthenticator authenticator)
    {
        lock (liveAuthenticators)
        {
            if (liveAuthenticators.TryGetValue(id, out var reference) &&
                reference.TryGetTarget(out var target) && ReferenceEquals(target, authenticator))
            {
                liveAuthenticators.Remove(id);
            }
        }
    }
}
