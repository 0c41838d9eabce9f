namespace LANBEREX.SteamClient.Enums;

/// <summary>
/// Steam 好友状态（数值与 Steam 的 EPersonaState 相同）
/// </summary>
public enum PersonaState
{
    Offline = 0,
    Online = 1,
    Busy = 2,
    Away = 3,
    Snooze = 4,
    LookingToTrade = 5,
    LookingToPlay = 6,
    Invisible = 7,
}
