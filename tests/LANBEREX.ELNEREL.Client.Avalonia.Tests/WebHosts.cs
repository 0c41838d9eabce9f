/// <summary>
/// The web stand-in (stubs/WebHosts), started once for these tests on a free port of this machine.
/// </summary>
static class WebHosts
{
    static readonly Lazy<string> url = new(() =>
    {
        var app = WebHostsServer.Create(["--urls", "http://127.0.0.1:0"]);
        app.StartAsync().GetAwaiter().GetResult();
        return app.Urls.First();
    });

    /// <summary>
    /// The stand-in's address, http://127.0.0.1:port
    /// </summary>
    public static string Url => url.Value;
}
