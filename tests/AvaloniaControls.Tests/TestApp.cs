/*
 * Registers TestApp as the application that AvaloniaFact tests run in, built on the headless
 * platform with default options.
 */
using Avalonia;
using Avalonia.Headless;
using AvaloniaControls.Tests;

[assembly: AvaloniaTestApplication(typeof(TestApp))]

namespace AvaloniaControls.Tests;

public class TestApp : Application
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
