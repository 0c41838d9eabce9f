// Stand-in for the web servers the program talks to, which cannot be reached here (Steam's web API, auth and
// community servers; the program's own notices server). One local HTTP server: each file maps the routes of one
// server onto it and keeps that server's state. Started by the README's command or, on a free port, by the tests.
using Microsoft.AspNetCore.Builder;

WebHostsServer.Create(args).Run();

/// <summary>
/// The stand-in's web application, with every server's routes mapped.
/// </summary>
public static partial class WebHostsServer
{
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        // Each server's routes (one file each) are mapped here.
        Notices.Map(app);
        Steam.Map(app);
        Steam.MapQrLogin(app);
        return app;
    }
}
