using System;
using System.Collections.Concurrent;
using System.Threading;
using Android.App;
using Android.OS;
using OpenTK.Platform.Android;
using Xunit;
using lorvinor.controllers;

namespace Tests.Game
{
	[Collection("Android game")]
	public class LoginTests
	{
		/// <summary>MainActivity as Android runs it, with the test in Android's place for the activities it starts for a result (Facebook's login dialog).</summary>
		class AnsweringMainActivity : VelvaDex.Android.MainActivity
		{
			public readonly BlockingCollection<int> Started = new BlockingCollection<int>();
			public override void StartActivityForResult(Android.Content.Intent intent, int requestCode) => Started.Add(requestCode);
		}

		static void RunFrames(AndroidGameView view, Func<bool> done)
		{
			for (int i = 0; i < 500 && !done(); i++)
			{
				Looper.MainLooper.RunPending();
				view.RunFrame(1.0 / 60);
				Thread.Sleep(10);
			}
		}

		static AnsweringMainActivity Start(out AndroidGameView view)
		{
			Looper.PrepareMainLooper();
			AnsweringMainActivity activity = new AnsweringMainActivity { Intent = new Android.Content.Intent(Android.Content.Intent.ActionMain) };
			activity.PerformCreate(null);
			activity.PerformResume();
			view = (AndroidGameView)((Android.Views.ViewGroup)activity.ContentView).GetChildAt(1);
			RunFrames(view, () => activity.Game is lorvinor.TalleNoGame game && game._rootController != null);
			return activity;
		}

		static void End(Activity activity)
		{
			activity.PerformPause();
			activity.PerformStop();
			activity.PerformDestroy();
		}

		// A player who had signed in with Facebook starts the game: after the launch data the login asks Facebook
		// (005) for the permissions the server named, the player accepts the dialog, and the server signs the
		// player in with the token.
		[Fact]
		public void ReturningFacebookPlayerSignsInWithTheFacebookToken()
		{
			AnsweringMainActivity activity = Start(out AndroidGameView view);
			RootController root = PFApp.game._rootController;
			Xamarin.Facebook.AccessToken.CurrentAccessToken = null;
			hxasync.Task<Unit> launchData = root.getPostTrackingData();
			RunFrames(view, () => launchData.get_isCompleted());

			LoginController login = PFApp.game._controllerFactory.createEx<LoginController>(typeof(LoginController), null)
				.withContext(root.get_viewContext()).withCanvas(root._rootScene).build();
			login._guestLoginHelper.setFBToken(true);
			root.addController(login);
			int requestCode = 0;
			RunFrames(view, () => activity.Started.TryTake(out requestCode));
			activity.PerformActivityResult(requestCode, Result.Ok, null);
			RunFrames(view, () => login.get_result().get_isCompleted());

			Assert.True(login.get_result().get_result().value.success);
			Assert.Equal("stand-in-access-token", root._userDataProvider.accessToken);
			Assert.Equal(new[] { "public_profile", "email", "user_friends" }, Xamarin.Facebook.AccessToken.CurrentAccessToken.Permissions);
			Assert.True(login._guestLoginHelper.hasFBAccessToken());
			login._guestLoginHelper.setFBToken(false);
			End(activity);
		}

		// The player closes the Facebook dialog: the returning player goes on as a guest,
		// and the next start asks Facebook no more.
		[Fact]
		public void CancelledFacebookLoginGoesOnAsGuest()
		{
			AnsweringMainActivity activity = Start(out AndroidGameView view);
			RootController root = PFApp.game._rootController;
			Xamarin.Facebook.AccessToken.CurrentAccessToken = null;

			LoginController login = PFApp.game._controllerFactory.createEx<LoginController>(typeof(LoginController), null)
				.withContext(root.get_viewContext()).withCanvas(root._rootScene).build();
			login._guestLoginHelper.setFBToken(true);
			root.addController(login);
			int requestCode = 0;
			RunFrames(view, () => activity.Started.TryTake(out requestCode));
			activity.PerformActivityResult(requestCode, Result.Canceled, null);
			RunFrames(view, () => login.get_result().get_isCompleted());

			Assert.True(login.get_result().get_result().value.success);
			Assert.Null(root._userDataProvider.accessToken);
			Assert.False(login._guestLoginHelper.hasFBAccessToken());
			End(activity);
		}

		// The client version check's update popup: its UPDATE button tells the root controller, which opens the
		// game's store page.
		[Fact]
		public void UpdateButtonOfTheVersionPopupOpensTheStorePage()
		{
			AnsweringMainActivity activity = Start(out AndroidGameView view);
			RootController root = PFApp.game._rootController;
			var opened = new ConcurrentQueue<string>();
			Action<Android.Content.Intent> seen = intent => opened.Enqueue(intent.DataString);
			Application.ActivityStarted += seen;
			try
			{
				var update = new lorvinor.controllers.popup.update.UpdateMobileClientPopupController(PFApp.game, null, root._eventDispatcher);
				update.complete(new lorvinor.presenters.SystemPopupResult(1));
			}
			finally
			{
				Application.ActivityStarted -= seen;
			}

			Assert.Contains(opened, url => url != null && url.StartsWith("market://details?id="));
			End(activity);
		}
	}
}
