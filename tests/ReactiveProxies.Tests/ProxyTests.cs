/*
 * Checks that three proxy attributes report Objective-C class handles that match the names
 * registered here, and that none of them creates an object.
 */
using Foundation;
using ObjCRuntime;
using ReactiveUI;
using ReactiveUI__TargetActionCommandBinder;

public class ProxyTests
{
	[Fact]
	public void ProxiesAnswerTheHandleOfTheirRegisteredClassName()
	{
		var view = Class.Register("ReactiveUI_ReactiveView");
		var binder = Class.Register("ReactiveUI_TargetActionCommandBinder_ControlDelegate");
		NSObjectProxyAttribute[] proxies = [new ReactiveView_Proxy(), new ControlDelegate_Proxy(), new ReactiveViewSecondary_Proxy()];

		// Each call must set the flag, and the third proxy's handle is expected to be zero.
		var handles = proxies.Select(p => { var flag = false; var h = p.GetClassHandle(ref flag); Assert.True(flag); return h; });

		Assert.Equal([view, binder, 0], handles);
		Assert.NotEqual(view, binder);
		Assert.All(proxies, p => Assert.Null(p.CreateObject(view)));
	}
}
