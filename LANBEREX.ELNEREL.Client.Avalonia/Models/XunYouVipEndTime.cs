/*
 * JSON shapes for asking the partner service when a membership ends. Every request carries the
 * common parameters of XunYouBaseRequest, and the response nests the SVIP expiry under data. The
 * snake_case names in the JsonPropertyName attributes are the wire names, so renaming a C#
 * property leaves the JSON unchanged, while editing an attribute changes it.
 */
using System.Text.Json.Serialization;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 合作方接口请求的公共参数
/// </summary>
public abstract class XunYouBaseRequest
{
    /// <summary>
    /// String parameters start as empty strings rather than null, and Timestamp starts at 0.
    /// </summary>
    [JsonPropertyName("open_id")]
    public string OpenId { get; set; } = string.Empty;

    [JsonPropertyName("channel_no")]
    public string ChannelNo { get; set; } = string.Empty;

    [JsonPropertyName("channel_type")]
    public string ChannelType { get; set; } = string.Empty;

    [JsonPropertyName("sign")]
    public string Sign { get; set; } = string.Empty;

    [JsonPropertyName("timestamp")]
    public long Timestamp { get; set; }

    [JsonPropertyName("sign_type")]
    public string SignType { get; set; } = string.Empty;

    [JsonPropertyName("sign_ver")]
    public string SignVersion { get; set; } = string.Empty;

    [JsonPropertyName("brand")]
    public string Brand { get; set; } = string.Empty;
}

/// <summary>
/// 查询会员到期时间的请求
/// </summary>
public sealed class XunYouVipEndTimeRequest : XunYouBaseRequest;

/// <summary>
/// 查询会员到期时间的响应
/// </summary>
public sealed class XunYouVipEndTimeResponse
{
    [JsonPropertyName("code")]
    public XunYouBaseResponseCode Code { get; set; }

    [JsonPropertyName("msg")]
    public string? Message { get; set; }

    [JsonPropertyName("data")]
    public XunYouVipEndTimeResponseData? Data { get; set; }
}

public sealed class XunYouVipEndTimeResponseData
{
    /// <summary>
    /// Null when the response has no svip object, so callers must check it before reading Expired.
    /// </summary>
    [JsonPropertyName("svip")]
    public XunYouVipEndTimeResponseDataSVIP? SVIP { get; set; }
}

/// <summary>
/// EndTime stays the raw string from the service; no date parsing happens here.
/// </summary>
public sealed class XunYouVipEndTimeResponseDataSVIP
{
    /// <summary>
    /// 是否已到期
    /// </summary>
    [JsonPropertyName("expired")]
    public bool Expired { get; set; }

    /// <summary>
    /// 到期时间
    /// </summary>
    [JsonPropertyName("end_time")]
    public string? EndTime { get; set; }
}
