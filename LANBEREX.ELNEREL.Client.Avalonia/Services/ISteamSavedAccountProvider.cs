namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 可直接用来登录 Steam 的已保存账号
/// </summary>
public interface ISteamSavedAccountProvider
{
    Task<IReadOnlyList<SteamSavedLoginAccount>> LoadAsync(CancellationToken cancellationToken);
}
