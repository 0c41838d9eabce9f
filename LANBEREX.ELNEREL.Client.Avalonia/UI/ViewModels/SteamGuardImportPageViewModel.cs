using System.Text.Json;
using System.Text.Json.Nodes;
using LANBEREX.ELNEREL.Models;
using WinAuth;

namespace LANBEREX.ELNEREL.UI.ViewModels;

/// <summary>
/// Steam Guard 导入：名称、设备 ID 与导出的 Steam Guard 数据（JSON，可带登录会话 Session）
/// </summary>
public sealed class SteamGuardImportPageViewModel : ViewModelBase
{
    public SteamGuardImportPageViewModel()
    {
        Import = ReactiveCommand.CreateFromTask(ImportAsync);
    }

    public string? AuthenticatorName
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 设备 ID
    /// </summary>
    public string? UuidCode
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    public string? SteamGuardData
    {
        get;
        set => this.RaiseAndSetIfChanged(ref field, value);
    }

    /// <summary>
    /// 保存导入的令牌（由打开本页的令牌主页设置）
    /// </summary>
    public Func<AuthenticatorDTO, Task>? AddAuthenticatorAsync { get; init; }

    public ICommand Import { get; }

    async Task ImportAsync()
    {
        AuthenticatorDTO authenticator;
        try
        {
            authenticator = Create();
        }
        catch (Exception e) when (e is JsonException or FormatException or InvalidOperationException or KeyNotFoundException)
        {
            await AuthenticatorHomePageViewModel.ShowMessageAsync(string.Format(Strings.SteamGuardImport_Invalid, e.Message));
            return;
        }
        // Without a handler the parsed authenticator is dropped silently.
        if (AddAuthenticatorAsync is not null)
            await AddAuthenticatorAsync(authenticator);
    }

    AuthenticatorDTO Create()
    {
        // Parsing the literal null yields null, which is turned into a JsonException so it gets
        // the same invalid-data message.
        var data = JsonNode.Parse(SteamGuardData ?? string.Empty)?.AsObject() ?? throw new JsonException("null");
        var sharedSecret = data["shared_secret"]?.GetValue<string>() ?? throw new KeyNotFoundException("shared_secret");
        var session = data["Session"];
        // Session is removed before the rest is stored as SteamData, so it is kept only in
        // SessionData.
        data.Remove("Session");
        var authenticator = new SteamAuthenticator
        {
            SecretKey = Convert.FromBase64String(sharedSecret),
            Serial = data["serial_number"]?.ToString(),
            DeviceId = UuidCode?.Trim(),
            SteamData = data.ToJsonString(),
            SessionData = session is null ? null : new WinAuth.SteamClient.SteamSession(session.ToJsonString()).ToString(),
        };
        // Uses the trimmed entered name, otherwise account_name from the data, otherwise "Steam".
        var name = string.IsNullOrWhiteSpace(AuthenticatorName) ? data["account_name"]?.ToString() ?? "Steam" : AuthenticatorName.Trim();
        return new() { Name = name, Value = authenticator };
    }
}
