using MemoryPack;

namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 加速开始以来经过代理端口的流量
/// </summary>
/// <param name="BytesRead">从客户端收到的字节数</param>
/// <param name="BytesWritten">发给客户端的字节数</param>
[MemoryPackable]
public sealed partial record FlowStatistics(long BytesRead, long BytesWritten);
