// Stands in for the Android OS's part in running the app, and no more: it finds the activity marked MainLauncher
// (ActivityAttribute MainLauncher = true) in the loaded assemblies, creates it with a launcher intent, and drives it
// as Android does: OnCreate with no saved state, OnStart, OnResume; then it runs the UI thread's queue
// (Looper.MainLooper, where RunOnUiThread posts) and the game view's frames, feeds the touches and back keys it is
// told, and after the given seconds ends with OnPause, OnStop, OnDestroy. It prints what the app logs.
//
// Start: AndroidHost [seconds] [touch:X,Y@SECOND ...] [back@SECOND ...]   (seconds also from VELVADEX_HOST_SECONDS; default 10)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.OS;
using Android.Views;
using OpenTK.Platform.Android;

namespace AndroidHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string secondsText = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("VELVADEX_HOST_SECONDS") ?? "10";
			int code = new Host().Run(double.Parse(secondsText, CultureInfo.InvariantCulture), args.Skip(1));
			// As Android ends the app's process, whatever threads the app left running.
			Environment.Exit(code);
			return code;
		}
	}

	public class Host
	{
		private const double FrameSeconds = 1.0 / 60;

		private Activity _activity;
		private bool _logsShown;

		// Returns 0 when the app ran its time, 1 when no launcher activity was found or the app crashed.
		public int Run(double seconds, IEnumerable<string> inputs)
		{
			System.Type launcher = FindLauncherActivity();
			if (launcher == null)
			{
				Console.WriteLine("AndroidHost: no launcher activity (ActivityAttribute MainLauncher = true) found");
				return 1;
			}
			Console.WriteLine("AndroidHost: starting " + launcher.FullName);
			List<Input> pending = inputs.Select(Input.Parse).OrderBy(i => i.At).ToList();
			Looper.PrepareMainLooper();
			UiThreadContext uiContext = new UiThreadContext();
			SynchronizationContext.SetSynchronizationContext(uiContext);
			try
			{
				_activity = (Activity)Activator.CreateInstance(launcher);
				_activity.Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain);
				Step("OnCreate", () => _activity.PerformCreate(null), uiContext);
				Step("OnStart", _activity.PerformStart, uiContext);
				Step("OnResume", _activity.PerformResume, uiContext);
				System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
				double last = 0;
				while (clock.Elapsed.TotalSeconds < seconds && !_activity.IsFinishing)
				{
					double now = clock.Elapsed.TotalSeconds;
					while (pending.Count > 0 && pending[0].At <= now)
					{
						Feed(pending[0]);
						pending.RemoveAt(0);
					}
					RunUiQueue(uiContext);
					AndroidGameView view = FindGameView(_activity.ContentView);
					if (view != null)
						view.RunFrame(now - last);
					last = now;
					ShowLogs();
					Thread.Sleep(TimeSpan.FromSeconds(FrameSeconds));
				}
				Step("OnPause", _activity.PerformPause, uiContext);
				Step("OnStop", _activity.PerformStop, uiContext);
				Step("OnDestroy", _activity.PerformDestroy, uiContext);
				return 0;
			}
			catch (Exception e)
			{
				// As on a device, an exception nobody handles ends the app.
				Console.WriteLine("AndroidHost: FATAL EXCEPTION: " + (e is TargetInvocationException && e.InnerException != null ? e.InnerException : e));
				return 1;
			}
			finally
			{
				XLog.LogManager.Default?.Flush();
				SynchronizationContext.SetSynchronizationContext(null);
			}
		}

		private static System.Type FindLauncherActivity()
		{
			foreach (Assembly assembly in LoadedAssemblies())
			{
				System.Type[] types;
				try { types = assembly.GetTypes(); }
				catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
				foreach (System.Type type in types)
				{
					ActivityAttribute attribute = type.GetCustomAttribute<ActivityAttribute>(false);
					if (attribute != null && attribute.MainLauncher && typeof(Activity).IsAssignableFrom(type))
						return type;
				}
			}
			return null;
		}

		// The app's assemblies: the ones this host references and those beside it.
		private static IEnumerable<Assembly> LoadedAssemblies()
		{
			foreach (AssemblyName name in Assembly.GetExecutingAssembly().GetReferencedAssemblies())
			{
				try { Assembly.Load(name); }
				catch (System.IO.IOException) { }
			}
			foreach (string file in System.IO.Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
			{
				try { Assembly.Load(AssemblyName.GetAssemblyName(file)); }
				catch (Exception e) when (e is System.IO.IOException || e is BadImageFormatException) { }
			}
			return AppDomain.CurrentDomain.GetAssemblies();
		}

		private void Step(string name, Action step, UiThreadContext uiContext)
		{
			Console.WriteLine("AndroidHost: " + name);
			step();
			RunUiQueue(uiContext);
			ShowLogs();
		}

		// The UI thread's work: what RunOnUiThread posted, and what went through its synchronization context.
		private static void RunUiQueue(UiThreadContext uiContext)
		{
			Looper.MainLooper.RunPending();
			uiContext.RunPending();
		}

		private static AndroidGameView FindGameView(View view)
		{
			if (view is AndroidGameView gameView)
				return gameView;
			if (view is ViewGroup group)
			{
				for (int i = 0; i < group.ChildCount; i++)
				{
					AndroidGameView found = FindGameView(group.GetChildAt(i));
					if (found != null)
						return found;
				}
			}
			return null;
		}

		// A touch goes to the game view's OnTouchEvent; the back key to the view's OnKeyDown, and when the view
		// does not take it, to the activity's OnBackPressed, as Android delivers them.
		private void Feed(Input input)
		{
			Console.WriteLine("AndroidHost: " + input.Text);
			AndroidGameView view = FindGameView(_activity.ContentView);
			long time = Environment.TickCount64;
			if (input.IsBack)
			{
				KeyEvent down = new KeyEvent(KeyEventActions.Down, Keycode.Back);
				if (!Equals(CallView(view, "OnKeyDown", Keycode.Back, down), true))
					_activity.OnBackPressed();
				CallView(view, "OnKeyUp", Keycode.Back, new KeyEvent(KeyEventActions.Up, Keycode.Back));
				return;
			}
			if (CallView(view, "OnTouchEvent", new MotionEvent(MotionEventActions.Down, input.X, input.Y, time)) == null)
				Console.WriteLine("AndroidHost: the game view takes no touch events");
			CallView(view, "OnTouchEvent", new MotionEvent(MotionEventActions.Up, input.X, input.Y, time + 50));
		}

		private static object CallView(View view, string name, params object[] arguments)
		{
			if (view == null)
				return null;
			System.Type[] types = arguments.Select(a => a.GetType()).ToArray();
			for (System.Type type = view.GetType(); type != null; type = type.BaseType)
			{
				MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, types, null);
				if (method != null)
					return method.Invoke(view, arguments) ?? true;
			}
			return null;
		}

		// The app logs through XLog (its log files); the host also writes those lines to the console once the app
		// has set up its logging.
		private void ShowLogs()
		{
			if (_logsShown || XLog.LogManager.Default == null)
				return;
			XLog.LogManager.Default.Config.AddTarget(XLog.LogLevel.Debug, new ConsoleTarget());
			_logsShown = true;
		}

		// The UI thread's synchronization context, as Android's runtime gives it: work posted to it waits for the
		// UI thread's loop; work sent to it from another thread waits until the UI thread has run it.
		private sealed class UiThreadContext : SynchronizationContext
		{
			private readonly System.Collections.Concurrent.ConcurrentQueue<Action> _queue = new System.Collections.Concurrent.ConcurrentQueue<Action>();
			private readonly int _threadId = Environment.CurrentManagedThreadId;

			public override void Post(SendOrPostCallback callback, object state)
			{
				_queue.Enqueue(() => callback(state));
			}

			public override void Send(SendOrPostCallback callback, object state)
			{
				if (Environment.CurrentManagedThreadId == _threadId)
				{
					callback(state);
					return;
				}
				using (ManualResetEventSlim done = new ManualResetEventSlim())
				{
					_queue.Enqueue(() =>
					{
						try { callback(state); }
						finally { done.Set(); }
					});
					done.Wait();
				}
			}

			public override SynchronizationContext CreateCopy()
			{
				return this;
			}

			// Runs what was queued before this call; what that work posts waits for the next turn.
			public void RunPending()
			{
				for (int count = _queue.Count; count > 0 && _queue.TryDequeue(out Action action); count--)
					action();
			}
		}

		private sealed class ConsoleTarget : XLog.Target
		{
			public override void Write(string line)
			{
				Console.WriteLine(line);
			}
		}

		private sealed class Input
		{
			public string Text;
			public double At;
			public bool IsBack;
			public float X;
			public float Y;

			// "touch:X,Y@SECOND" or "back@SECOND".
			public static Input Parse(string text)
			{
				string[] parts = text.Split('@');
				Input input = new Input { Text = text, At = double.Parse(parts[1], CultureInfo.InvariantCulture) };
				if (parts[0] == "back")
				{
					input.IsBack = true;
					return input;
				}
				string[] xy = parts[0].Substring("touch:".Length).Split(',');
				input.X = float.Parse(xy[0], CultureInfo.InvariantCulture);
				input.Y = float.Parse(xy[1], CultureInfo.InvariantCulture);
				return input;
			}
		}
	}
}
