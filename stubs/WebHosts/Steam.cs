// Stand-in for Steam's web servers (web API, auth, community): the routes the program calls, grouped by service,
// answered from the state kept here. The two-factor service tells the stand-in's time, which runs ClockOffset ahead
// of this machine's clock (setting "Steam:ClockOffset", in seconds), as a real server's clock may.
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

/// <summary>
/// Steam's servers.
/// </summary>
public static class Steam
{
    /// <summary>
    /// How far Steam's clock runs ahead of this machine's.
    /// </summary>
    public static TimeSpan ClockOffset { get; set; }

    /// <summary>
    /// Steam's time now.
    /// </summary>
    public static DateTimeOffset Now => DateTimeOffset.UtcNow + ClockOffset;

    public static void Map(WebApplication app)
    {
        ClockOffset = TimeSpan.FromSeconds(app.Configuration.GetValue("Steam:ClockOffset", 0d));
        MapTwoFactorService(app);
    }

    /// <summary>
    /// ITwoFactorService: the authenticator's server time.
    /// </summary>
    static void MapTwoFactorService(WebApplication app)
    {
        app.MapPost("/ITwoFactorService/QueryTime/v0001", () => Results.Json(new
        {
            response = new { server_time = Now.ToUnixTimeSeconds().ToString() },
        }));
    }
}
