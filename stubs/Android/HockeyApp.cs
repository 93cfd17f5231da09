// Stand-in for the HockeyApp crash reporting SDK: Register, Initialize and WriteTrace do nothing; it keeps, writes and
// sends nothing.
using System;
using System.Collections.Generic;
using Android.Content;

namespace HockeyApp
{
	public abstract class CrashManagerListener : Java.Lang.Object
	{
		public virtual string Contact
		{
			get { return null; }
		}

		public virtual string Description
		{
			get { return null; }
		}

		public virtual string UserID
		{
			get { return null; }
		}

		public virtual bool IgnoreDefaultHandler()
		{
			return false;
		}

		public virtual bool ShouldAutoUploadCrashes()
		{
			return false;
		}
	}

	public static class CrashManager
	{
		public static void Register(Context context, string appIdentifier, CrashManagerListener listener)
		{
		}
	}

	public static class TraceWriter
	{
		public static void Initialize(CrashManagerListener listener)
		{
		}

		public static void WriteTrace(object exception, bool rethrow)
		{
		}
	}
}
