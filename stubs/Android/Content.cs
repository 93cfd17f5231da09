// Stand-in for Android.Content and Android.Content.PM: contexts, intents, shared preferences (kept in memory for the
// process), broadcast receivers, the package manager. Services the app starts run in-process; activities it starts
// are handed to the host (Application.ActivityStarted) and start nothing by themselves.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	public enum FileCreationMode
	{
		Private = 0
	}

	[Flags]
	public enum ActivityFlags
	{
		NoHistory = 0x40000000,
		MultipleTask = 0x08000000,
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		NewDocument = 0x00080000
	}

	public class Context : Java.Lang.Object
	{
		public const string AlarmService = "alarm";
		public const string ConnectivityService = "connectivity";
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		public const string SensorService = "sensor";
		public const string TelephonyService = "phone";
		public const string VibratorService = "vibrator";

		private static readonly Dictionary<string, Java.Lang.Object> SystemServices = new Dictionary<string, Java.Lang.Object>();
		private static readonly Dictionary<string, SharedPreferences> Preferences = new Dictionary<string, SharedPreferences>();

		public virtual Context BaseContext
		{
			get { return global::Android.App.Application.Context; }
		}

		public virtual Context ApplicationContext
		{
			get { return global::Android.App.Application.Context; }
		}

		public virtual string PackageName
		{
			get { return global::Android.App.Application.Package; }
		}

		public virtual PM.PackageManager PackageManager
		{
			get { return PM.PackageManager.Instance; }
		}

		public virtual Java.IO.File FilesDir
		{
			get { return new Java.IO.File(System.IO.Path.Combine(global::Android.App.Application.DataDir, "files")); }
		}

		public virtual Java.Lang.Object GetSystemService(string name)
		{
			lock (SystemServices)
			{
				Java.Lang.Object service;
				if (!SystemServices.TryGetValue(name, out service))
				{
					service = CreateSystemService(name);
					SystemServices[name] = service;
				}
				return service;
			}
		}

		private static Java.Lang.Object CreateSystemService(string name)
		{
			switch (name)
			{
				case AlarmService: return new global::Android.App.AlarmManager();
				case ConnectivityService: return new global::Android.Net.ConnectivityManager();
				case InputMethodService: return new global::Android.Views.InputMethods.InputMethodManager();
				case SensorService: return new global::Android.Hardware.SensorManager();
				case VibratorService: return new global::Android.OS.Vibrator();
				case NotificationService: return new global::Android.App.NotificationManager();
				case TelephonyService: return new global::Android.Telephony.TelephonyManager();
				default: return null;
			}
		}

		public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
		{
			lock (Preferences)
			{
				SharedPreferences preferences;
				if (!Preferences.TryGetValue(name, out preferences))
					Preferences[name] = preferences = new SharedPreferences();
				return preferences;
			}
		}

		public virtual void StartActivity(Intent intent)
		{
			global::Android.App.Application.OnActivityStarted(intent);
		}

		/// <summary>
		/// Creates the service the intent names and hands it the intent, as the system does.
		/// </summary>
		public virtual void StartService(Intent service)
		{
			// Builds a new service object on every call and runs its OnCreate on the calling
			// thread, unlike Android, which keeps one running instance, calls onCreate once and
			// runs service callbacks on the main thread.
			var instance = (global::Android.App.Service)Activator.CreateInstance(service.ComponentType, true);
			instance.PerformStart(service);
		}
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";

		private Bundle _extras;

		public Intent()
		{
		}

		public Intent(string action)
		{
			Action = action;
		}

		public Intent(string action, global::Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public Intent(Context packageContext, Type type)
		{
			ComponentType = type;
		}

		public string Action { get; set; }

		public global::Android.Net.Uri Data { get; set; }

		public string DataString
		{
			get { return Data == null ? null : Data.ToString(); }
		}

		public ActivityFlags Flags { get; set; }

		/// <summary>
		/// The class the intent names (its component), or null.
		/// </summary>
		public Type ComponentType { get; private set; }

		public Bundle Extras
		{
			get { return _extras == null ? null : new Bundle(_extras); }
		}

		public Intent AddFlags(ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetFlags(ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent PutExtra(string name, string value)
		{
			(_extras = _extras ?? new Bundle()).PutString(name, value);
			return this;
		}

		public Intent PutExtras(Intent src)
		{
			if (src._extras != null)
				foreach (var pair in src._extras.Values)
					(_extras = _extras ?? new Bundle()).Values[pair.Key] = pair.Value;
			return this;
		}

		public string GetStringExtra(string name)
		{
			return _extras == null ? null : _extras.GetString(name);
		}

		internal bool FilterEquals(Intent other)
		{
			// Categories, MIME type and package are not compared here, as Android's filterEquals
			// compares them, because this Intent holds none of them.
			return other != null && Action == other.Action && ComponentType == other.ComponentType && DataString == other.DataString;
		}
	}

	public interface ISharedPreferences : IDisposable
	{
		bool GetBoolean(string key, bool defValue);
		int GetInt(string key, int defValue);
		long GetLong(string key, long defValue);
		ISharedPreferencesEditor Edit();
	}

	public interface ISharedPreferencesEditor : IDisposable
	{
		ISharedPreferencesEditor PutBoolean(string key, bool value);
		ISharedPreferencesEditor PutInt(string key, int value);
		ISharedPreferencesEditor PutLong(string key, long value);
		void Apply();
		bool Commit();
	}

	internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

		private T Get<T>(string key, T defValue)
		{
			lock (_values)
			{
				object value;
				return _values.TryGetValue(key, out value) ? (T)value : defValue;
			}
		}

		public bool GetBoolean(string key, bool defValue)
		{
			return Get(key, defValue);
		}

		public int GetInt(string key, int defValue)
		{
			return Get(key, defValue);
		}

		public long GetLong(string key, long defValue)
		{
			return Get(key, defValue);
		}

		public ISharedPreferencesEditor Edit()
		{
			return new Editor(this);
		}

		private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			private readonly SharedPreferences _owner;
			private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

			public Editor(SharedPreferences owner)
			{
				_owner = owner;
			}

			public ISharedPreferencesEditor PutBoolean(string key, bool value)
			{
				_changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutInt(string key, int value)
			{
				_changes[key] = value;
				return this;
			}

			public ISharedPreferencesEditor PutLong(string key, long value)
			{
				_changes[key] = value;
				return this;
			}

			public void Apply()
			{
				Commit();
			}

			public bool Commit()
			{
				lock (_owner._values)
					foreach (var pair in _changes)
						_owner._values[pair.Key] = pair.Value;
				// Always true, since nothing is written to disk; Android returns false when the
				// write fails.
				return true;
			}
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive(Context context, Intent intent);
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
	}

	public class DialogClickEventArgs : EventArgs
	{
		public DialogClickEventArgs(int which)
		{
			Which = which;
		}

		public int Which { get; private set; }
	}

	public interface IDialogInterfaceOnClickListener : global::Android.Runtime.IJavaObject
	{
		void OnClick(IDialogInterface dialog, int which);
	}

	public interface IDialogInterface : global::Android.Runtime.IJavaObject
	{
	}
}

namespace Android.Content.PM
{
	public class PackageManager : Java.Lang.Object
	{
		internal static readonly PackageManager Instance = new PackageManager();

		public Intent GetLaunchIntentForPackage(string packageName)
		{
			// The package name is ignored: the result is a bare MAIN intent with no component or
			// category, unlike Android, which targets the package's launcher activity and returns
			// null when there is none.
			return new Intent(Intent.ActionMain);
		}

		public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
		{
			// Name and flags are ignored, so any package gets this app's info, unlike Android,
			// which throws NameNotFoundException for a package that is not installed.
			return new PackageInfo { ApplicationInfo = new ApplicationInfo { SourceDir = global::Android.App.Application.SourceDir } };
		}
	}

	[Flags]
	public enum PackageInfoFlags
	{
		Configurations = 0x4000
	}

	public class PackageInfo : Java.Lang.Object
	{
		public ApplicationInfo ApplicationInfo { get; set; }
	}

	public class ApplicationInfo : Java.Lang.Object
	{
		/// <summary>
		/// The app's package file (a zip holding its assets/ folder).
		/// </summary>
		public string SourceDir { get; set; }
	}

	public enum ScreenOrientation
	{
		SensorLandscape = 6
	}

	public enum LaunchMode
	{
		SingleTask = 2
	}

	[Flags]
	public enum ConfigChanges
	{
		Orientation = 0x80,
		ScreenSize = 0x400
	}
}
