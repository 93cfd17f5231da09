/*
 * Runs the Facebook login flow against an activity whose result the test supplies itself. An OK
 * answer raises the reached, completed and success events, while a cancelled one raises only
 * cancel and close. A second login with a cached token succeeds without opening a dialog.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using VelvaDex.Haxe.Facebook;
using Xunit;

namespace Tests.Services
{
	[Collection("Android host")]
	public class FacebookTests
	{
		/// <summary>
		/// Each awaited event gets this bound; WaitAsync throws TimeoutException, so a missing
		/// event fails the test instead of hanging it.
		/// </summary>
		private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

		private static global::VelvaDex.Haxe.Facebook.Facebook Create(AnsweringActivity activity)
		{
			var facebook = new global::VelvaDex.Haxe.Facebook.Facebook(activity, activity, new FacebookSettings("app-id", "velvadex", TimeSpan.FromSeconds(30), 20), TaskScheduler.Default);
			// Logout clears any token left by an earlier test, so each login starts from the
			// dialog.
			facebook.Logout();
			return facebook;
		}

		[Fact]
		public async Task Login_ReachesTheDialogAndCompletesWithTheGrantedPermissions()
		{
			var activity = new AnsweringActivity();
			var facebook = Create(activity);
			var reached = false;
			IEnumerable<string> granted = null;
			var success = new TaskCompletionSource<string>();
			facebook.LoginReached += () => reached = true;
			facebook.LoginCompleted += permissions => granted = permissions;
			facebook.AuthenticationSuccess += token => success.TrySetResult(token);

			facebook.Authenticate(new[] { Permissions.PublicProfile, Permissions.Email });
			activity.Answer(Result.Ok);

			Assert.False(string.IsNullOrEmpty(await success.Task.WaitAsync(Wait)));
			Assert.True(reached);
			// The completed event reports the granted permissions, here all that were asked for.
			Assert.Equal(new[] { Permissions.PublicProfile, Permissions.Email }, granted);
		}

		[Fact]
		public async Task Login_CancelledByTheUser_IsReportedCancelledWithoutCompleting()
		{
			var activity = new AnsweringActivity();
			var facebook = Create(activity);
			var completed = false;
			var closed = false;
			var cancelled = new TaskCompletionSource<bool>();
			facebook.LoginCompleted += permissions => completed = true;
			facebook.DialogClosed += () => closed = true;
			facebook.AuthenticationCancelled += () => cancelled.TrySetResult(true);

			facebook.Authenticate(new[] { Permissions.PublicProfile });
			activity.Answer(Result.Canceled);

			Assert.True(await cancelled.Task.WaitAsync(Wait));
			Assert.False(completed);
			Assert.True(closed);
		}

		[Fact]
		public async Task Login_WithAValidCachedToken_OpensNoDialog()
		{
			var activity = new AnsweringActivity();
			var facebook = Create(activity);
			var first = new TaskCompletionSource<string>();
			facebook.AuthenticationSuccess += token => first.TrySetResult(token);
			facebook.Authenticate(new[] { Permissions.PublicProfile });
			activity.Answer(Result.Ok);
			var token1 = await first.Task.WaitAsync(Wait);

			var reached = false;
			var second = new TaskCompletionSource<string>();
			facebook.LoginReached += () => reached = true;
			facebook.AuthenticationSuccess += token => second.TrySetResult(token);
			// No Answer follows this call, so the token cached by the first login must satisfy it,
			// and LoginReached stays false. The first handler is still attached, but its source is
			// already set, so its TrySetResult does nothing.
			facebook.Authenticate(new[] { Permissions.PublicProfile });

			Assert.Equal(token1, await second.Task.WaitAsync(Wait));
			Assert.False(reached);
		}
	}
}
