using System.Text.RegularExpressions;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 脚本：数据文件夹 Scripts 中的一个 .js 文件，信息取自文件头（// ==UserScript== 中的 @name、@description、@author、@icon）
/// </summary>
public sealed partial record ScriptDTO(string Name, string? Description, string? Author, string? Icon)
{
    [GeneratedRegex(@"^\s*//\s*@(\w+)\s+(.+?)\s*$", RegexOptions.Multiline)]
    private static partial Regex HeaderLine();

    /// <summary>
    /// 读取脚本文件头，未写名称时以文件名为名称
    /// </summary>
    public static ScriptDTO Load(string path)
    {
        var text = File.ReadAllText(path);
        var end = text.IndexOf("==/UserScript==", StringComparison.Ordinal);
        var header = HeaderLine().Matches(end < 0 ? "" : text[..end])
            .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value);
        return new(header.GetValueOrDefault("name") ?? Path.GetFileNameWithoutExtension(path),
            header.GetValueOrDefault("description"), header.GetValueOrDefault("author"), header.GetValueOrDefault("icon"));
    }
}
