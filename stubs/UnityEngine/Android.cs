// Engine stand-in (stands in for Unity 4's AndroidJavaClass/AndroidJavaObject, that is, the device's Java
// SDK side): every call is logged and answered as a device without that service would answer it; a pay
// request (Pay, SG_BeginPay, sdk_Pay) is answered unpaid through the game's pay result callback.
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
			if (Array.IndexOf(payMethods, methodName) >= 0) AnswerPayUnpaid();
		}

		/// <summary>The SDK's pay requests: the begin of a pay session and the pays of its channels.</summary>
		static readonly string[] payMethods = { "Pay", "SG_BeginPay", "sdk_Pay" };
		/// <summary>The pay result the SDK sends when the pay is not made (not the success code 54486792).</summary>
		const string PayFailed = "80043099";
		static int answeredFrame = -1;

		// The Java side sends a pay's result to the game object "AndroidObject", method ShowMessage1, as a message
		// that arrives on the next frame; the calls of one pay in one frame (begin, then pay) get one answer.
		static void AnswerPayUnpaid()
		{
			if (answeredFrame == Time.frameCount) return;
			answeredFrame = Time.frameCount;
			Action send = null;
			send = () =>
			{
				PlayerLoop.BeforeFrame -= send;
				GameObject target = GameObject.Find("AndroidObject");
				if (target == null)
				{
					Debug.LogWarning("[Android] no object AndroidObject for ShowMessage1(" + PayFailed + ")");
					return;
				}
				Debug.Log("[Android] AndroidObject.ShowMessage1(" + PayFailed + ")");
				target.SendMessage("ShowMessage1", PayFailed);
			};
			PlayerLoop.BeforeFrame += send;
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
