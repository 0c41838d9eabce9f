#pragma warning disable CS9113 // Parameter is unread.

namespace Mobius.Models;

sealed partial class SystemTextJsonSerializerContext_XunYouSDK : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
{
    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>> xunyou_get_gamelist_resultXunYouGame
    {
        // The ??= caches the first result in the backing field, so Options.GetTypeInfo runs only
        // while the field is still null. The cast cannot fail, because the requested type is
        // exactly the generic argument of the property's JsonTypeInfo.
        get => _xunyou_get_gamelist_resultXunYouGame ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>>)Options.GetTypeInfo(typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>));
    }

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>> Create_xunyou_get_gamelist_resultXunYouGame(global::System.Text.Json.JsonSerializerOptions options)
    {
        // When this helper succeeds, the options supply a converter for the wrapper type, so the
        // metadata it returns is used and the object description below is never built.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>>
            {
                // Reading creates an empty wrapper through the parameterless constructor and then
                // assigns Data through the property setter, because no parameterized constructor
                // creator is given.
                ObjectCreator = static () => new global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => xunyou_get_gamelist_resultXunYouGamePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = xunyou_get_gamelist_resultXunYouGameSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            // CreateObjectInfo combines the creator, the lazy property list and the handler into
            // the metadata used for reads and writes of the wrapper.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>>(options, objectInfo);
            // Default number handling means numbers must appear as JSON numbers, and quoted
            // numbers are not accepted.
            jsonTypeInfo.NumberHandling = default;
        }

        // This is set on both branches, so even converter-based metadata reports this context as
        // its source.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] xunyou_get_gamelist_resultXunYouGamePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // The array length of one matches the single Data property. Adding a property means
        // enlarging the array and filling the new slot.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouGame>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>)obj).Data,
            Setter = static (obj, value) => ((global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>)obj).Data = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Data",
            JsonPropertyName = "data",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouGame>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // CreatePropertyInfo attaches the description to the shared options, so the Data value is
        // read and written with whatever metadata those options resolve for the data type.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouGame>>(options, info0);

        return properties;
    }

    private void xunyou_get_gamelist_resultXunYouGameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouGame>? value)
    {
        // A null wrapper is written as the JSON literal null, with no surrounding object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // The key is written from PropName_data, a prepared name reused on every call. The data
        // handler then writes the value itself, including its own null handling when Data is null.
        writer.WritePropertyName(PropName_data);
        xunyou_get_gamelist_result_dataXunYouGameSerializeHandler(writer, value.Data);
        // The resulting shape is {"data": ...}, with exactly one key.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>> xunyou_get_gamelist_resultXunYouSteamGame
    {
        // Same lazy caching as the XunYouGame wrapper, for the wrapper closed over
        // XunYouSteamGame. Each closed generic type has its own backing field and its own
        // metadata.
        get => _xunyou_get_gamelist_resultXunYouSteamGame ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>>)Options.GetTypeInfo(typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>));
    }

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>> Create_xunyou_get_gamelist_resultXunYouSteamGame(global::System.Text.Json.JsonSerializerOptions options)
    {
        // If a converter for this closed wrapper type is available, it takes precedence, and the
        // object metadata below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>>
            {
                // An empty wrapper is created first and then filled through the Data setter, as
                // with the XunYouGame wrapper.
                ObjectCreator = static () => new global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => xunyou_get_gamelist_resultXunYouSteamGamePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = xunyou_get_gamelist_resultXunYouSteamGameSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            // CreateObjectInfo builds the object metadata for the XunYouSteamGame wrapper from the
            // values above.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>>(options, objectInfo);
            // Quoted numbers are not accepted when this type is read.
            jsonTypeInfo.NumberHandling = default;
        }

        // The metadata is marked as coming from this context whichever branch produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] xunyou_get_gamelist_resultXunYouSteamGamePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // One slot, for the single Data property.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[1];

        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouSteamGame>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>)obj).Data,
            Setter = static (obj, value) => ((global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>)obj).Data = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Data",
            JsonPropertyName = "data",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>).GetProperty("Data", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouSteamGame>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // The property metadata for the data value is resolved against the same options.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.xunyou_get_gamelist_result_data<global::Mobius.Models.XunYouSteamGame>>(options, info0);

        return properties;
    }

    private void xunyou_get_gamelist_resultXunYouSteamGameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.xunyou_get_gamelist_result<global::Mobius.Models.XunYouSteamGame>? value)
    {
        // A null wrapper becomes JSON null.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Writes the "data" key, then the XunYouSteamGame data handler writes the value that
        // follows it.
        writer.WritePropertyName(PropName_data);
        xunyou_get_gamelist_result_dataXunYouSteamGameSerializeHandler(writer, value.Data);
        // Closes the single-key object.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame> XunYouGame
    {
        // Lazily caches the XunYouGame metadata. This instance is also what the array handler's
        // element type resolves to through the options.
        get => _XunYouGame ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouGame));
    }

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame> Create_XunYouGame(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A converter registered for XunYouGame would replace all seven property mappings below.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouGame>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame> jsonTypeInfo))
        {
            var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Mobius.Models.XunYouGame>
            {
                // Reading starts from a default XunYouGame, so any JSON key that is absent leaves
                // that property at its default value: zero for Id and null for the strings.
                ObjectCreator = static () => new global::Mobius.Models.XunYouGame(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => XunYouGamePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                SerializeHandler = XunYouGameSerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            // CreateObjectInfo combines the pieces above into the XunYouGame object metadata.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.XunYouGame>(options, objectInfo);
            // With default number handling, a game_id given as a quoted string such as "12" is
            // rejected when read, because only a JSON number is accepted.
            jsonTypeInfo.NumberHandling = default;
        }

        // Marks the metadata as coming from this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] XunYouGamePropInit(global::System.Text.Json.JsonSerializerOptions options)
    {
        // Seven slots, one per mapped property. The index order here matches the order in which
        // XunYouGameSerializeHandler writes the keys.
        var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];

        var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
        {
            // Id is an int, so on reading game_id must be an integral JSON number that fits in 32
            // bits.
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).Id,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).Id = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Id",
            JsonPropertyName = "game_id",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 0 holds the int game_id mapping.
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).Name,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).Name = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Name",
            JsonPropertyName = "game_name",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 1 holds game_name.
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);

        var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).IconUrl,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).IconUrl = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "IconUrl",
            JsonPropertyName = "game_icon_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("IconUrl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 2 holds game_icon_url.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);

        var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).PicUrl,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).PicUrl = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "PicUrl",
            JsonPropertyName = "game_pic_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("PicUrl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 3 holds game_pic_url.
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);

        var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).PicMD5,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).PicMD5 = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "PicMD5",
            JsonPropertyName = "game_pic_md5_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("PicMD5", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 4 holds game_pic_md5_url.
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);

        var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).LogoUrl,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).LogoUrl = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "LogoUrl",
            JsonPropertyName = "game_logo_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("LogoUrl", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 5 holds game_logo_url.
        properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);

        var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).LogoMD5,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).LogoMD5 = value,
            IgnoreCondition = default,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "LogoMD5",
            JsonPropertyName = "game_logo_md5_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("LogoMD5", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, returnType: typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
        };
        // Slot 6, the last one, holds game_logo_md5_url.
        properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info6);

        return properties;
    }

    private void XunYouGameSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.XunYouGame? value)
    {
        // A null game is written as JSON null. The array handler relies on this for null elements.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // game_id is always written as a JSON number. For example, Id 7 produces "game_id":7.
        writer.WriteNumber(PropName_game_id, value.Id);
        // WriteString writes a null string as the JSON literal null, so no key is ever omitted. A
        // game with Id 7, Name "A" and every other string null produces
        // {"game_id":7,"game_name":"A","game_icon_url":null,"game_pic_url":null,"game_pic_md5_url":null,"game_logo_url":null,"game_logo_md5_url":null}.
        writer.WriteString(PropName_game_name, value.Name);
        writer.WriteString(PropName_game_icon_url, value.IconUrl);
        writer.WriteString(PropName_game_pic_url, value.PicUrl);
        writer.WriteString(PropName_game_pic_md5_url, value.PicMD5);
        writer.WriteString(PropName_game_logo_url, value.LogoUrl);
        writer.WriteString(PropName_game_logo_md5_url, value.LogoMD5);
        // The object always has exactly seven keys, in the same order as the property list.
        writer.WriteEndObject();
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame[]> XunYouGameArray
    {
        // Lazily caches the metadata for XunYouGame[], resolved through Options in the same way as
        // the single-game property.
        get => _XunYouGameArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame[]>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouGame[]));
    }

    private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame[]> Create_XunYouGameArray(global::System.Text.Json.JsonSerializerOptions options)
    {
        // A converter registered for the array type would take over reading and writing of the
        // whole array.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouGame[]>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGame[]> jsonTypeInfo))
        {
            var arrayInfo = new global::System.Text.Json.Serialization.Metadata.JsonCollectionInfoValues<global::Mobius.Models.XunYouGame[]>
            {
                // No creator is needed for an array. The library collects the elements while
                // reading and then builds the array.
                ObjectCreator = null,
                SerializeHandler = XunYouGameArraySerializeHandler,
                PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            // CreateArrayInfo is given the element type, and the element metadata comes from the
            // same options.
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateArrayInfo<global::Mobius.Models.XunYouGame>(options, arrayInfo);
            // Default number handling applies to the collection.
            jsonTypeInfo.NumberHandling = default;
        }

        // Marks the array metadata as coming from this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private void XunYouGameArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Mobius.Models.XunYouGame[]? value)
    {
        // A null array becomes JSON null, which is different from an empty array.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        // An empty array writes just [], because the loop body never runs.
        writer.WriteStartArray();

        // Elements are written in index order, and each goes through the single-game handler. For
        // example, the array {game 1, null} is written as [{"game_id":1,...},null].
        for (int i = 0; i < value.Length; i++)
        {
            // Each element is handled as an object or as null, so the order of keys inside every
            // element is the same as for a single game.
            XunYouGameSerializeHandler(writer, value[i]);
        }

        // Closes the array once the last element has been written.
        writer.WriteEndArray();
    }

    /// <summary>
    /// Defines the source generated JSON serialization contract metadata for a given type.
    /// </summary>
    public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGameArea> XunYouGameArea
    {
        // Lazily caches the XunYouGameArea metadata. The first access resolves it through Options,
        // and later accesses return the cached instance from the backing field.
        get => _XunYouGameArea ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Mobius.Models.XunYouGameArea>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouGameArea));
    }
}
