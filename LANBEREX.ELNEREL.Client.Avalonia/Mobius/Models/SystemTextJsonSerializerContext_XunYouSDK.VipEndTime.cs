#pragma warning disable CS8669

namespace Mobius.Models
{
    [global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.2348")]
    internal sealed partial class SystemTextJsonSerializerContext_XunYouSDK : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cache fields stay null until the matching public property is first read; after that the
        /// property returns the stored instance without asking the options again.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>? _Boolean;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode>? _XunYouBaseResponseCode;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest>? _XunYouVipEndTimeRequest;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse>? _XunYouVipEndTimeResponse;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponseData>? _XunYouVipEndTimeResponseData;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponseDataSVIP>? _XunYouVipEndTimeResponseDataSVIP;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Enums.XunYouGameOperatorId>? _XunYouGameOperatorId;
        /// <summary>
        /// Each closed generic type, such as the game-info result over XunYouGameInfo or the
        /// game-list result over XunYouGame or XunYouSteamGame, gets its own cache field, because
        /// JsonTypeInfo is per concrete type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gameinfo_result<global::Mobius.Models.XunYouGameInfo>>? _xunyou_get_gameinfo_resultXunYouGameInfo;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouGame>>? _xunyou_get_gamelist_result_dataXunYouGame;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouSteamGame>>? _xunyou_get_gamelist_result_dataXunYouSteamGame;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>>? _xunyou_get_gamelist_resultXunYouGame;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>>? _xunyou_get_gamelist_resultXunYouSteamGame;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame>? _XunYouGame;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame[]>? _XunYouGameArray;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGameArea>? _XunYouGameArea;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGameInfo>? _XunYouGameInfo;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGameServer>? _XunYouGameServer;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouPicInfo>? _XunYouPicInfo;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouPicInfoUrl>? _XunYouPicInfoUrl;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouSteamGame>? _XunYouSteamGame;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouSteamGame[]>? _XunYouSteamGameArray;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameArea>>? _ListXunYouGameArea;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>? _ListXunYouGameServer;
        /// <summary>
        /// The Int32, Int64 and String infos back members of these models; the request's Timestamp,
        /// for example, is a long.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int>? _Int32;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<long>? _Int64;
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string>? _String;

        /// <summary>
        /// The cast is needed because GetTypeInfo returns the non-generic JsonTypeInfo; the ??=
        /// assignment means a second read of Boolean returns the first result.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Boolean => _Boolean ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));

        /// <summary>
        /// Builds bool metadata from the options passed in rather than from this context's Options,
        /// so the result reflects whatever converters those options hold.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> Create_Boolean(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When the options carry a converter that handles bool, the info built around that
            // converter is used as is and the built-in converter below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<bool> jsonTypeInfo))
            {
                // With no custom converter, bool is treated as a plain JSON value handled by the
                // library's built-in boolean converter, so true and false map to JSON literals.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<bool>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.BooleanConverter);
            }

            // Set on both branches, so any info returned from here, custom-converter based or not,
            // reports this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Same lazy pattern as Boolean, applied to the response-code enum.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode> XunYouBaseResponseCode => _XunYouBaseResponseCode ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode>)Options.GetTypeInfo(typeof(global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode));

        /// <summary>
        /// Enum metadata follows the same two-branch shape as bool, but the fallback converter
        /// depends on the options.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode> Create_XunYouBaseResponseCode(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode> jsonTypeInfo))
            {
                // GetEnumConverter supplies the library's default enum handling. A string-enum
                // converter registered on the options is caught by the check above, before this
                // line runs.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.GetEnumConverter<global::LANBEREX.ELNEREL.Enums.XunYouBaseResponseCode>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Lazily resolves and caches the request metadata; repeated reads return the first
        /// instance.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest> XunYouVipEndTimeRequest => _XunYouVipEndTimeRequest ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest>)Options.GetTypeInfo(typeof(global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest));

        /// <summary>
        /// Builds object metadata for the request type, unless a custom converter on the options
        /// claims the type.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest> Create_XunYouVipEndTimeRequest(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest> jsonTypeInfo))
            {
                // ObjectCreator uses the parameterless constructor, so deserialization creates an
                // empty request and then fills it through the property setters; no
                // constructor-parameter binding is set up.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest> objectInfo = new()
                {
                    ObjectCreator = () => new global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => XunYouVipEndTimeRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest).GetConstructor(InstanceMemberBindingFlags, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = XunYouVipEndTimeRequestSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateObjectInfo combines the creator, the property initializer and the
                // fast-path handler into one JsonTypeInfo. The property array is not built here:
                // the initializer lambda calls XunYouVipEndTimeRequestPropInit only when the
                // property list is needed.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest>(options, objectInfo);
                // Null number handling means the request inherits the number-handling setting of
                // the options instead of overriding it.
                jsonTypeInfo.NumberHandling = null;
            }

            // Marks the info as coming from this context whether it came from a custom converter
            // or from the object metadata above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Returns eight property descriptors, all declared on XunYouBaseRequest, so the request
        /// type contributes no serialized members of its own here. Index order sets the property
        /// order used by metadata-driven serialization.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] XunYouVipEndTimeRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The same flags serve every AttributeProviderFactory below, which finds a property by
            // reflection only when its attributes are asked for.
            const global::System.Reflection.BindingFlags bindingFlags = InstanceMemberBindingFlags;
            // The length must match the count of infoN blocks; adding a base-class property needs
            // a larger array and a new slot.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];

            // OpenId is a public, non-virtual string that maps to JSON name open_id. The getter
            // and setter cast to the base type, and the setter's null-forgiving operator lets a
            // JSON null be stored despite the non-nullable string type.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).OpenId,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).OpenId = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "OpenId",
                JsonPropertyName = "open_id",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("OpenId", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 0 puts open_id first, matching the first write in the serialize handler.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info0);

            // ChannelNo maps to channel_no, with default ignore condition, so a null value is
            // still written rather than skipped.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).ChannelNo,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).ChannelNo = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ChannelNo",
                JsonPropertyName = "channel_no",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("ChannelNo", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 1, in step with the second write in the handler.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

            // ChannelType maps to channel_type; like the others it has no per-property converter,
            // so the options' string handling applies.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).ChannelType,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).ChannelType = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "ChannelType",
                JsonPropertyName = "channel_type",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("ChannelType", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 2 holds channel_type.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

            // Sign maps to the JSON name sign and sits before timestamp in both the metadata order
            // and the handler.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).Sign,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).Sign = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Sign",
                JsonPropertyName = "sign",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("Sign", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 3 holds sign.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

            // Timestamp is the only non-string member: a long with default number handling, so it
            // reads and writes as a bare JSON number, such as 1234567890 with no quotes.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<long>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).Timestamp,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).Timestamp = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Timestamp",
                JsonPropertyName = "timestamp",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("Timestamp", bindingFlags, binder: null, returnType: typeof(long), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 4 uses CreatePropertyInfo<long>; the type argument must match the property type
            // in info4.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<long>(options, info4);

            // SignType maps to sign_type.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).SignType,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).SignType = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SignType",
                JsonPropertyName = "sign_type",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("SignType", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 5 holds sign_type.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

            // SignVersion maps to the shortened JSON name sign_ver, not sign_version, so a payload
            // using the longer name would leave this property unset.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).SignVersion,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).SignVersion = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "SignVersion",
                JsonPropertyName = "sign_ver",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("SignVersion", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 6 holds sign_ver.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

            // Brand maps to brand and is the last base-class member described.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest),
                Converter = null,
                Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).Brand,
                Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)obj).Brand = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Brand",
                JsonPropertyName = "brand",
                AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouBaseRequest).GetProperty("Brand", bindingFlags, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // Slot 7 fills the final array element; a ninth assignment would be out of range.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info7);
            // The array is returned for the library to attach to the request's type info.
            return properties;
        }

        /// <summary>
        /// Writes a request straight to the writer without going through the property descriptors.
        /// Names come from the PropName_ members, and values are read through the base-type cast,
        /// matching the metadata getters.
        /// </summary>
        private void XunYouVipEndTimeRequestSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeRequest? value)
        {
            // A null request becomes the JSON literal null instead of an empty object.
            if (value is null)
            {
                // Nothing else is written for a null request, so the output is exactly the null
                // token.
                writer.WriteNullValue();
            }
            else
            {
                // Properties follow the same order as the metadata array, keeping both paths'
                // output identical.
                writer.WriteStartObject();
                // WriteString with a null string writes the name with a JSON null value, so unset
                // string members still appear in the output.
                writer.WriteString(PropName_open_id, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).OpenId);
                writer.WriteString(PropName_channel_no, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).ChannelNo);
                writer.WriteString(PropName_channel_type, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).ChannelType);
                writer.WriteString(PropName_sign, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).Sign);
                // The timestamp goes through WriteNumber, so a value of 42 comes out as
                // "timestamp":42, a number rather than a string.
                writer.WriteNumber(PropName_timestamp, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).Timestamp);
                writer.WriteString(PropName_sign_type, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).SignType);
                // SignVersion is written under the sign_ver name, in step with info6.
                writer.WriteString(PropName_sign_ver, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).SignVersion);
                // Brand is the last of the eight members, matching slot 7.
                writer.WriteString(PropName_brand, ((global::LANBEREX.ELNEREL.Models.XunYouBaseRequest)value).Brand);
                // Closes the object opened at the start; for a non-null request the full output is
                // one object with these eight keys.
                writer.WriteEndObject();
            }
        }

        /// <summary>
        /// Lazily resolves and caches the response metadata in the same way as the request.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse> XunYouVipEndTimeResponse => _XunYouVipEndTimeResponse ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse>)Options.GetTypeInfo(typeof(global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse));

        /// <summary>
        /// Builds response metadata with the same structure as the request's Create_ method,
        /// pointing at the response's own initializer and handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse> Create_XunYouVipEndTimeResponse(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter on the options for the response type takes priority over the object
            // metadata built below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse> jsonTypeInfo))
            {
                // The response is created through its parameterless constructor and then populated
                // through setters, with no constructor-parameter binding.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse> objectInfo = new()
                {
                    ObjectCreator = () => new global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => XunYouVipEndTimeResponsePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse).GetConstructor(InstanceMemberBindingFlags, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = XunYouVipEndTimeResponseSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The property initializer runs only when the property list is needed, as with the
                // request.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::LANBEREX.ELNEREL.Models.XunYouVipEndTimeResponse>(options, objectInfo);
                // Inherits number handling from the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // As in every Create_ method here, this context is recorded as the source of the
            // returned info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore CS8669
