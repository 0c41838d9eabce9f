using System.Text.Json;

namespace LANBEREX.ELNEREL.Settings.Abstractions;

/// <summary>
/// 设置文件
/// </summary>
public interface ISettings
{
    /// <summary>
    /// 读写设置文件的 JSON 选项（每次返回新的实例，可交给一个序列化上下文）
    /// </summary>
    static JsonSerializerOptions GetDefaultOptions() => new()
    {
        WriteIndented = true,
        IgnoreReadOnlyProperties = true,
        AllowTrailingCommas = true,
        ReadCommentHandling = JsonCommentHandling.Skip,
    };
}
