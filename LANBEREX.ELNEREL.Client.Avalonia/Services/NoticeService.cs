/*
 * Fetches official notices from the configured server and keeps the unread ones in an observable
 * list. Read state is stored in NoticeSettings.ReadNotices as notice URLs: RefreshAsync filters
 * the fetched notices against that list, and MarkRead adds to it and removes the matching notices
 * from Unread.
 */
using System.Net.Http.Json;
using LANBEREX.ELNEREL.Models;
using LANBEREX.ELNEREL.Settings;

namespace LANBEREX.ELNEREL.Services;

/// <summary>
/// 官方通知：从通知服务器取得，已读的记在设置中
/// </summary>
public sealed class NoticeService
{
    public static NoticeService Current { get; } = new();

    static readonly HttpClient http = new() { Timeout = TimeSpan.FromSeconds(10) };

    /// <summary>
    /// 未读的通知
    /// </summary>
    public ObservableCollection<OfficialMessageItemDTO> Unread { get; } = [];

    /// <summary>
    /// 从通知服务器重新取得通知；取不到时保留原来的列表
    /// </summary>
    public async Task RefreshAsync()
    {
        // An empty server URL turns fetching off and leaves the current list untouched.
        if (string.IsNullOrEmpty(NoticeSettings.NoticeServerUrl.Value))
            return;
        OfficialMessageItemDTO[] messages;
        try
        {
            // Trailing slashes are trimmed so a URL ending in '/' does not give a double slash
            // before "api/notices"; a JSON null body becomes an empty array.
            messages = await http.GetFromJsonAsync<OfficialMessageItemDTO[]>(NoticeSettings.NoticeServerUrl.Value.TrimEnd('/') + "/api/notices") ?? [];
        }
        catch (Exception e)
        {
            Log.Error(nameof(NoticeService), e, "Get notices failed");
            return;
        }
        // The list is cleared only after a successful fetch, so a failed request keeps the old
        // list.
        Unread.Clear();
        foreach (var message in messages)
        {
            message.IsRead = NoticeSettings.ReadNotices.Value.Contains(message.Url);
            if (!message.IsRead)
                Unread.Add(message);
        }
    }

    /// <summary>
    /// 标为已读，移出未读列表
    /// </summary>
    public void MarkRead(string url)
    {
        if (!NoticeSettings.ReadNotices.Value.Contains(url))
            NoticeSettings.ReadNotices.Value = [.. NoticeSettings.ReadNotices.Value, url];
        // ToArray copies the matches first, because removing from Unread while enumerating it
        // would throw.
        foreach (var message in Unread.Where(m => m.Url == url).ToArray())
        {
            message.IsRead = true;
            Unread.Remove(message);
        }
    }
}
