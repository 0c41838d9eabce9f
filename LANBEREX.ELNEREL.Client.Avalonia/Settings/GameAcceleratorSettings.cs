/*
 * Stores game-accelerator state as one object in GameAcceleratorSettings.json, read and written
 * through a serializer context rather than per-property SettingsFile entries. Load replaces
 * Current. Changes are not saved automatically: callers must call Save, which writes the whole
 * object.
 */
using System.Text.Json;
using LANBEREX.ELNEREL.Models;

namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 游戏加速设置（GameAcceleratorSettings.json，经 <see cref="GameAcceleratorSettingsContext"/> 读写）
/// </summary>
public sealed class GameAcceleratorSettings_
{
    /// <summary>
    /// 加速过的游戏（游戏 ID → 游戏）
    /// </summary>
    public Dictionary<int, XunYouGameViewModel> MyGames { get; set; } = [];

    /// <summary>
    /// 加速器（SDK）所在的文件夹
    /// </summary>
    public string WattAcceleratorDirPath { get; set; } = string.Empty;
}

/// <summary>
/// 游戏加速设置
/// </summary>
public static class GameAcceleratorSettings
{
    static string FilePath => Path.Combine(Startup.Instance.DataFolder, "GameAcceleratorSettings.json");

    public static GameAcceleratorSettings_ Current { get; private set; } = new();

    /// <summary>
    /// 从数据文件夹读取，没有文件时取默认值
    /// </summary>
    internal static void Load() => Current = File.Exists(FilePath)
        ? JsonSerializer.Deserialize(File.ReadAllText(FilePath), GameAcceleratorSettingsContext.Instance.GameAcceleratorSettings_)!
        : new();

    /// <summary>
    /// The data folder is created first, because WriteAllText fails when the directory is missing.
    /// </summary>
    public static void Save()
    {
        Directory.CreateDirectory(Startup.Instance.DataFolder);
        File.WriteAllText(FilePath, JsonSerializer.Serialize(Current, GameAcceleratorSettingsContext.Instance.GameAcceleratorSettings_));
    }
}
