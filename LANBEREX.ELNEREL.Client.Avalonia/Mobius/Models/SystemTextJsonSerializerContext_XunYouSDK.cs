namespace Mobius.Models;

[global::System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(AllowTrailingCommas = true)]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Mobius.Models.xunyou_get_gameinfo_result<global::Mobius.Models.XunYouGameInfo>))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Mobius.Models.XunYouPicInfo))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest))]
[global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse))]
internal sealed partial class SystemTextJsonSerializerContext_XunYouSDK : global::System.Text.Json.Serialization.JsonSerializerContext
{
}
