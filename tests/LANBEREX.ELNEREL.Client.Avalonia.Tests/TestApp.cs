using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using LANBEREX.ELNEREL;
using LANBEREX.ELNEREL.UI;
using ReactiveUI.Avalonia;

[assembly: AvaloniaTestApplication(typeof(TestApp))]
[assembly: AvaloniaTestIsolation(AvaloniaTestIsolationLevel.PerAssembly)]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program as Program starts it, in a clean data folder: a desktop lifetime that only ends on an explicit
/// shutdown, so App creates the main window.
/// </summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp()
    {
        Startup.Instance.DataFolder = Directory.CreateTempSubdirectory("elnerel-tests").FullName;
        var builder = AppBuilder.Configure<App>()
            .UseSkia()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
            .UseReactiveUI(_ => { });
        // The headless session sets the app up itself; the lifetime it then hands the app is the builder's.
        typeof(AppBuilder).GetField("_lifetime", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(builder,
            new ClassicDesktopStyleApplicationLifetime { ShutdownMode = ShutdownMode.OnExplicitShutdown });
        return builder;
    }
}
