/*
 * Supplies the JSON settings for reading and writing step lists, with a binder that limits which
 * type names they may carry. It also holds process-wide settings read lazily from the application
 * configuration.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Linq;
using A2.Libs;
using LANBEREX.Common;

namespace LANBEREX.Common
{
	public class Formats
	{
		/// <summary>
		/// Builds a new settings object on each call, all sharing one binder.
		/// TypeNameHandling.Objects writes and reads a type name for each object, and dates use a
		/// fixed day-first format whatever the culture.
		/// </summary>
		public static Newtonsoft.Json.JsonSerializerSettings GetJSONSettings()
		{
			return new Newtonsoft.Json.JsonSerializerSettings()
			{
				Culture = CultureInfo.InvariantCulture,
				DateFormatString = "dd.MM.yyyy HH:mm:ss",
				TypeNameHandling = Newtonsoft.Json.TypeNameHandling.Objects,
				SerializationBinder = KnownTypesBinder.Instance
			};
		}
	}

	// The type names in the JSON may name only this library's classes and the generic collections of them,
	// so the sender can't choose any other type to create.
	public class KnownTypesBinder : Newtonsoft.Json.Serialization.DefaultSerializationBinder
	{
		// One binder for all the settings, so the names it has resolved stay cached.
		public static readonly KnownTypesBinder Instance = new KnownTypesBinder();

		/// <summary>
		/// Resolves the name as usual, then rejects any type IsKnown refuses, so an unlisted type
		/// fails before an instance is created.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			var type = base.BindToType(assemblyName, typeName);
			return IsKnown(type) ? type : throw new Newtonsoft.Json.JsonSerializationException($"Type '{typeName}' is not allowed.");
		}

		/// <summary>
		/// Recursive over type arguments: a List&lt;X&gt; passes only when X itself passes, so a
		/// collection of an outside type is refused.
		/// </summary>
		static bool IsKnown(Type type) => type.Assembly == typeof(Formats).Assembly || type.IsPrimitive || type == typeof(string)
			|| (type.IsGenericType && type.Namespace == "System.Collections.Generic" && type.GetGenericArguments().All(IsKnown));
	}


	public class Settings
	{
		/// <summary>
		/// Starts empty, and nothing in this class assigns it.
		/// </summary>
		public static string ExecPath = "";

		protected static string _connectionString = "";

		public static string ConnectionString
		{
			get
			{
				// A missing or empty setting leaves the cache empty, so the configuration is read
				// again on the next access; each property below works the same way.
				if (String.IsNullOrEmpty(_connectionString))
				{
					_connectionString = ConfigurationManager.AppSettings["connectionString"];
				}
				return _connectionString;
			}
		}
		protected static string _modelsServiceUrl = "";

		public static string ModelsServiceUrl
		{
			get
			{
				if (String.IsNullOrEmpty(_modelsServiceUrl))
				{
					_modelsServiceUrl = ConfigurationManager.AppSettings["modelsServiceUrl"];
				}
				return _modelsServiceUrl;
			}
		}
		protected static string _modelsServiceToken = "";

		public static string ModelsServiceToken
		{
			get
			{
				if (String.IsNullOrEmpty(_modelsServiceToken))
				{
					_modelsServiceToken = ConfigurationManager.AppSettings["modelsServiceToken"];
				}
				return _modelsServiceToken;
			}
		}
		protected static string _bufferFolder = "";

		public static string BufferFolder
		{
			get
			{
				if (String.IsNullOrEmpty(_bufferFolder))
				{
					_bufferFolder = ConfigurationManager.AppSettings["bufferFolder"];
				}
				return _bufferFolder;
			}
		}
		protected static string _imageServiceUrl = "";

		public static string ImageServiceUrl
		{
			get
			{
				if (String.IsNullOrEmpty(_imageServiceUrl))
				{
					_imageServiceUrl = ConfigurationManager.AppSettings["imageServiceUrl"];
				}
				return _imageServiceUrl;
			}
		}
	}
}
