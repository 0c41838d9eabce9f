using MemoryPack;

namespace LANBEREX.ELNEREL;

/// <summary>
/// 程序与加速进程之间以字节传递的数据（MemoryPack）
/// </summary>
public static class Serializable
{
    /// <summary>
    /// 序列化
    /// </summary>
    public static byte[] SMP2<T>(T value) => MemoryPackSerializer.Serialize(value);

    /// <summary>
    /// 反序列化 <see cref="SMP2"/> 的结果
    /// </summary>
    public static T? DMP2<T>(byte[] buffer) => MemoryPackSerializer.Deserialize<T>(buffer);
}
