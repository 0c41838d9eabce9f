namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 一个已保存的 Steam 账号
/// </summary>
/// <param name="Text">显示的名称</param>
/// <param name="SteamId">账号的 64 位 Steam ID</param>
/// <param name="LoginAsync">以保存的登录状态登录，得到网页登录的会话</param>
public sealed record SteamSavedLoginAccount(string Text, ulong SteamId, Func<CancellationToken, Task<LANBEREX.SteamClient.Models.SteamSession>> LoginAsync);
