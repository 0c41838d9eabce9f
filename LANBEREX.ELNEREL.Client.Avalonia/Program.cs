/*
 * Entry point that reads the startup switches into Startup.Instance and then runs the Avalonia
 * desktop app. With OnExplicitShutdown, the app keeps running until something shuts it down, not
 * when its last window closes.
 */
using Avalonia.Media.Fonts;
using ReactiveUI.Avalonia;

namespace LANBEREX.ELNEREL;

static class Program
{
    /// <summary>
    /// 数据文件夹的环境变量，命令行 --data &lt;文件夹&gt; 优先
    /// </summary>
    const string DataFolderVariable = "LANBEREX_ELNEREL_DATA";

    [STAThread]
    static int Main(string[] args)
    {
        var s = Startup.Instance;
        s.IsMinimize = args.Contains("--minimized");
        // --data takes the next argument as the folder and wins over the environment variable. A
        // trailing --data with no value falls through to the variable. For example, "--data d"
        // sets the full path of d.
        var data = Array.IndexOf(args, "--data");
        if (data >= 0 && data + 1 < args.Length)
            s.DataFolder = Path.GetFullPath(args[data + 1]);
        else if (Environment.GetEnvironmentVariable(DataFolderVariable) is { Length: > 0 } folder)
            s.DataFolder = Path.GetFullPath(folder);

        return BuildAvaloniaApp().StartWithClassicDesktopLifetime(args, ShutdownMode.OnExplicitShutdown);
    }

    public static AppBuilder BuildAvaloniaApp()
        => AppBuilder.Configure<App>()
            .UsePlatformDetect()
            // Windows 图标字体（Segoe Fluent Icons）不存在时，字形取自 FluentAvalonia 的符号字体
            .With(new FontManagerOptions
            {
                FontFallbacks = [new FontFallback { FontFamily = new FontFamily("avares://FluentAvalonia/Fonts#Symbols") }],
            })
            .UseReactiveUI(_ => { });
}
