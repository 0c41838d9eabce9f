// Stand-in for the iOS/macOS (Apple) runtime bindings, which cannot run here: the native class
// table behind ObjCRuntime.Class, plus the ObjCRuntime.PreserveAttribute, Foundation.NSObject and
// Foundation.NSObjectProxyAttribute types that ReactiveUI's proxy attributes build on.

namespace ObjCRuntime
{
	/// <summary>The native class table: a class gets a handle when registered under its name.</summary>
	public static class Class
	{
		static readonly Dictionary<string, nint> classes = new();

		/// <summary>Registers a native class under <paramref name="name"/> (once) and returns its handle.</summary>
		public static nint Register(string name)
		{
			lock (classes)
			{
				if (!classes.TryGetValue(name, out var handle))
					classes[name] = handle = classes.Count + 1;
				return handle;
			}
		}

		/// <summary>The handle of the class registered under <paramref name="name"/>, or zero for an unknown name.</summary>
		public static nint GetHandle(string name)
		{
			lock (classes)
				return classes.TryGetValue(name, out var handle) ? handle : 0;
		}
	}

	/// <summary>Tells the linker to keep the marked type.</summary>
	public sealed class PreserveAttribute : Attribute
	{
	}
}

namespace Foundation
{
	/// <summary>A managed object that wraps a native one.</summary>
	public class NSObject
	{
	}

	/// <summary>Tells the runtime which native class a managed type stands for and how to wrap its instances.</summary>
	public abstract class NSObjectProxyAttribute : Attribute
	{
		public abstract NSObject? CreateObject(nint handle);

		public abstract nint GetClassHandle(ref bool isWrapper);
	}
}
