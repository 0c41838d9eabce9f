// Stand-in for the program's notices server, which cannot be reached here. It keeps its own notices and serves
// them as the app reads them: GET /api/notices lists them (url, title, date, content), and each notice's page is
// at its url, on this server.
using System.Net;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

/// <summary>
/// The notices server's routes.
/// </summary>
public static class Notices
{
    sealed record Notice(int Id, string Title, DateTimeOffset Date, string Content);

    /// <summary>
    /// The notices this server publishes, newest first.
    /// </summary>
    static readonly Notice[] notices =
    [
        new(2, "服务器维护通知", new(2025, 3, 12, 9, 0, 0, TimeSpan.FromHours(8)),
            "3 月 15 日 02:00 至 06:00 服务器停机维护，期间无法登录账号、同步设置与取得加速线路。维护结束后无需重新安装，重启程序即可。"),
        new(1, "新版本发布", new(2025, 2, 20, 18, 30, 0, TimeSpan.FromHours(8)),
            "新版本支持自定义菜单顺序与名称、界面字体和背景图片，修复了从托盘恢复窗口后页面滚动位置丢失的问题。"),
    ];

    public static void Map(WebApplication app)
    {
        app.MapGet("/api/notices", (HttpRequest request) => notices.Select(n => new
        {
            Url = $"{request.Scheme}://{request.Host}/notices/{n.Id}",
            n.Title,
            n.Date,
            n.Content,
        }));
        app.MapGet("/notices/{id:int}", (int id) => notices.FirstOrDefault(n => n.Id == id) is { } n
            ? Results.Content($"<!DOCTYPE html><meta charset=\"utf-8\"><title>{WebUtility.HtmlEncode(n.Title)}</title>"
                + $"<h1>{WebUtility.HtmlEncode(n.Title)}</h1><p>{n.Date:yyyy-MM-dd}</p><p>{WebUtility.HtmlEncode(n.Content)}</p>", "text/html; charset=utf-8")
            : Results.NotFound());
    }
}
