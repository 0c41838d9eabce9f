/*
 * Loads the bundled project groups from an app asset, applies each saved enabled flag, and saves
 * the flag again whenever the user toggles an item. Flags are keyed by path: the group name, then
 * group/project, then group/project/child, and so on down the tree. Load fills Groups and clears
 * it first on each call.
 */
using System.Text.Json;
using Avalonia.Platform;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 加速项目：随程序发布的数据文件中的项目组，勾选状态保存在设置中
/// </summary>
public static class AccelerateProjectService
{
    const string DataFile = "avares://LANBEREX.ELNEREL.Client.Avalonia/UI/Assets/AccelerateProjects.json";

    /// <summary>
    /// 全部加速项目组
    /// </summary>
    public static ObservableCollection<AccelerateProjectGroupDTO> Groups { get; } = [];

    /// <summary>
    /// 读取数据文件，应用保存的勾选状态，并在勾选变更时保存
    /// </summary>
    public static void Load()
    {
        using var stream = AssetLoader.Open(new Uri(DataFile));
        var groups = JsonSerializer.Deserialize<AccelerateProjectGroupDTO[]>(stream)!;
        Groups.Clear();
        foreach (var group in groups)
        {
            Watch(group.Name, group);
            foreach (var project in group.Projects)
                Watch(group.Name, project);
            Groups.Add(group);
        }
    }

    static void Watch(string key, AccelerateProjectGroupDTO group)
    {
        group.IsEnable = AcceleratorSettings.ProjectEnables.Value.GetValueOrDefault(key, group.IsEnable);
        // Skip(1) drops the value that WhenAnyValue emits on subscribing, so applying the saved
        // flag during load writes nothing back.
        group.WhenAnyValue(x => x.IsEnable).Skip(1).Subscribe(value => Save(key, value));
    }

    static void Watch(string parentKey, AccelerateProjectDTO project)
    {
        var key = parentKey + "/" + project.Name;
        project.IsEnable = AcceleratorSettings.ProjectEnables.Value.GetValueOrDefault(key, project.IsEnable);
        project.WhenAnyValue(x => x.IsEnable).Skip(1).Subscribe(value => Save(key, value));
        foreach (var child in project.Children)
            Watch(key, child);
    }

    /// <summary>
    /// Assigns a new dictionary copied from the current one with the key set, so the settings value
    /// is replaced as a whole rather than changed in place.
    /// </summary>
    static void Save(string key, bool value)
        => AcceleratorSettings.ProjectEnables.Value = new(AcceleratorSettings.ProjectEnables.Value) { [key] = value };
}
