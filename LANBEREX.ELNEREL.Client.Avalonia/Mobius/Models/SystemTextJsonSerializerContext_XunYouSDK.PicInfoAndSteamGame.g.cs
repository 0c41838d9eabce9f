#nullable disable
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable IL2026, IL3050, IL3053 // IL Trimming and AOT compilation warnings

#pragma warning disable CS0618 // Suppress warnings about [Obsolete] member usage in generated code.

namespace Mobius.Models
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    internal sealed partial class SystemTextJsonSerializerContext_XunYouSDK : JsonSerializerContext
    {
        private static JsonPropertyInfo[] XunYouPicInfoPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouPicInfoUrl?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouPicInfo),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouPicInfo)obj).Icon,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouPicInfo)obj).Icon = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Icon",
                JsonPropertyName = "icon",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfo).GetProperty("Icon", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouPicInfoUrl), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouPicInfoUrl>(options, info0);
            var info1 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouPicInfoUrl?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouPicInfo),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouPicInfo)obj).Large,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouPicInfo)obj).Large = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Large",
                JsonPropertyName = "large",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfo).GetProperty("Large", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouPicInfoUrl), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouPicInfoUrl>(options, info1);
            var info2 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouPicInfoUrl?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouPicInfo),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouPicInfo)obj).Logo,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouPicInfo)obj).Logo = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Logo",
                JsonPropertyName = "logo",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfo).GetProperty("Logo", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouPicInfoUrl), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouPicInfoUrl>(options, info2);
            var info3 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouPicInfoUrl?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouPicInfo),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouPicInfo)obj).Small,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouPicInfo)obj).Small = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Small",
                JsonPropertyName = "small",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfo).GetProperty("Small", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouPicInfoUrl), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouPicInfoUrl>(options, info3);

            return properties;
        }

        private void XunYouPicInfoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.XunYouPicInfo? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_icon);
            XunYouPicInfoUrlSerializeHandler(writer, value.Icon);
            writer.WritePropertyName(PropName_large);
            XunYouPicInfoUrlSerializeHandler(writer, value.Large);
            writer.WritePropertyName(PropName_logo);
            XunYouPicInfoUrlSerializeHandler(writer, value.Logo);
            writer.WritePropertyName(PropName_small);
            XunYouPicInfoUrlSerializeHandler(writer, value.Small);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Mobius.Models.XunYouPicInfoUrl> XunYouPicInfoUrl => _XunYouPicInfoUrl ??= (JsonTypeInfo<global::Mobius.Models.XunYouPicInfoUrl>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouPicInfoUrl));

        private JsonTypeInfo<global::Mobius.Models.XunYouPicInfoUrl> Create_XunYouPicInfoUrl(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouPicInfoUrl>(options, out JsonTypeInfo<global::Mobius.Models.XunYouPicInfoUrl> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Mobius.Models.XunYouPicInfoUrl>
                {
                    ObjectCreator = static () => new global::Mobius.Models.XunYouPicInfoUrl(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => XunYouPicInfoUrlPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfoUrl).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = XunYouPicInfoUrlSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.XunYouPicInfoUrl>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] XunYouPicInfoUrlPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouPicInfoUrl),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouPicInfoUrl)obj).Crc,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouPicInfoUrl)obj).Crc = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Crc",
                JsonPropertyName = "crc",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfoUrl).GetProperty("Crc", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
            var info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouPicInfoUrl),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouPicInfoUrl)obj).Url,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouPicInfoUrl)obj).Url = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Url",
                JsonPropertyName = "url",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouPicInfoUrl).GetProperty("Url", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

            return properties;
        }

        private void XunYouPicInfoUrlSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.XunYouPicInfoUrl? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_crc, value.Crc);
            writer.WriteString(PropName_url, value.Url);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Mobius.Models.XunYouSteamGame> XunYouSteamGame => _XunYouSteamGame ??= (JsonTypeInfo<global::Mobius.Models.XunYouSteamGame>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouSteamGame));

        private JsonTypeInfo<global::Mobius.Models.XunYouSteamGame> Create_XunYouSteamGame(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouSteamGame>(options, out JsonTypeInfo<global::Mobius.Models.XunYouSteamGame> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Mobius.Models.XunYouSteamGame>
                {
                    ObjectCreator = static () => new global::Mobius.Models.XunYouSteamGame(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => XunYouSteamGamePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouSteamGame).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = XunYouSteamGameSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.XunYouSteamGame>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] XunYouSteamGamePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];

            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouSteamGame),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouSteamGame)obj).SteamAppId,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouSteamGame)obj).SteamAppId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SteamAppId",
                JsonPropertyName = "steamid",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouSteamGame).GetProperty("SteamAppId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouSteamGame),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouSteamGame)obj).Id,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouSteamGame)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = "xunyou_gameid",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouSteamGame).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            var info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouSteamGame),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouSteamGame)obj).Name,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouSteamGame)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = "game_name",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouSteamGame).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
            var info3 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouSteamGame),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouSteamGame)obj).IconUrl,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouSteamGame)obj).IconUrl = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IconUrl",
                JsonPropertyName = "game_icon_url",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouSteamGame).GetProperty("IconUrl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);
            var info4 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Mobius.Models.XunYouSteamGame),
                Converter = null,
                Getter = static obj => ((global::Mobius.Models.XunYouSteamGame)obj).PicUrl,
                Setter = static (obj, value) => ((global::Mobius.Models.XunYouSteamGame)obj).PicUrl = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "PicUrl",
                JsonPropertyName = "game_pic_url",
                AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouSteamGame).GetProperty("PicUrl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);

            return properties;
        }

        private void XunYouSteamGameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.XunYouSteamGame? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteNumber(PropName_steamid, value.SteamAppId);
            writer.WriteNumber(PropName_xunyou_gameid, value.Id);
            writer.WriteString(PropName_game_name, value.Name);
            writer.WriteString(PropName_game_icon_url, value.IconUrl);
            writer.WriteString(PropName_game_pic_url, value.PicUrl);
            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Mobius.Models.XunYouSteamGame[]> XunYouSteamGameArray => _XunYouSteamGameArray ??= (JsonTypeInfo<global::Mobius.Models.XunYouSteamGame[]>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouSteamGame[]));

        private JsonTypeInfo<global::Mobius.Models.XunYouSteamGame[]> Create_XunYouSteamGameArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouSteamGame[]>(options, out JsonTypeInfo<global::Mobius.Models.XunYouSteamGame[]> jsonTypeInfo))
            {
                var arrayInfo = new JsonCollectionInfoValues<global::Mobius.Models.XunYouSteamGame[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = XunYouSteamGameArraySerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions()
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<global::Mobius.Models.XunYouSteamGame>(options, arrayInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void XunYouSteamGameArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.XunYouSteamGame[]? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                XunYouSteamGameSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameArea>> ListXunYouGameArea => _ListXunYouGameArea ??= (JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameArea>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameArea>));
    }
}
#pragma warning restore CS0618
