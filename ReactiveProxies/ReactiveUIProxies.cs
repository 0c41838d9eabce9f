using global::Foundation;

namespace System.Runtime.CompilerServices
{
	/// <summary>
	/// The runtime finds this attribute by its full name, so it must stay in
	/// System.Runtime.CompilerServices under exactly this class name.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
	[global::System.Diagnostics.DebuggerNonUserCode]
	internal sealed class IgnoresAccessChecksToAttribute : global::System.Attribute
	{
		/// <summary>
		/// The argument is not stored, because only the presence of the attribute and its argument
		/// in metadata matter.
		/// </summary>
		public IgnoresAccessChecksToAttribute(string assemblyName)
		{
		}
	}
}

namespace ReactiveUI
{
	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[BlockObserveValueDelegate_Proxy]
	public sealed class BlockObserveValueDelegate_Proxy : NSObjectProxyAttribute
	{
		/// <summary>
		/// A parameterless constructor is required so the attribute can be applied without
		/// arguments, as it is on this same class.
		/// </summary>
		public BlockObserveValueDelegate_Proxy()
		{		
		}

		/// <summary>
		/// This proxy only supplies a class handle. No managed instance is built from the native
		/// pointer here, so the result is always null.
		/// </summary>
		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		/// <summary>
		/// Every proxy follows the same rule: set the flag to true, then return the handle of one
		/// fixed native class name.
		/// </summary>
		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// The string must match the registered native class name exactly. Class.GetHandle
			// returns a zero handle when no class has that name, so a rename on either side
			// quietly breaks the lookup.
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_BlockObserveValueDelegate");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveControl_Proxy]
	public sealed class ReactiveControl_Proxy : NSObjectProxyAttribute
	{
		public ReactiveControl_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveControl");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveControlSecondary_Proxy]
	public sealed class ReactiveControlSecondary_Proxy : NSObjectProxyAttribute
	{
		public ReactiveControlSecondary_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// The "_1" suffix keeps this name apart from "ReactiveUI_ReactiveControl". Two proxies
			// must never resolve to the same native class.
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveControl_1");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveImageView_Proxy]
	public sealed class ReactiveImageView_Proxy : NSObjectProxyAttribute
	{
		public ReactiveImageView_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveImageView");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveImageViewSecondary_Proxy]
	public sealed class ReactiveImageViewSecondary_Proxy : NSObjectProxyAttribute
	{
		public ReactiveImageViewSecondary_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// Uses the "_1" suffix so it stays distinct from "ReactiveUI_ReactiveImageView".
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveImageView_1");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveSplitViewController_Proxy]
	public sealed class ReactiveSplitViewController_Proxy : NSObjectProxyAttribute
	{
		public ReactiveSplitViewController_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveSplitViewController");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveSplitViewControllerSecondary_Proxy]
	public sealed class ReactiveSplitViewControllerSecondary_Proxy : NSObjectProxyAttribute
	{
		public ReactiveSplitViewControllerSecondary_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// Uses the "_1" suffix so it stays distinct from
			// "ReactiveUI_ReactiveSplitViewController".
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveSplitViewController_1");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveView_Proxy]
	public sealed class ReactiveView_Proxy : NSObjectProxyAttribute
	{
		public ReactiveView_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveView");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveViewSecondary_Proxy]
	public sealed class ReactiveViewSecondary_Proxy : NSObjectProxyAttribute
	{
		public ReactiveViewSecondary_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// Uses the "_1" suffix so it stays distinct from "ReactiveUI_ReactiveView".
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveView_1");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveViewController_Proxy]
	public sealed class ReactiveViewController_Proxy : NSObjectProxyAttribute
	{
		public ReactiveViewController_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveViewController");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveViewControllerSecondary_Proxy]
	public sealed class ReactiveViewControllerSecondary_Proxy : NSObjectProxyAttribute
	{
		public ReactiveViewControllerSecondary_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// Uses the "_1" suffix so it stays distinct from "ReactiveUI_ReactiveViewController".
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveViewController_1");
		}
	}

	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ReactiveWindowController_Proxy]
	public sealed class ReactiveWindowController_Proxy : NSObjectProxyAttribute
	{
		public ReactiveWindowController_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ReactiveWindowController");
		}
	}
}

namespace ReactiveUI__TargetActionCommandBinder
{
	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ControlDelegate_Proxy]
	public sealed class ControlDelegate_Proxy : NSObjectProxyAttribute
	{
		public ControlDelegate_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			// The native name joins the outer class and the nested type with underscores. A dotted
			// managed name cannot be used here.
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_TargetActionCommandBinder_ControlDelegate");
		}
	}
}

namespace ReactiveUI
{
	/// <summary>
	/// As the default proxy attribute cannot resolve our specific types with namespaces and parent classes, we create our own proxy attributes to make binding work.
	/// </summary>
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.Diagnostics.DebuggerNonUserCode]
	[ViewModelViewHost_Proxy]
	public sealed class ViewModelViewHost_Proxy : NSObjectProxyAttribute
	{
		public ViewModelViewHost_Proxy()
		{		
		}

		public override NSObject CreateObject(nint handle)
		{
			
			return null;
		}

		public override nint GetClassHandle(ref bool isWrapper)
		{
			isWrapper = true;
			return global::ObjCRuntime.Class.GetHandle(@"ReactiveUI_ViewModelViewHost");
		}
	}
}

// Preserve stops the linker from trimming this type. Any type referenced from its method is
// therefore kept too.
[global::System.Runtime.CompilerServices.CompilerGenerated]
[global::System.Diagnostics.DebuggerNonUserCode]
[global::ObjCRuntime.Preserve]
#pragma warning disable 109
internal static class TypeReferenceKeeper {
	/// <summary>
	/// The body is empty, so at present this keeps no extra types alive. Add a reference here for
	/// any type that must survive trimming.
	/// </summary>
	unsafe private static void KeepTypeReferences () {
	}
}
#pragma warning restore 109
