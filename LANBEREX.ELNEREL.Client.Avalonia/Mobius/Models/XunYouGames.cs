using System.Text.Json.Serialization;

namespace Mobius.Models;

/// <summary>
/// 可加速的游戏（游戏列表中的一项）
/// </summary>
public sealed class XunYouGame
{
    [JsonPropertyName("game_id")]
    public int Id { get; set; }

    [JsonPropertyName("game_name")]
    public string? Name { get; set; }

    [JsonPropertyName("game_icon_url")]
    public string? IconUrl { get; set; }

    [JsonPropertyName("game_pic_url")]
    public string? PicUrl { get; set; }

    [JsonPropertyName("game_pic_md5_url")]
    public string? PicMD5 { get; set; }

    [JsonPropertyName("game_logo_url")]
    public string? LogoUrl { get; set; }

    [JsonPropertyName("game_logo_md5_url")]
    public string? LogoMD5 { get; set; }
}

/// <summary>
/// Steam 游戏与加速游戏的对应
/// </summary>
public sealed class XunYouSteamGame
{
    [JsonPropertyName("steamid")]
    public int SteamAppId { get; set; }

    /// <summary>
    /// 加速游戏 ID
    /// </summary>
    [JsonPropertyName("xunyou_gameid")]
    public int Id { get; set; }

    [JsonPropertyName("game_name")]
    public string? Name { get; set; }

    [JsonPropertyName("game_icon_url")]
    public string? IconUrl { get; set; }

    [JsonPropertyName("game_pic_url")]
    public string? PicUrl { get; set; }
}

/// <summary>
/// 游戏详情
/// </summary>
public sealed class XunYouGameInfo
{
    [JsonPropertyName("game_id")]
    public int Id { get; set; }

    [JsonPropertyName("game_name")]
    public string? Name { get; set; }

    /// <summary>
    /// 游戏运营商
    /// </summary>
    [JsonPropertyName("operator_id")]
    public Enums.XunYouGameOperatorId OperatorId { get; set; }

    /// <summary>
    /// 游戏大区
    /// </summary>
    [JsonPropertyName("game_area")]
    public List<XunYouGameArea>? Areas { get; set; }
}

/// <summary>
/// 游戏大区
/// </summary>
public sealed class XunYouGameArea
{
    [JsonPropertyName("area_id")]
    public int Id { get; set; }

    [JsonPropertyName("area_name")]
    public string? Name { get; set; }

    /// <summary>
    /// 大区中的区服
    /// </summary>
    [JsonPropertyName("game_server")]
    public List<XunYouGameServer>? Servers { get; set; }
}

/// <summary>
/// 游戏区服
/// </summary>
public sealed class XunYouGameServer
{
    [JsonPropertyName("server_id")]
    public int Id { get; set; }

    [JsonPropertyName("server_name")]
    public string? Name { get; set; }
}

/// <summary>
/// 游戏的图片
/// </summary>
public sealed class XunYouPicInfo
{
    [JsonPropertyName("icon")]
    public XunYouPicInfoUrl? Icon { get; set; }

    [JsonPropertyName("large")]
    public XunYouPicInfoUrl? Large { get; set; }

    [JsonPropertyName("logo")]
    public XunYouPicInfoUrl? Logo { get; set; }

    [JsonPropertyName("small")]
    public XunYouPicInfoUrl? Small { get; set; }
}

/// <summary>
/// 一张图片的地址与校验值
/// </summary>
public sealed class XunYouPicInfoUrl
{
    [JsonPropertyName("crc")]
    public string? Crc { get; set; }

    [JsonPropertyName("url")]
    public string? Url { get; set; }
}
