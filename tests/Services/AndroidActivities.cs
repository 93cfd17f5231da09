using System;
using System.Collections.Concurrent;
using Android.App;
using Android.Content;
using VelvaDex.Haxe.Analytics;
using VelvaDex.Haxe.Facebook;
using Xunit;

namespace Tests.Services
{
	/// <summary>
	/// An activity joined to the services as MainActivity joins them: its results, pauses, resumes and new intents
	/// raise the lifecycle events.
	/// </summary>
	public class LifecycleActivity : Activity, IActivityLifecycle<Result, Intent>, INewIntentEventProvider<Intent>
	{
		public event Action<int, Result, Intent> Resulted = delegate { };
		public event Action Paused = delegate { };
		public event Action Resumed = delegate { };
		public event Action<Intent> NewIntent = delegate { };

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			Resulted(requestCode, resultCode, data);
		}
	}

	/// <summary>
	/// An activity whose activities started for a result (login, game request, purchase) the test answers itself.
	/// </summary>
	public class AnsweringActivity : LifecycleActivity
	{
		private readonly BlockingCollection<int> _started = new BlockingCollection<int>();

		public override void StartActivityForResult(Intent intent, int requestCode)
		{
			_started.Add(requestCode);
		}

		public void Answer(Result result, Intent data = null)
		{
			int requestCode;
			Assert.True(_started.TryTake(out requestCode, TimeSpan.FromSeconds(10)), "no activity was started for a result");
			PerformActivityResult(requestCode, result, data);
		}
	}

	[CollectionDefinition("Android host")]
	public class AndroidHostCollection
	{
	}
}
