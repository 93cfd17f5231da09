/*
 * Checks app-level Android actions by collecting the intents they start. Rating and URL links open
 * views, and a restart finishes the activity and starts its saved intent. Previous-version user
 * data is read from shared preferences, and network settings pick up the system proxy. Tests that
 * change global state save it first and put it back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Android.App;
using Android.Content;
using VelvaDex.Haxe.Networking;
using VelvaDex.Haxe.OpenUrl;
using VelvaDex.Haxe.PrevVersionSupport;
using VelvaDex.Haxe.RateUs;
using Xunit;

namespace Tests.Services
{
	[Collection("Android host")]
	public class AppLinksTests
	{
		/// <summary>
		/// Records every intent started while action runs. The handler is removed in finally even
		/// if action throws, so later tests do not collect into this list.
		/// </summary>
		private static List<Intent> Started(Action action)
		{
			var started = new List<Intent>();
			Action<Intent> handler = started.Add;
			global::Android.App.Application.ActivityStarted += handler;
			try
			{
				action();
			}
			finally
			{
				global::Android.App.Application.ActivityStarted -= handler;
			}
			return started;
		}

		[Fact]
		public void RateUs_OpensTheStorePageOfTheApp()
		{
			var started = Started(() => new RateUsLogic().OpenRateUsPage());

			var intent = started.Single(i => i.DataString.StartsWith("market:"));
			Assert.Equal(Intent.ActionView, intent.Action);
			// The store link is built from the app's own package name.
			Assert.Equal("market://details?id=" + global::Android.App.Application.Context.PackageName, intent.DataString);
		}

		[Fact]
		public void OpenUrl_ViewsTheUrlInANewTask()
		{
			var started = Started(() => OpenUrlLogic.OpenUrl("http://127.0.0.1/help"));

			var intent = started.Single(i => i.DataString == "http://127.0.0.1/help");
			Assert.Equal(Intent.ActionView, intent.Action);
			// Flags must be exactly NewTask, with no other flag set.
			Assert.Equal(ActivityFlags.NewTask, intent.Flags);
		}

		[Fact]
		public void AppRestart_FinishesTheActivityAndStartsItAgainWithItsFirstIntent()
		{
			var activity = new LifecycleActivity { Intent = new Intent(Intent.ActionMain) };
			var first = activity.Intent;
			global::VelvaDex.Haxe.AppRestartLogic.AppRestartLogic.Initialize(activity);
			// Initialize has already kept the activity. Replacing its Intent afterwards lets the
			// assert show that the restart starts the intent held at Initialize, not the current
			// one.
			activity.Intent = new Intent(Intent.ActionView);

			var started = Started(() => new global::VelvaDex.Haxe.AppRestartLogic.AppRestartLogic().RestartApp());

			Assert.True(activity.IsFinishing);
			Assert.Contains(first, started);
		}

		[Fact]
		public void RestoreUserData_ReadsThePreviousVersionsUserIdAndPlayerMode()
		{
			var preferences = global::Android.App.Application.Context.GetSharedPreferences("c.pref", FileCreationMode.Private);
			long userId = preferences.GetLong("user_id", 0);
			int playerMode = preferences.GetInt("player_mode", -1);
			// 9007199254740992 is 2^53, which a double still holds exactly, so the Equal against a
			// double compares exactly.
			preferences.Edit().PutLong("user_id", 9007199254740992L).PutInt("player_mode", 2).Commit();
			try
			{
				var logic = new RestoreUserDataLogic();

				Assert.Equal(9007199254740992d, logic.TryRestoreUserId());
				Assert.Equal(2, logic.TryRestorePlayerMode());
			}
			finally
			{
				// Puts back what the app read before (0 and -1: nothing saved).
				preferences.Edit().PutLong("user_id", userId).PutInt("player_mode", playerMode).Commit();
			}
		}

		[Fact]
		public void NetworkSettings_TakeTheDeviceProxy()
		{
			// SetProperty returns the previous value, which is kept for the finally block.
			string proxyHost = Java.Lang.JavaSystem.SetProperty("http.proxyHost", "127.0.0.1");
			string proxyPort = Java.Lang.JavaSystem.SetProperty("http.proxyPort", "3128");
			var instance = typeof(NetworkSettings).GetProperty("Instance");
			object settings = instance.GetValue(null);
			try
			{
				// Initialize keeps the first instance of the run: start from none, as the app does.
				instance.SetValue(null, null);
				AndroidNetworkSettings.Initialize(new LifecycleActivity());

				Assert.True(NetworkSettings.Instance.IsProxyEnabled);
				Assert.Equal(new Uri("http://127.0.0.1:3128/"), ((WebProxy)NetworkSettings.Instance.GetProxy()).Address);
			}
			finally
			{
				Java.Lang.JavaSystem.SetProperty("http.proxyHost", proxyHost);
				Java.Lang.JavaSystem.SetProperty("http.proxyPort", proxyPort);
				instance.SetValue(null, settings);
			}
		}
	}
}
