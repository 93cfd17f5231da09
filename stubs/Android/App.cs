// Stand-in for Android.App: the application, activities and services, pending intents, alarms and notifications.
// The host drives an activity through its public Perform* entry points and runs Looper.MainLooper for the UI thread.
// An activity started for a result gets none by itself: no other app is there, so it comes back cancelled.
// Host settings: ANDROID_PACKAGE_NAME (package name), ANDROID_DATA_DIR (the app's data folder), ANDROID_APK (the app's
// package file, a zip with its assets/ folder).
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public enum Result
	{
		Canceled = 0,
		FirstUser = 1,
		Ok = -1
	}

	public class Application : Context
	{
		private static readonly Application Instance = new Application();

		internal static readonly string Package = System.Environment.GetEnvironmentVariable("ANDROID_PACKAGE_NAME") ?? "com.velvadex.android";

		internal static readonly string DataDir = System.Environment.GetEnvironmentVariable("ANDROID_DATA_DIR")
			?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-data", Package);

		internal static readonly string SourceDir = System.Environment.GetEnvironmentVariable("ANDROID_APK")
			?? System.IO.Path.Combine(DataDir, "base.apk");

		public static Context Context
		{
			get { return Instance; }
		}

		/// <summary>
		/// Host side: each activity the app asks to start (a URL to view, the app itself again, ...).
		/// </summary>
		public static event Action<Intent> ActivityStarted;

		internal static void OnActivityStarted(Intent intent)
		{
			var handler = ActivityStarted;
			if (handler != null)
				handler(intent);
		}
	}

	public class Activity : Context
	{
		public Intent Intent { get; set; }

		public bool IsFinishing { get; private set; }

		public Application Application
		{
			get { return (Application)global::Android.App.Application.Context; }
		}

		/// <summary>
		/// The view the activity shows (host side: the view tree to look at).
		/// </summary>
		public global::Android.Views.View ContentView { get; private set; }

		public void SetContentView(global::Android.Views.View view)
		{
			// As on Android, the view goes into the window's content frame.
			new global::Android.Views.ViewGroup(this).AddView(view);
			ContentView = view;
		}

		public virtual void Finish()
		{
			// Only sets IsFinishing, unlike Android, where finishing leads on to pause, stop and
			// destroy; here nothing follows unless the host calls those Perform steps.
			IsFinishing = true;
		}

		public void RunOnUiThread(Action action)
		{
			if (Looper.MainLooper.IsCurrentThread)
				action();
			else
				Looper.MainLooper.Post(action);
		}

		public virtual void StartActivityForResult(Intent intent, int requestCode)
		{
			Looper.MainLooper.Post(() => OnActivityResult(requestCode, Result.Canceled, null));
		}

		protected virtual void OnCreate(Bundle savedInstanceState)
		{
		}

		protected virtual void OnStart()
		{
		}

		protected virtual void OnResume()
		{
		}

		protected virtual void OnPause()
		{
		}

		protected virtual void OnStop()
		{
		}

		protected virtual void OnDestroy()
		{
		}

		protected virtual void OnNewIntent(Intent intent)
		{
		}

		protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
		}

		public virtual void OnBackPressed()
		{
			Finish();
		}

		// Host entry points, one a lifecycle step.
		public void PerformCreate(Bundle savedInstanceState)
		{
			OnCreate(savedInstanceState);
		}

		public void PerformStart()
		{
			OnStart();
		}

		public void PerformResume()
		{
			OnResume();
		}

		public void PerformPause()
		{
			OnPause();
		}

		public void PerformStop()
		{
			OnStop();
		}

		public void PerformDestroy()
		{
			OnDestroy();
		}

		public void PerformNewIntent(Intent intent)
		{
			OnNewIntent(intent);
		}

		public void PerformActivityResult(int requestCode, Result resultCode, Intent data)
		{
			OnActivityResult(requestCode, resultCode, data);
		}
	}

	/// <summary>
	/// A dialog shows nothing; the host may look at it and press its buttons.
	/// </summary>
	public class AlertDialog : Java.Lang.Object
	{
		private EventHandler<DialogClickEventArgs> _positive;

		public bool IsShowing { get; private set; }

		public void Show()
		{
			IsShowing = true;
		}

		public void PerformPositiveClick()
		{
			IsShowing = false;
			if (_positive != null)
				_positive(this, new DialogClickEventArgs(-1));
		}

		public class Builder : Java.Lang.Object
		{
			private readonly AlertDialog _dialog = new AlertDialog();

			public Builder(Context context)
			{
			}

			public Builder SetTitle(string title)
			{
				return this;
			}

			public Builder SetMessage(string message)
			{
				return this;
			}

			public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
			{
				_dialog._positive = handler;
				return this;
			}

			/// <summary>
			/// The text and listener are dropped, so this dialog has no negative button to press,
			/// unlike Android, which shows the button and calls the listener when it is tapped.
			/// </summary>
			public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener)
			{
				return this;
			}

			public Builder SetCancelable(bool cancelable)
			{
				return this;
			}

			public AlertDialog Create()
			{
				return _dialog;
			}
		}
	}

	public enum StartCommandResult
	{
		Sticky = 1,
		NotSticky = 2,
		RedeliverIntent = 3
	}

	[Flags]
	public enum StartCommandFlags
	{
		Redelivery = 1,
		Retry = 2
	}

	public abstract class Service : Context
	{
		public virtual void OnCreate()
		{
		}

		public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			return StartCommandResult.Sticky;
		}

		internal void PerformStart(Intent intent)
		{
			OnCreate();
			// OnStartCommand always gets flags 0 and startId 1, and its returned mode is not read,
			// unlike Android, which counts start ids up for each start.
			OnStartCommand(intent, 0, 1);
		}
	}

	/// <summary>
	/// Handles each intent on a worker thread, one at a time.
	/// </summary>
	public abstract class IntentService : Service
	{
		private readonly object _worker = new object();

		protected IntentService(string name)
		{
		}

		public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
		{
			Task.Run(() =>
			{
				lock (_worker)
					OnHandleIntent(intent);
			});
			return StartCommandResult.NotSticky;
		}

		protected abstract void OnHandleIntent(Intent intent);
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Theme { get; set; }
		public global::Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public global::Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public global::Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute
	{
		public bool Exported { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public string Permission { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute(string[] actions)
		{
			Actions = actions;
		}

		public string[] Actions { get; private set; }
		public string[] Categories { get; set; }
		public string DataHost { get; set; }
		public string DataScheme { get; set; }
	}

	[Flags]
	public enum PendingIntentFlags
	{
		OneShot = 1 << 30,
		NoCreate = 1 << 29,
		CancelCurrent = 1 << 28,
		UpdateCurrent = 1 << 27
	}

	/// <summary>
	/// Pending intents live for the process; one is found again by its kind, request code and intent (extras aside).
	/// </summary>
	public sealed class PendingIntent : Java.Lang.Object
	{
		private static readonly List<PendingIntent> Active = new List<PendingIntent>();

		private readonly bool _broadcast;
		private readonly int _requestCode;
		private readonly PendingIntentFlags _flags;
		private Intent _intent;

		private PendingIntent(bool broadcast, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			_broadcast = broadcast;
			_requestCode = requestCode;
			_intent = intent;
			_flags = flags;
		}

		public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(false, requestCode, intent, flags);
		}

		public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			return Get(true, requestCode, intent, flags);
		}

		private static PendingIntent Get(bool broadcast, int requestCode, Intent intent, PendingIntentFlags flags)
		{
			lock (Active)
			{
				var existing = Active.Find(p => p._broadcast == broadcast && p._requestCode == requestCode && p._intent.FilterEquals(intent));
				if (existing != null && (flags & PendingIntentFlags.CancelCurrent) != 0)
				{
					Active.Remove(existing);
					existing = null;
				}
				if ((flags & PendingIntentFlags.NoCreate) != 0)
					return existing;
				if (existing == null)
				{
					existing = new PendingIntent(broadcast, requestCode, intent, flags);
					Active.Add(existing);
				}
				else if ((flags & PendingIntentFlags.UpdateCurrent) != 0)
				{
					existing._intent = intent;
				}
				return existing;
			}
		}

		public void Cancel()
		{
			lock (Active)
				Active.Remove(this);
		}

		/// <summary>
		/// Delivers the intent: a broadcast to a new instance of the receiver it names, an activity to the host.
		/// </summary>
		public void Send()
		{
			if ((_flags & PendingIntentFlags.OneShot) != 0)
				Cancel();
			if (_broadcast)
			{
				// A broadcast reaches only the receiver class its intent names; with no component
				// type, CreateInstance throws ArgumentNullException, where Android would deliver
				// the broadcast to each receiver whose filter matches.
				var receiver = (BroadcastReceiver)Activator.CreateInstance(_intent.ComponentType, true);
				receiver.OnReceive(global::Android.App.Application.Context, _intent);
			}
			else
			{
				global::Android.App.Application.Context.StartActivity(_intent);
			}
		}
	}

	public enum AlarmType
	{
		RtcWakeup = 0
	}

	/// <summary>
	/// Alarms fire in this process at their time (milliseconds since 1970, UTC).
	/// </summary>
	public class AlarmManager : Java.Lang.Object
	{
		private readonly Dictionary<PendingIntent, Timer> _alarms = new Dictionary<PendingIntent, Timer>();

		public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			lock (_alarms)
			{
				Cancel(operation);
				var delay = Math.Max(0, triggerAtMillis - Java.Lang.JavaSystem.CurrentTimeMillis());
				_alarms[operation] = new Timer(_ =>
				{
					lock (_alarms)
						_alarms.Remove(operation);
					operation.Send();
				}, null, delay, Timeout.Infinite);
			}
		}

		public void Cancel(PendingIntent operation)
		{
			lock (_alarms)
			{
				Timer timer;
				if (_alarms.TryGetValue(operation, out timer))
				{
					timer.Dispose();
					_alarms.Remove(operation);
				}
			}
		}
	}

	[Flags]
	public enum NotificationDefaults
	{
		Sound = 1,
		Vibrate = 2
	}

	public class Notification : Java.Lang.Object
	{
		public const string ExtraText = "android.text";
		public const string ExtraTitle = "android.title";

		public Bundle Extras { get; } = new Bundle();

		public class Builder : Java.Lang.Object
		{
			private readonly Notification _notification = new Notification();

			public Builder(Context context)
			{
			}

			public Builder SetSmallIcon(int icon)
			{
				return this;
			}

			public Builder SetContentTitle(string title)
			{
				_notification.Extras.PutString(ExtraTitle, title);
				return this;
			}

			public Builder SetContentText(string text)
			{
				_notification.Extras.PutString(ExtraText, text);
				return this;
			}

			public Builder SetTicker(string tickerText)
			{
				return this;
			}

			public Builder SetAutoCancel(bool autoCancel)
			{
				return this;
			}

			public Builder SetContentIntent(PendingIntent intent)
			{
				return this;
			}

			public Builder SetSound(global::Android.Net.Uri sound)
			{
				return this;
			}

			public Builder SetDefaults(NotificationDefaults defaults)
			{
				return this;
			}

			public Notification Build()
			{
				return _notification;
			}
		}
	}

	/// <summary>
	/// The status bar: notifications shown by id, nothing drawn.
	/// </summary>
	public class NotificationManager : Java.Lang.Object
	{
		private readonly Dictionary<int, Notification> _shown = new Dictionary<int, Notification>();

		public void Notify(int id, Notification notification)
		{
			lock (_shown)
				_shown[id] = notification;
		}

		public global::Android.Service.Notification.StatusBarNotification[] GetActiveNotifications()
		{
			lock (_shown)
			{
				var result = new List<global::Android.Service.Notification.StatusBarNotification>();
				foreach (var pair in _shown)
					result.Add(new global::Android.Service.Notification.StatusBarNotification(pair.Key, pair.Value));
				return result.ToArray();
			}
		}
	}
}

namespace Android.Service.Notification
{
	public class StatusBarNotification : Java.Lang.Object
	{
		internal StatusBarNotification(int id, global::Android.App.Notification notification)
		{
			Id = id;
			Notification = notification;
		}

		public int Id { get; private set; }

		public global::Android.App.Notification Notification { get; private set; }
	}
}
