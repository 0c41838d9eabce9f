namespace Mobius.Enums;

/// <summary>
/// 加速器状态
/// </summary>
public enum XunYouState
{
    /// <summary>
    /// 加速中
    /// </summary>
    Accelerating = 1,

    /// <summary>
    /// 加速已完成
    /// </summary>
    Accelerated = 2,

    /// <summary>
    /// 加速失败
    /// </summary>
    AccelerateFailed = 3,
}

/// <summary>
/// 加速的具体状态
/// </summary>
public enum XunYouAccelStateEx
{
    /// <summary>
    /// 正在连接区服
    /// </summary>
    Connecting = 1,

    /// <summary>
    /// 已连接区服
    /// </summary>
    Connected = 2,

    /// <summary>
    /// 游戏、大区或区服不存在
    /// </summary>
    NotFound = 3,
}

/// <summary>
/// 测速的状态变化
/// </summary>
public enum XunYouSpeedNotifyState
{
    /// <summary>
    /// 测速完成
    /// </summary>
    Finished = 1,
}

/// <summary>
/// 测速结果码
/// </summary>
public enum XunYouTestSpeedCode
{
    Success = 0,
}

/// <summary>
/// 游戏运营商（取值为合作方接口中的编号）
/// </summary>
public enum XunYouGameOperatorId
{
}
