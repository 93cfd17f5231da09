using System;
using Android.OS;
using OpenTK.Platform.Android;
using Xunit;

namespace Tests.Game
{
	// The game opens the app package and drives the UI looper: it runs alone.
	[CollectionDefinition("Android game", DisableParallelization = true)]
	public class AndroidGameCollection { }

	[Collection("Android game")]
	public class PFAppTests
	{
		// MainActivity's CreateGame hands the platform and its services to PFApp.initMobile; the game it returns
		// loads its essentials, runs the bootstrapper and starts its RootController on the game's root node.
		[Fact]
		public void InitMobileReturnsTheGameThatStartsItsRootController()
		{
			// The game's requests go to a closed port on this machine.
			Environment.SetEnvironmentVariable("VELVADEX_SERVER_URL", "http://127.0.0.1:9/GameServices.svc");
			Looper.PrepareMainLooper();
			VelvaDex.Android.MainActivity activity = new VelvaDex.Android.MainActivity();
			activity.Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain);
			activity.PerformCreate(null);
			activity.PerformResume();
			AndroidGameView view = (AndroidGameView)((Android.Views.ViewGroup)activity.ContentView).GetChildAt(1);
			for (int i = 0; i < 100 && (PFApp.game == null || PFApp.game._rootController == null); i++)
			{
				Looper.MainLooper.RunPending();
				view.RunFrame(1.0 / 60);
			}

			Assert.Same(PFApp.game, activity.Game);
			Assert.Equal(3, PFApp.game._rootController.get_state()); // started
			Assert.Same(PFApp.game.get_rootComponentManager(), PFApp.game._rootController._canvas);
			activity.PerformPause();
			activity.PerformStop();
			activity.PerformDestroy();
		}
	}
}
