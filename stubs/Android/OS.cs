// Stand-in for Android.OS (Bundle, Build, Looper): a device with fixed build values, and a main looper whose
// queue the host runs (Looper.MainLooper.RunPending) on the thread it marked as the UI thread (Looper.PrepareMainLooper).
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public class Bundle : Java.Lang.Object
	{
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

		public Bundle()
		{
		}

		internal Bundle(Bundle other)
		{
			foreach (var pair in other.Values)
				Values[pair.Key] = pair.Value;
		}

		public bool IsEmpty
		{
			get { return Values.Count == 0; }
		}

		public void PutString(string key, string value)
		{
			Values[key] = value;
		}

		public string GetString(string key)
		{
			object value;
			return Values.TryGetValue(key, out value) ? value as string : null;
		}
	}

	public enum BuildVersionCodes
	{
		IceCreamSandwich = 14,
		N = 24
	}

	public static class Build
	{
		public static readonly string Manufacturer = "unknown";
		public static readonly string Model = "Android SDK built for x86";

		public static class VERSION
		{
			public static readonly string Release = "7.0";
			public static readonly BuildVersionCodes SdkInt = BuildVersionCodes.N;
		}
	}

	/// <summary>
	/// The main looper: work posted from any thread waits in its queue until the host runs it.
	/// Work posted from the UI thread itself runs at once where the callers ask for that (Activity.RunOnUiThread).
	/// </summary>
	public sealed class Looper : Java.Lang.Object
	{
		private readonly Queue<Action> _queue = new Queue<Action>();
		private int _threadId;

		private Looper()
		{
		}

		public static Looper MainLooper { get; } = new Looper();

		public bool IsCurrentThread
		{
			get { return _threadId == Environment.CurrentManagedThreadId; }
		}

		/// <summary>
		/// Host side: marks the calling thread as the UI thread.
		/// </summary>
		public static void PrepareMainLooper()
		{
			MainLooper._threadId = Environment.CurrentManagedThreadId;
		}

		internal void Post(Action action)
		{
			lock (_queue)
				_queue.Enqueue(action);
		}

		/// <summary>
		/// Host side: runs the queued work on the calling thread until the queue is empty; an exception goes to
		/// AndroidEnvironment.UnhandledExceptionRaiser and is thrown on unless a handler marks it handled.
		/// Returns how many were run.
		/// </summary>
		public int RunPending()
		{
			var count = 0;
			while (true)
			{
				Action action;
				lock (_queue)
				{
					if (_queue.Count == 0)
						return count;
					action = _queue.Dequeue();
				}
				count++;
				try
				{
					action();
				}
				catch (Exception e)
				{
					if (!global::Android.Runtime.AndroidEnvironment.Raise(e))
						throw;
				}
			}
		}
	}
}
