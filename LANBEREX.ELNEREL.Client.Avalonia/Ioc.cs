using System.Collections.Concurrent;

namespace LANBEREX.ELNEREL;

/// <summary>
/// 程序创建的服务，按类型取得
/// </summary>
public static class Ioc
{
    static readonly ConcurrentDictionary<Type, object> services = new();

    public static void Register<TService>(TService service) where TService : class => services[typeof(TService)] = service;

    public static TService Get<TService>() where TService : class => (TService)services[typeof(TService)];
}
