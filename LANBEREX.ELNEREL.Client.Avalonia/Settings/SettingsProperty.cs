/*
 * Ties typed settings to the SettingsFile that created them. The file keeps its properties in
 * creation order; Load reads each from one JSON object, and any Value change rewrites the whole
 * file from all properties. A loading flag stops the saves that Read's own assignments would
 * cause. Only properties created through Property before Load are read.
 */
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LANBEREX.ELNEREL.Settings;

/// <summary>
/// 一项设置：值变更时通知绑定并写回它所在的设置文件
/// </summary>
public sealed class SettingsProperty<TValue> : ReactiveObject, SettingsFile.IProperty
{
    readonly SettingsFile file;
    readonly TValue defaultValue;
    TValue value;

    internal SettingsProperty(SettingsFile file, string name, TValue defaultValue)
    {
        this.file = file;
        Name = name;
        this.defaultValue = value = defaultValue;
    }

    public string Name { get; }

    public TValue Value
    {
        get => value;
        set
        {
            // Equal values return without saving; for arrays and dictionaries this compares
            // references, so a new instance must be assigned to persist a change.
            if (EqualityComparer<TValue>.Default.Equals(this.value, value))
                return;
            this.RaiseAndSetIfChanged(ref this.value, value);
            file.Save();
        }
    }

    /// <summary>
    /// 恢复默认值
    /// </summary>
    public void Reset() => Value = defaultValue;

    void SettingsFile.IProperty.Read(JsonObject json)
        => Value = json[Name] is { } node ? node.Deserialize<TValue>(SettingsFile.JsonOptions)! : defaultValue;

    void SettingsFile.IProperty.Write(JsonObject json)
        => json[Name] = JsonSerializer.SerializeToNode(value, SettingsFile.JsonOptions);
}

/// <summary>
/// 数据文件夹中的一个设置文件（名称.json）
/// </summary>
public sealed class SettingsFile(string name)
{
    internal interface IProperty
    {
        void Read(JsonObject json);

        void Write(JsonObject json);

        void Reset();
    }

    internal static readonly JsonSerializerOptions JsonOptions = new() { WriteIndented = true };

    readonly List<IProperty> properties = [];
    /// <summary>
    /// True only during Load's loop; reset in finally, so a failing Read does not leave saving
    /// switched off.
    /// </summary>
    bool loading;

    string FilePath => Path.Combine(Startup.Instance.DataFolder, name + ".json");

    public SettingsProperty<TValue> Property<TValue>(string propertyName, TValue defaultValue)
    {
        SettingsProperty<TValue> property = new(this, propertyName, defaultValue);
        properties.Add(property);
        return property;
    }

    /// <summary>
    /// 从数据文件夹读取全部设置项，缺少的项取默认值
    /// </summary>
    public void Load()
    {
        // A missing file reads as an empty object, so every property takes its default; a file
        // whose root is not a JSON object throws before any value changes.
        var json = File.Exists(FilePath) ? JsonNode.Parse(File.ReadAllText(FilePath))!.AsObject() : [];
        loading = true;
        try
        {
            // A property that fails to deserialize throws here, leaving the properties before it
            // already updated.
            foreach (var property in properties)
                property.Read(json);
        }
        finally
        {
            loading = false;
        }
    }

    /// <summary>
    /// 全部设置项恢复默认值
    /// </summary>
    public void Reset()
    {
        // Each reset goes through Value, so every property that changes saves the file separately.
        foreach (var property in properties)
            property.Reset();
    }

    internal void Save()
    {
        if (loading)
            return;
        // The JSON is rebuilt from the in-memory values, so keys in the file that no property
        // reads are dropped on save.
        JsonObject json = [];
        foreach (var property in properties)
            property.Write(json);
        Directory.CreateDirectory(Startup.Instance.DataFolder);
        File.WriteAllText(FilePath, json.ToJsonString(JsonOptions));
    }
}
