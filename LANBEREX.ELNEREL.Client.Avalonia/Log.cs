namespace LANBEREX.ELNEREL;

/// <summary>
/// 日志
/// </summary>
public static class Log
{
    public static void Error(string tag, Exception? exception, string message)
        => Console.Error.WriteLine($"{DateTime.Now:O} ERROR [{tag}] {message}{(exception is null ? null : Environment.NewLine + exception)}");
}
