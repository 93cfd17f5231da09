// Stand-in for Xamarin.Android's Java binding runtime (Android.Runtime, Java.Lang.Object): managed objects only, no JVM behind them.
using System;

namespace Android.Runtime
{
	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute(string name)
		{
		}

		public RegisterAttribute(string name, string signature, string connector)
		{
		}
	}
}

namespace Java.Lang
{
	public class Object : global::Android.Runtime.IJavaObject
	{
		public IntPtr Handle
		{
			get { return IntPtr.Zero; }
		}

		public void Dispose()
		{
			Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
		}
	}
}
