// Engine stand-in (stands in for Unity 4's AndroidJavaClass/AndroidJavaObject, that is, the device's Java
// SDK side): every call is logged and answered as a device without that service would answer it.
using System;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject(string className, params object[] args)
		{
			this.className = className;
			Debug.Log("[Android] new " + className + "(" + Describe(args) + ")");
		}

		internal static string Describe(object[] args)
		{
			return args == null ? "" : string.Join(", ", args.Select(a => a == null ? "null" : a.ToString()));
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("[Android] " + className + "." + methodName + "(" + Describe(args) + ")");
		}

		public T Call<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return default(T);
		}

		public void CallStatic(string methodName, params object[] args)
		{
			Debug.Log("[Android] " + className + "::" + methodName + "(" + Describe(args) + ")");
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			CallStatic(methodName, args);
			return default(T);
		}

		public T Get<T>(string fieldName) { return default(T); }

		/// <summary>Static fields: an object field (such as the current activity) is an object of this stand-in.</summary>
		public T GetStatic<T>(string fieldName)
		{
			Debug.Log("[Android] " + className + "::" + fieldName);
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(className + "." + fieldName);
			return default(T);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
