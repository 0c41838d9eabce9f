namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 一条官方通知
/// </summary>
public sealed class OfficialMessageItemDTO
{
    /// <summary>
    /// 通知的网页地址，也用来识别通知
    /// </summary>
    public string Url { get; init; } = string.Empty;

    public string Title { get; init; } = string.Empty;

    /// <summary>
    /// 发布日期
    /// </summary>
    public DateTimeOffset Date { get; init; }

    public string Content { get; init; } = string.Empty;

    /// <summary>
    /// 已打开过
    /// </summary>
    public bool IsRead { get; set; }
}
