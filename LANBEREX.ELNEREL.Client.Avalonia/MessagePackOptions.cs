using MessagePack;
using MessagePack.Resolvers;

namespace LANBEREX.ELNEREL;

/// <summary>
/// MessagePack 序列化选项：先用已生成的解析器，其余类型用标准解析器
/// </summary>
public static class MessagePackOptions
{
    public static MessagePackSerializerOptions Default { get; } = MessagePackSerializerOptions.Standard
        .WithResolver(CompositeResolver.Create(GeneratedMessagePackResolver.Instance, StandardResolver.Instance));
}
