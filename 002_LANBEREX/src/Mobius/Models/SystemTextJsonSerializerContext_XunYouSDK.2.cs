namespace Mobius.Models
{
    [System.Text.Json.Serialization.JsonSourceGenerationOptions(AllowTrailingCommas = true)]
    [System.Text.Json.Serialization.JsonSerializable(typeof(xunyou_get_gamelist_result<XunYouSteamGame>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(xunyou_get_gamelist_result<XunYouGame>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(xunyou_get_gameinfo_result<XunYouGameInfo>))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(XunYouPicInfo))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(BD.ELNEREL.Models.XunYouVipEndTimeRequest))]
    [System.Text.Json.Serialization.JsonSerializable(typeof(BD.ELNEREL.Models.XunYouVipEndTimeResponse))]
    internal sealed partial class SystemTextJsonSerializerContext_XunYouSDK : System.Text.Json.Serialization.JsonSerializerContext
    {

    }
}
