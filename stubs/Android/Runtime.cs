// Stand-in for Xamarin.Android's Java binding runtime (Android.Runtime, Java.Lang, Java.Math, Java.Util, Java.IO):
// managed objects only, no JVM behind them.
using System;
using System.Collections.Generic;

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

	public static class Extensions
	{
		/// <summary>
		/// A plain C# cast, which throws InvalidCastException when the object does not already
		/// implement TResult; Xamarin.Android's JavaCast checks the Java object's type and can
		/// return a new binding around it.
		/// </summary>
		public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
		{
			return (TResult)instance;
		}
	}

	public static class ResourceIdManager
	{
		public static void UpdateIdValues()
		{
		}
	}

	public class RaiseThrowableEventArgs : EventArgs
	{
		public RaiseThrowableEventArgs(Exception exception)
		{
			Exception = exception;
		}

		public Exception Exception { get; private set; }

		public bool Handled { get; set; }
	}

	/// <summary>
	/// Exceptions that escape work run on the UI thread (Looper.MainLooper) are offered here first, as on a device.
	/// </summary>
	public static class AndroidEnvironment
	{
		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		internal static bool Raise(Exception exception)
		{
			var handler = UnhandledExceptionRaiser;
			if (handler == null)
				return false;
			var args = new RaiseThrowableEventArgs(exception);
			handler(null, args);
			return args.Handled;
		}
	}
}

namespace Java.Lang
{
	public class Object : global::Android.Runtime.IJavaObject
	{
		private readonly object _value;

		public Object()
		{
		}

		private Object(object value)
		{
			_value = value;
		}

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

		public override string ToString()
		{
			return _value != null ? Convert.ToString(_value, System.Globalization.CultureInfo.InvariantCulture) : base.ToString();
		}

		public static implicit operator Object(string value)
		{
			return value == null ? null : new Object(value);
		}

		public static implicit operator Object(int value)
		{
			return new Object(value);
		}

		public static implicit operator Object(double value)
		{
			return new Object(value);
		}
	}

	public class Throwable : System.Exception
	{
		public Throwable()
		{
		}

		public Throwable(string message) : base(message)
		{
		}
	}

	public class Exception : Throwable
	{
		public Exception()
		{
		}

		public Exception(string message) : base(message)
		{
		}
	}

	public class RuntimeException : Exception
	{
		public RuntimeException()
		{
		}

		public RuntimeException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// java.lang.System: the VM's system properties start empty (no proxy set on this device).
	/// </summary>
	public static class JavaSystem
	{
		private static readonly Dictionary<string, string> Properties = new Dictionary<string, string>();

		public static string GetProperty(string name)
		{
			lock (Properties)
			{
				string value;
				return Properties.TryGetValue(name, out value) ? value : null;
			}
		}

		public static string SetProperty(string name, string value)
		{
			lock (Properties)
			{
				var old = GetProperty(name);
				Properties[name] = value;
				return old;
			}
		}

		public static long CurrentTimeMillis()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}
	}
}

namespace Java.Math
{
	public class BigDecimal : Java.Lang.Object
	{
		private readonly decimal _value;

		private BigDecimal(decimal value)
		{
			_value = value;
		}

		/// <summary>
		/// Goes through C#'s decimal, so ValueOf(1.0) prints "1" here and "1.0" in Java, and a NaN,
		/// an infinity or a value beyond decimal's range throws OverflowException, where Java
		/// throws NumberFormatException only for NaN and infinities.
		/// </summary>
		public static BigDecimal ValueOf(double value)
		{
			return new BigDecimal((decimal)value);
		}

		public override string ToString()
		{
			return _value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}

namespace Java.Util
{
	public class Currency : Java.Lang.Object
	{
		private Currency(string currencyCode)
		{
			CurrencyCode = currencyCode;
		}

		public string CurrencyCode { get; private set; }

		public static Currency GetInstance(string currencyCode)
		{
			return new Currency(currencyCode);
		}
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		public File(string path)
		{
			AbsolutePath = System.IO.Path.GetFullPath(path);
		}

		public string AbsolutePath { get; private set; }

		public string Path
		{
			get { return AbsolutePath; }
		}
	}
}
