using LANBEREX.ELNEREL.Settings.Abstractions;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace LANBEREX.ELNEREL.Settings;

[JsonSerializable(typeof(GameAcceleratorSettings_))]
[JsonSourceGenerationOptions(WriteIndented = true, IgnoreReadOnlyProperties = true)]
[global::System.CodeDom.Compiler.GeneratedCode("System.Text.Json.SourceGeneration", "11.0.15.2348")]
internal partial class GameAcceleratorSettingsContext : JsonSerializerContext, IJsonTypeInfoResolver
{
    private static GameAcceleratorSettingsContext? instance;
    /// <summary>
    /// <see cref="LANBEREX.ELNEREL.Settings.Abstractions.ISettings.GetDefaultOptions" />
    /// </summary>
    public static GameAcceleratorSettingsContext Instance => instance ??= new GameAcceleratorSettingsContext(ISettings.GetDefaultOptions());
    public JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel> XunYouGameViewModel
    {
        get => field ??= (JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>)Options.GetTypeInfo(typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel));
    }

    private JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel> Create_XunYouGameViewModel(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>(options, out jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>
            {
                ObjectCreator = static () => new global::LANBEREX.ELNEREL.Models.XunYouGameViewModel(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => XunYouGameViewModelPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                SerializeHandler = XunYouGameViewModelSerializeHandler,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] XunYouGameViewModelPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[27];

        var info0 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouGame>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).Model,
            Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).Model = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Model",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("Model", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouGame), Type.EmptyTypes, null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouGame>(options, info0);
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        var info1 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PicInfo",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info1);

        var info2 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PingValue",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info2);

        var info3 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PingValueIsInvalid",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info3);

        var info4 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PingSpeedLoss",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info4);

        var info5 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "GameInfo",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info5);

        var info6 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ShowStart",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[6] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info6);

        var info7 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsAccelerating",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[7] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info7);

        var info8 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "AcceleratingProgress",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("AcceleratingProgress", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
        };
        properties[8] = JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

        var info9 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsAccelerated",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[9] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info9);

        var info10 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsStopAccelerating",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[10] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info10);

        var info11 = new JsonPropertyInfoValues<DateTimeOffset?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).LastAccelerateTime,
            Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).LastAccelerateTime = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LastAccelerateTime",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("LastAccelerateTime", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(DateTimeOffset?), Type.EmptyTypes, null),
        };
        properties[11] = JsonMetadataServices.CreatePropertyInfo<DateTimeOffset?>(options, info11);
        properties[11].Order = 1;

        var info12 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouGameArea?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).SelectedArea,
            Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).SelectedArea = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SelectedArea",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("SelectedArea", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouGameArea), Type.EmptyTypes, null),
        };
        properties[12] = JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouGameArea?>(options, info12);
        properties[12].Order = 2;

        var info13 = new JsonPropertyInfoValues<global::Mobius.Models.XunYouGameServer?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = static obj => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).SelectedServer,
            Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)obj).SelectedServer = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "SelectedServer",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("SelectedServer", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::Mobius.Models.XunYouGameServer), Type.EmptyTypes, null),
        };
        properties[13] = JsonMetadataServices.CreatePropertyInfo<global::Mobius.Models.XunYouGameServer?>(options, info13);
        properties[13].Order = 3;

        var info14 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
        };
        properties[14] = JsonMetadataServices.CreatePropertyInfo<int>(options, info14);

        var info15 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[15] = JsonMetadataServices.CreatePropertyInfo<string>(options, info15);

        var info16 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IconUrl",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("IconUrl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[16] = JsonMetadataServices.CreatePropertyInfo<string>(options, info16);

        var info17 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PicUrl",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("PicUrl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[17] = JsonMetadataServices.CreatePropertyInfo<string>(options, info17);

        var info18 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PicMD5",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("PicMD5", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[18] = JsonMetadataServices.CreatePropertyInfo<string>(options, info18);

        var info19 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LogoUrl",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("LogoUrl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[19] = JsonMetadataServices.CreatePropertyInfo<string>(options, info19);

        var info20 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LogoMD5",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel).GetProperty("LogoMD5", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[20] = JsonMetadataServices.CreatePropertyInfo<string>(options, info20);

        var info21 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.ReactiveSerializationObject),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Changing",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[21] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info21);
        properties[21].IsGetNullable = false;

        var info22 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.ReactiveSerializationObject),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Changed",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[22] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info22);
        properties[22].IsGetNullable = false;

        var info23 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Models.ReactiveSerializationObject),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ThrownExceptions",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[23] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info23);
        properties[23].IsGetNullable = false;

        var info24 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ReactiveUI.ReactiveObject),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Changing",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[24] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info24);
        properties[24].IsGetNullable = false;

        var info25 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ReactiveUI.ReactiveObject),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Changed",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[25] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info25);
        properties[25].IsGetNullable = false;

        var info26 = new JsonPropertyInfoValues<object?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::ReactiveUI.ReactiveObject),
            Converter = null,
            Getter = null,
            Setter = null,
            IgnoreCondition = JsonIgnoreCondition.Always,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ThrownExceptions",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => null,
        };
        properties[26] = JsonMetadataServices.CreatePropertyInfo<object?>(options, info26);
        properties[26].IsGetNullable = false;

        return properties;
    }
    private void XunYouGameViewModelSerializeHandler(Utf8JsonWriter writer, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WritePropertyName(PropName_Model);
        XunYouGameSerializeHandler(writer, value.Model);
        writer.WritePropertyName(PropName_LastAccelerateTime);
        JsonSerializer.Serialize(writer, value.LastAccelerateTime, NullableDateTimeOffset);
        writer.WritePropertyName(PropName_SelectedArea);
        XunYouGameAreaSerializeHandler(writer, value.SelectedArea);
        writer.WritePropertyName(PropName_SelectedServer);
        XunYouGameServerSerializeHandler(writer, value.SelectedServer);
        writer.WriteEndObject();
    }
    public JsonTypeInfo<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_> GameAcceleratorSettings_
    {
        get => field ??= (JsonTypeInfo<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_>)Options.GetTypeInfo(typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_));
    }

    private JsonTypeInfo<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_> Create_GameAcceleratorSettings_(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_>(options, out jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_>
            {
                ObjectCreator = static () => new global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => GameAcceleratorSettings_PropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                SerializeHandler = GameAcceleratorSettings_SerializeHandler,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] GameAcceleratorSettings_PropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[2];

        var info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_),
            Converter = null,
            Getter = static obj => ((global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_)obj).MyGames,
            Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_)obj).MyGames = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "MyGames",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_).GetProperty("MyGames", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>), Type.EmptyTypes, null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>>(options, info0);
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_),
            Converter = null,
            Getter = static obj => ((global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_)obj).WattAcceleratorDirPath,
            Setter = static (obj, value) => ((global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_)obj).WattAcceleratorDirPath = value!,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "WattAcceleratorDirPath",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_).GetProperty("WattAcceleratorDirPath", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        properties[1].Order = 1;
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        return properties;
    }
    private void GameAcceleratorSettings_SerializeHandler(Utf8JsonWriter writer, global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WritePropertyName(PropName_MyGames);
        JsonSerializer.Serialize(writer, value.MyGames, DictionaryInt32XunYouGameViewModel);
        writer.WriteString(PropName_WattAcceleratorDirPath, value.WattAcceleratorDirPath);
        writer.WriteEndObject();
    }
    public JsonTypeInfo<global::Mobius.Models.XunYouGame> XunYouGame
    {
        get => field ??= (JsonTypeInfo<global::Mobius.Models.XunYouGame>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouGame));
    }

    private JsonTypeInfo<global::Mobius.Models.XunYouGame> Create_XunYouGame(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::Mobius.Models.XunYouGame>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouGame>(options, out jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Mobius.Models.XunYouGame>
            {
                ObjectCreator = static () => new global::Mobius.Models.XunYouGame(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => XunYouGamePropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                SerializeHandler = XunYouGameSerializeHandler,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.XunYouGame>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] XunYouGamePropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[7];

        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).Id,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = "game_id",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).Name,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = "game_name",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).IconUrl,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).IconUrl = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IconUrl",
            JsonPropertyName = "game_icon_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("IconUrl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);

        var info3 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).PicUrl,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).PicUrl = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PicUrl",
            JsonPropertyName = "game_pic_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("PicUrl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);

        var info4 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).PicMD5,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).PicMD5 = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "PicMD5",
            JsonPropertyName = "game_pic_md5_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("PicMD5", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);

        var info5 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).LogoUrl,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).LogoUrl = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LogoUrl",
            JsonPropertyName = "game_logo_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("LogoUrl", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);

        var info6 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGame),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGame)obj).LogoMD5,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGame)obj).LogoMD5 = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "LogoMD5",
            JsonPropertyName = "game_logo_md5_url",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGame).GetProperty("LogoMD5", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);

        return properties;
    }
    private void XunYouGameSerializeHandler(Utf8JsonWriter writer, global::Mobius.Models.XunYouGame? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_game_id, value.Id);
        writer.WriteString(PropName_game_name, value.Name);
        writer.WriteString(PropName_game_icon_url, value.IconUrl);
        writer.WriteString(PropName_game_pic_url, value.PicUrl);
        writer.WriteString(PropName_game_pic_md5_url, value.PicMD5);
        writer.WriteString(PropName_game_logo_url, value.LogoUrl);
        writer.WriteString(PropName_game_logo_md5_url, value.LogoMD5);
        writer.WriteEndObject();
    }
    public JsonTypeInfo<global::Mobius.Models.XunYouGameArea> XunYouGameArea
    {
        get => field ??= (JsonTypeInfo<global::Mobius.Models.XunYouGameArea>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouGameArea));
    }

    private JsonTypeInfo<global::Mobius.Models.XunYouGameArea> Create_XunYouGameArea(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::Mobius.Models.XunYouGameArea>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouGameArea>(options, out jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Mobius.Models.XunYouGameArea>
            {
                ObjectCreator = static () => new global::Mobius.Models.XunYouGameArea(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => XunYouGameAreaPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameArea).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                SerializeHandler = XunYouGameAreaSerializeHandler,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.XunYouGameArea>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] XunYouGameAreaPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[3];

        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGameArea),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGameArea)obj).Id,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGameArea)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = "area_id",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameArea).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGameArea),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGameArea)obj).Name,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGameArea)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = "area_name",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameArea).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

        var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGameArea),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGameArea)obj).Servers,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGameArea)obj).Servers = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Servers",
            JsonPropertyName = "game_server",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameArea).GetProperty("Servers", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>), Type.EmptyTypes, null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>(options, info2);

        return properties;
    }
    private void XunYouGameAreaSerializeHandler(Utf8JsonWriter writer, global::Mobius.Models.XunYouGameArea? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_area_id, value.Id);
        writer.WriteString(PropName_area_name, value.Name);
        writer.WritePropertyName(PropName_game_server);
        ListXunYouGameServerSerializeHandler(writer, value.Servers);
        writer.WriteEndObject();
    }
    public JsonTypeInfo<global::Mobius.Models.XunYouGameServer> XunYouGameServer
    {
        get => field ??= (JsonTypeInfo<global::Mobius.Models.XunYouGameServer>)Options.GetTypeInfo(typeof(global::Mobius.Models.XunYouGameServer));
    }

    private JsonTypeInfo<global::Mobius.Models.XunYouGameServer> Create_XunYouGameServer(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::Mobius.Models.XunYouGameServer>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Mobius.Models.XunYouGameServer>(options, out jsonTypeInfo))
        {
            var objectInfo = new JsonObjectInfoValues<global::Mobius.Models.XunYouGameServer>
            {
                ObjectCreator = static () => new global::Mobius.Models.XunYouGameServer(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => XunYouGameServerPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameServer).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null),
                SerializeHandler = XunYouGameServerSerializeHandler,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Mobius.Models.XunYouGameServer>(options, objectInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private static JsonPropertyInfo[] XunYouGameServerPropInit(JsonSerializerOptions options)
    {
        var properties = new JsonPropertyInfo[2];

        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGameServer),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGameServer)obj).Id,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGameServer)obj).Id = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Id",
            JsonPropertyName = "server_id",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameServer).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
        };
        properties[0] = JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Mobius.Models.XunYouGameServer),
            Converter = null,
            Getter = static obj => ((global::Mobius.Models.XunYouGameServer)obj).Name,
            Setter = static (obj, value) => ((global::Mobius.Models.XunYouGameServer)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Name",
            JsonPropertyName = "server_name",
            AttributeProviderFactory = static () => typeof(global::Mobius.Models.XunYouGameServer).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);

        return properties;
    }
    private void XunYouGameServerSerializeHandler(Utf8JsonWriter writer, global::Mobius.Models.XunYouGameServer? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_server_id, value.Id);
        writer.WriteString(PropName_server_name, value.Name);
        writer.WriteEndObject();
    }
    public JsonTypeInfo<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>> DictionaryInt32XunYouGameViewModel
    {
        get => field ??= (JsonTypeInfo<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>));
    }

    private JsonTypeInfo<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>> Create_DictionaryInt32XunYouGameViewModel(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>>(options, out jsonTypeInfo))
        {
            var collectionInfo = new JsonCollectionInfoValues<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>>
            {
                ObjectCreator = static () => new global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>(),
                SerializeHandler = null,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateDictionaryInfo<global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>, int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>(options, collectionInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>> ListXunYouGameServer
    {
        get => field ??= (JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>)Options.GetTypeInfo(typeof(global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>));
    }

    private JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>> Create_ListXunYouGameServer(JsonSerializerOptions options)
    {
        JsonTypeInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>(options, out jsonTypeInfo))
        {
            var collectionInfo = new JsonCollectionInfoValues<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>>
            {
                ObjectCreator = static () => new global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>(),
                SerializeHandler = ListXunYouGameServerSerializeHandler,
                PolymorphismOptions = new(),
                TypeClassifierFactory = null,
            };

            jsonTypeInfo = JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>, global::Mobius.Models.XunYouGameServer>(options, collectionInfo);
            jsonTypeInfo.NumberHandling = null; // reset potential global default set by JsonHandlingAttribute
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    private void ListXunYouGameServerSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>? value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartArray();
        for (int i = 0; i < value.Count; i++)
        {
            XunYouGameServerSerializeHandler(writer, value[i]);
        }

        writer.WriteEndArray();
    }
    public JsonTypeInfo<DateTimeOffset> DateTimeOffset
    {
        get => field ??= (JsonTypeInfo<DateTimeOffset>)Options.GetTypeInfo(typeof(DateTimeOffset));
    }

    private JsonTypeInfo<DateTimeOffset> Create_DateTimeOffset(JsonSerializerOptions options)
    {
        JsonTypeInfo<DateTimeOffset>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<DateTimeOffset>(options, out jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset>(options, JsonMetadataServices.DateTimeOffsetConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<DateTimeOffset?> NullableDateTimeOffset
    {
        get => field ??= (JsonTypeInfo<DateTimeOffset?>)Options.GetTypeInfo(typeof(DateTimeOffset?));
    }

    private JsonTypeInfo<DateTimeOffset?> Create_NullableDateTimeOffset(JsonSerializerOptions options)
    {
        JsonTypeInfo<DateTimeOffset?>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<DateTimeOffset?>(options, out jsonTypeInfo))
        {
            var jsonConverter = JsonMetadataServices.GetNullableConverter<DateTimeOffset>(options);
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset?>(options, jsonConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<int> Int32
    {
        get => field ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
    }

    private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
    {
        JsonTypeInfo<int>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
    public JsonTypeInfo<string> String
    {
        get => field ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
    }

    private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
    {
        JsonTypeInfo<string>? jsonTypeInfo;
        if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out jsonTypeInfo))
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    protected override JsonSerializerOptions? GeneratedSerializerOptions => s_defaultOptions;
    private static readonly JsonSerializerOptions s_defaultOptions = new JsonSerializerOptions()
    {
        IgnoreReadOnlyProperties = true,
        WriteIndented = true,
    };

    /// <summary>The default <see cref="global::System.Text.Json.Serialization.JsonSerializerContext" /> associated with a default <see cref="global::System.Text.Json.JsonSerializerOptions" /> instance.</summary>
    public static GameAcceleratorSettingsContext Default { get; } = new GameAcceleratorSettingsContext(new JsonSerializerOptions(s_defaultOptions));
    private static readonly JsonEncodedText PropName_Model = JsonEncodedText.Encode("Model");
    private static readonly JsonEncodedText PropName_LastAccelerateTime = JsonEncodedText.Encode("LastAccelerateTime");
    private static readonly JsonEncodedText PropName_SelectedArea = JsonEncodedText.Encode("SelectedArea");
    private static readonly JsonEncodedText PropName_SelectedServer = JsonEncodedText.Encode("SelectedServer");
    private static readonly JsonEncodedText PropName_MyGames = JsonEncodedText.Encode("MyGames");
    private static readonly JsonEncodedText PropName_WattAcceleratorDirPath = JsonEncodedText.Encode("WattAcceleratorDirPath");
    private static readonly JsonEncodedText PropName_game_id = JsonEncodedText.Encode("game_id");
    private static readonly JsonEncodedText PropName_game_name = JsonEncodedText.Encode("game_name");
    private static readonly JsonEncodedText PropName_game_icon_url = JsonEncodedText.Encode("game_icon_url");
    private static readonly JsonEncodedText PropName_game_pic_url = JsonEncodedText.Encode("game_pic_url");
    private static readonly JsonEncodedText PropName_game_pic_md5_url = JsonEncodedText.Encode("game_pic_md5_url");
    private static readonly JsonEncodedText PropName_game_logo_url = JsonEncodedText.Encode("game_logo_url");
    private static readonly JsonEncodedText PropName_game_logo_md5_url = JsonEncodedText.Encode("game_logo_md5_url");
    private static readonly JsonEncodedText PropName_area_id = JsonEncodedText.Encode("area_id");
    private static readonly JsonEncodedText PropName_area_name = JsonEncodedText.Encode("area_name");
    private static readonly JsonEncodedText PropName_game_server = JsonEncodedText.Encode("game_server");
    private static readonly JsonEncodedText PropName_server_id = JsonEncodedText.Encode("server_id");
    private static readonly JsonEncodedText PropName_server_name = JsonEncodedText.Encode("server_name");
    /// <summary>Initializes a new instance of the JsonSerializerContext <see cref="global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettingsContext" /> class.</summary>
    public GameAcceleratorSettingsContext() : base(null)
    {
    }
    /// <summary>Initializes a new instance of the JsonSerializerContext <see cref="global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettingsContext" /> class.</summary>
    /// <param name="options">The runtime options used by the contract binding logic.</param>
    public GameAcceleratorSettingsContext(JsonSerializerOptions options) : base(options)
    {
    }

#pragma warning disable CS8500
    private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
    {
        JsonConverter? runtimeConverter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
        if (runtimeConverter != null)
        {
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, runtimeConverter);
            return true;
        }

        jsonTypeInfo = null!;
        return false;

        static JsonConverter? GetRuntimeConverterForType(Type typeToConvert, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                var converter = options.Converters[i];
                if (converter is not null && converter.CanConvert(typeToConvert))
                {
                    return ExpandConverter(typeToConvert, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options)!;
                if (converter is null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }
    }
#pragma warning restore CS8500

    /// <inheritdoc />
    public override JsonTypeInfo? GetTypeInfo(Type type)
    {
        Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
        return typeInfo;
    }

    JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
    {
        if (type == typeof(global::LANBEREX.ELNEREL.Models.XunYouGameViewModel)) return Create_XunYouGameViewModel(options);
        if (type == typeof(global::LANBEREX.ELNEREL.Settings.GameAcceleratorSettings_)) return Create_GameAcceleratorSettings_(options);
        if (type == typeof(global::Mobius.Models.XunYouGame)) return Create_XunYouGame(options);
        if (type == typeof(global::Mobius.Models.XunYouGameArea)) return Create_XunYouGameArea(options);
        if (type == typeof(global::Mobius.Models.XunYouGameServer)) return Create_XunYouGameServer(options);
        if (type == typeof(global::System.Collections.Generic.Dictionary<int, global::LANBEREX.ELNEREL.Models.XunYouGameViewModel>)) return Create_DictionaryInt32XunYouGameViewModel(options);
        if (type == typeof(global::System.Collections.Generic.List<global::Mobius.Models.XunYouGameServer>)) return Create_ListXunYouGameServer(options);
        if (type == typeof(DateTimeOffset)) return Create_DateTimeOffset(options);
        if (type == typeof(DateTimeOffset?)) return Create_NullableDateTimeOffset(options);
        if (type == typeof(int)) return Create_Int32(options);
        if (type == typeof(string)) return Create_String(options);
        return null;
    }
}
