/*
 * Registers two native class names in the stub table, which gives them handles 1 and 2. It then
 * prints each proxy attribute's class handle, wrapper flag and created object.
 */
#:project ../ReactiveProxies/ReactiveProxies.csproj
using Foundation;
using ObjCRuntime;
using ReactiveUI;

Class.Register("ReactiveUI_ReactiveView");
Class.Register("ReactiveUI_ViewModelViewHost");

NSObjectProxyAttribute[] proxies = [new ReactiveView_Proxy(), new ViewModelViewHost_Proxy(), new ReactiveViewSecondary_Proxy()];
foreach (var proxy in proxies)
{
	var isWrapper = false;
	var handle = proxy.GetClassHandle(ref isWrapper);
	Console.WriteLine($"{proxy.GetType().Name}: handle {handle}, wrapper {isWrapper}, object {proxy.CreateObject(handle)?.ToString() ?? "null"}");
}
