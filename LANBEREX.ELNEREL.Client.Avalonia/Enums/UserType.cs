namespace LANBEREX.ELNEREL.Enums;

/// <summary>
/// 用户类型
/// </summary>
public enum UserType
{
    Normal,
    Sponsor,
}
