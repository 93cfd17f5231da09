using System;
using System.Threading;
using Android.OS;
using OpenTK.Platform.Android;
using Xunit;
using lorvinor.controllers;

namespace Tests.Game
{
	[Collection("Android game")]
	public class LoadingTests
	{
		static void RunFrames(AndroidGameView view, Func<bool> done)
		{
			for (int i = 0; i < 500 && !done(); i++)
			{
				Looper.MainLooper.RunPending();
				view.RunFrame(1.0 / 60);
				Thread.Sleep(10);
			}
		}

		// The app's own splash image stays over the game view until the root controller has its preloader on screen
		// (the preloader callback ends preloaderShown); the game then counts as fully loaded and MainActivity drops
		// the image.
		[Fact]
		public void SplashImageGoesOnceThePreloaderIsShown()
		{
			Looper.PrepareMainLooper();
			VelvaDex.Android.MainActivity activity = new VelvaDex.Android.MainActivity { Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain) };
			activity.PerformCreate(null);
			activity.PerformResume();
			var layout = (Android.Views.ViewGroup)activity.ContentView;
			AndroidGameView view = (AndroidGameView)layout.GetChildAt(1);
			RunFrames(view, () => activity.Game is lorvinor.TalleNoGame game && game._rootController != null);
			Assert.Equal(2, layout.ChildCount);

			PFApp.game._rootController._preloaderShownTCS.trySetResult(null);
			RunFrames(view, () => layout.ChildCount == 1);

			Assert.Same(view, layout.GetChildAt(0));
			activity.PerformPause();
			activity.PerformStop();
			activity.PerformDestroy();
		}

		// After the login the root controller has the preloader load the tutorial's package (preloadFtue): the
		// content resolver loads it, the preloader builds it into the game's resources and its result completes.
		// (The preloader's splash scene is not in the repository, so the controller runs without it.)
		[Fact]
		public void PreloaderLoadsTheQueuedPackage()
		{
			Looper.PrepareMainLooper();
			VelvaDex.Android.MainActivity activity = new VelvaDex.Android.MainActivity { Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain) };
			activity.PerformCreate(null);
			activity.PerformResume();
			AndroidGameView view = (AndroidGameView)((Android.Views.ViewGroup)activity.ContentView).GetChildAt(1);
			RunFrames(view, () => activity.Game is lorvinor.TalleNoGame game && game._rootController != null);
			RootController root = PFApp.game._rootController;

			var preloader = new PreloaderController(null, PFApp.game.get_resourceManager());
			preloader._contentResolver = sydenor.common.resources.ContentManagerResolver.instance;
			preloader.resetResult();
			preloader.addResourceToLoad("Ftue");
			RunFrames(view, () => preloader.get_result().get_isCompleted());
			Assert.True(preloader.get_result().get_isCompleted());
			Assert.NotNull(PFApp.game.get_resourceManager().getOwnedContentManager("Ftue"));
			activity.PerformPause();
			activity.PerformStop();
			activity.PerformDestroy();
		}
	}
}
