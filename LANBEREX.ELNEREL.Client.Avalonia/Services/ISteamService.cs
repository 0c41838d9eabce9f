/*
 * Reads and edits the local Steam installation's files through the KeyValues1 text serializer:
 * loginusers.vdf for remembered users and config.vdf for family-sharing authorized devices. The
 * Steam folder comes from the Steam entry in GameAccountSettings.PlatformSettings and counts as
 * absent unless that directory exists. All behaviour lives in default interface members, and
 * Instance is the one SteamService object that carries them. Each edit reads the whole file,
 * changes the tree and writes the whole file back.
 */
using System.Diagnostics;
using LANBEREX.ELNEREL.Settings;
using LANBEREX.SteamClient.Models;
using ValveKeyValue;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 本机的 Steam 客户端：安装文件夹中记住的用户、家庭共享的授权设备，关闭与启动 Steam
/// </summary>
public interface ISteamService
{
    static ISteamService Instance { get; } = new SteamService();

    /// <summary>
    /// Steam 平台在 <see cref="GameAccountSettings.PlatformSettings"/> 中的名称
    /// </summary>
    const string Steam = nameof(Steam);

    static readonly KVSerializer vdf = KVSerializer.Create(KVSerializationFormat.KeyValues1Text);

    /// <summary>
    /// 设置的 Steam 安装文件夹，不存在时为 <see langword="null"/>
    /// </summary>
    string? SteamDirPath => GameAccountSettings.PlatformSettings.Value.GetValueOrDefault(Steam)?.PlatformPath is { } path
        && Directory.Exists(path) ? path : null;

    /// <summary>
    /// Steam 程序
    /// </summary>
    private string SteamProgramPath => Path.Combine(SteamDirPath!, OperatingSystem.IsWindows() ? "steam.exe" : "steam.sh");

    /// <summary>
    /// These paths combine SteamDirPath with !, so if the folder is missing Path.Combine throws;
    /// the write and launch methods do not check this first.
    /// </summary>
    private string LoginUsersPath => Path.Combine(SteamDirPath!, "config", "loginusers.vdf");

    private string ConfigPath => Path.Combine(SteamDirPath!, "config", "config.vdf");

    /// <summary>
    /// Steam 缓存的账号头像，没有时为 <see langword="null"/>
    /// </summary>
    string? GetAvatarPath(string steamId64)
        => SteamDirPath is { } dir && Path.Combine(dir, "config", "avatarcache", steamId64 + ".png") is var path && File.Exists(path) ? path : null;

    /// <summary>
    /// Steam 记住的用户；没有 Steam 或用户文件时为空
    /// </summary>
    List<SteamUser> GetRememberUserList()
    {
        // Each child of the root is one user, named by its SteamID64. A flag counts as set only
        // when its value is exactly 1, and a missing or non-numeric Timestamp becomes 0.
        if (SteamDirPath is null || !File.Exists(LoginUsersPath))
            return [];
        return Read(LoginUsersPath).Children.Select(user => new SteamUser
        {
            SteamId64 = user.Name,
            AccountName = user["AccountName"]?.ToString(),
            PersonaName = user["PersonaName"]?.ToString(),
            RememberPassword = IsTrue(user, "RememberPassword"),
            MostRecent = IsTrue(user, "MostRecent"),
            Timestamp = long.TryParse(user["Timestamp"]?.ToString(), out var timestamp) ? timestamp : 0,
            WantsOfflineMode = IsTrue(user, "WantsOfflineMode"),
            SkipOfflineModeWarning = IsTrue(user, "SkipOfflineModeWarning"),
        }).ToList();
    }

    /// <summary>
    /// 设为 Steam 下次自动登录的用户，并写入它的离线模式选项
    /// </summary>
    void SetCurrentUser(SteamUser steamUser)
    {
        // The matching user gets MostRecent 1 and every other user gets 0; if no user matches, all
        // become 0 and the file is still rewritten.
        var users = Read(LoginUsersPath);
        foreach (var user in users.Children)
        {
            var current = user.Name == steamUser.SteamId64;
            user["MostRecent"] = current ? "1" : "0";
            if (!current)
                continue;
            // Only the chosen user's AllowAutoLogin and offline options are written; other users
            // keep their own values.
            user["AllowAutoLogin"] = "1";
            user["WantsOfflineMode"] = steamUser.WantsOfflineMode ? "1" : "0";
            user["SkipOfflineModeWarning"] = steamUser.SkipOfflineModeWarning ? "1" : "0";
        }
        Write(LoginUsersPath, users);
    }

    /// <summary>
    /// 让 Steam 忘记此用户
    /// </summary>
    void DeleteAccount(SteamUser steamUser)
    {
        var users = Read(LoginUsersPath);
        // Rebuilds the root under the same name without that user; an unknown ID leaves the
        // content as it was, but the file is still rewritten.
        Write(LoginUsersPath, new KVObject(users.Name, users.Children.Where(u => u.Name != steamUser.SteamId64)));
    }

    /// <summary>
    /// 关闭正在运行的 Steam（steam -shutdown），等它退出
    /// </summary>
    async Task ShutdownSteamAsync()
    {
        // The wait is on the process started here with -shutdown.
        using var process = Process.Start(SteamProgramPath, "-shutdown")!;
        await process.WaitForExitAsync();
    }

    /// <summary>
    /// 启动 Steam，指定好友状态时以此状态上线
    /// </summary>
    void StartSteam(PersonaState? personaState)
    {
        // The two trading and playing states map to Steam's short names trade and play; any other
        // state uses its enum name in lower case, and null adds no argument.
        var status = personaState switch
        {
            null => null,
            PersonaState.LookingToTrade => "trade",
            PersonaState.LookingToPlay => "play",
            { } state => state.ToString().ToLowerInvariant(),
        };
        ProcessStartInfo start = new(SteamProgramPath);
        if (status is not null)
            start.ArgumentList.Add($"steam://friends/status/{status}");
        // The new Steam process is not waited on; its handle is released at once.
        Process.Start(start)?.Dispose();
    }

    /// <summary>
    /// 家庭共享授权的设备，按配置中的顺序
    /// </summary>
    List<AuthorizedDevice> GetAuthorizedDeviceList()
    {
        if (SteamDirPath is null || !File.Exists(ConfigPath))
            return [];
        return AuthorizedDevices(Read(ConfigPath))?.Children.Select(device =>
        {
            // Device keys are 32-bit account IDs, so adding BaseId64 gives the SteamID64 used for
            // the avatar lookup; for example, key 1 gives 76561197960265729. A non-numeric key
            // makes long.Parse throw.
            var steamId64 = (long.Parse(device.Name) + SteamIdConvert.BaseId64).ToString();
            return new AuthorizedDevice
            {
                SteamId3_Int = long.Parse(device.Name),
                Tokenid = device["tokenid"]?.ToString(),
                Device = device["description"]?.ToString(),
                LastSeen = DateTimeOffset.FromUnixTimeSeconds(long.TryParse(device["timeused"]?.ToString(), out var time) ? time : 0).LocalDateTime,
                Url = GetAvatarPath(steamId64),
                Revoked = IsTrue(device, "revoked"),
            };
        }).ToList() ?? [];
    }

    /// <summary>
    /// 按列表的内容与顺序写回家庭共享授权的设备
    /// </summary>
    void UpdateAuthorizedDeviceList(IEnumerable<AuthorizedDevice> devices)
    {
        var config = Read(ConfigPath);
        // Builds a new AuthorizedDevice block from the list, so devices left out are dropped and
        // the written order is the list order; LastSeen is turned back into Unix seconds.
        var list = new KVObject("AuthorizedDevice", devices.Select(d => new KVObject(d.SteamId3_Int.ToString(),
        [
            new("timeused", new DateTimeOffset(d.LastSeen).ToUnixTimeSeconds().ToString()),
            new("description", d.Device ?? ""),
            new("tokenid", d.Tokenid ?? ""),
            new("revoked", d.Revoked ? "1" : "0"),
        ])));
        // Replaces the value under Software/Valve/Steam; SteamConfig throws if any of those
        // sections is missing.
        SteamConfig(config)["AuthorizedDevice"] = list.Value;
        Write(ConfigPath, config);
    }

    /// <summary>
    /// config.vdf 中 Steam 的设置：InstallConfigStore/Software/Valve/Steam
    /// </summary>
    private static KVObject SteamConfig(KVObject config)
        => new[] { "Software", "Valve", "Steam" }.Aggregate(config, (o, name) => o.Children.First(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)));

    private static KVObject? AuthorizedDevices(KVObject config)
        => SteamConfig(config).Children.FirstOrDefault(c => c.Name == "AuthorizedDevice");

    /// <summary>
    /// A missing key counts as false.
    /// </summary>
    private static bool IsTrue(KVObject o, string key) => o[key]?.ToString() == "1";

    private static KVObject Read(string path)
    {
        using var stream = File.OpenRead(path);
        return vdf.Deserialize(stream);
    }

    private static void Write(string path, KVObject data)
    {
        using var stream = File.Create(path);
        vdf.Serialize(stream, data);
    }

    /// <summary>
    /// Empty class that gives Instance a concrete object carrying the default interface members.
    /// </summary>
    sealed class SteamService : ISteamService;
}
