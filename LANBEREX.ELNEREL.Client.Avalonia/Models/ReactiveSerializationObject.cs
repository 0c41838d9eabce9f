namespace LANBEREX.ELNEREL.Models;

/// <summary>
/// 可保存到设置中的响应式对象；ReactiveObject 自身的通知属性不参与序列化
/// </summary>
public abstract class ReactiveSerializationObject : ReactiveObject;
