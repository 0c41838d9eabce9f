namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 交给加速进程的脚本
/// </summary>
public sealed record ScriptIPCDTO(string Name, string? Description, string? Author, string? Icon);
