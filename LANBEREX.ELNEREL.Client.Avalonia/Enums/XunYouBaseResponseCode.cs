namespace LANBEREX.ELNEREL.Enums;

/// <summary>
/// 合作方接口响应码（取值为接口中的编号）
/// </summary>
public enum XunYouBaseResponseCode
{
}
