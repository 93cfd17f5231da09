/*
 * Wraps the Xamarin Facebook SDK for an Android activity and reports outcomes through events
 * rather than return values. Authenticate, GetInvitableFriends and ShowInviteFriendsDialog queue
 * work on a task factory bound to the scheduler passed to the constructor. That work then goes
 * through RunLocked, whose one-slot semaphore keeps these operations from overlapping and turns
 * each result, user cancel or error into the matching success, cancelled or failed event. Login
 * and invite dialogs complete through callbacks registered on a shared callback manager, which
 * only hears the outcome when the activity lifecycle forwards OnActivityResult to it. Dispose
 * detaches those lifecycle handlers and disposes the API client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Runtime;
using VelvaDex.Haxe.Facebook.Callbacks;
using VelvaDex.Haxe.Facebook.Exceptions;
using Xamarin.Facebook;
using Xamarin.Facebook.AppEvents;
using Xamarin.Facebook.Login;
using Xamarin.Facebook.Share.Model;
using Xamarin.Facebook.Share.Widget;
using Math = Java.Math;

namespace VelvaDex.Haxe.Facebook
{
	public class Facebook : IFacebook, IFacebookEvents
	{
		private readonly Activity _activity;
		private readonly AppEventsLogger _eventsLogger;
		private readonly ICallbackManager _callbackManager;
		private readonly LoginBehavior _loginBehavior;
		private readonly IActivityLifecycle<Result, global::Android.Content.Intent> _activityLifecycle;
		private TaskFactory _taskFactory;
		/// <summary>
		/// A count of one lets at most one RunLocked operation run at a time; CheckIfNeedsNewToken
		/// and Logout do not take it.
		/// </summary>
		private readonly SemaphoreSlim _semaphore = new SemaphoreSlim(1);

		private FacebookApi _api;

		/// <summary>
		/// Each event starts with an empty handler, so raising it needs no null check even when
		/// nothing has subscribed.
		/// </summary>
		public event Action DialogOpened = () => { };
		public event Action DialogClosed = () => { };
		public event Action<string> AuthenticationSuccess = (token) => { };
		public event Action<string> AuthenticationFailed = (message) => { };
		public event Action AuthenticationCancelled = () => { };
		public event Action<string[]> FriendsInviteSuccess = (result) => { };
		public event Action<string> FriendsInviteFailed = (message) => { };
		public event Action FriendsInviteCancelled = () => { };
		public event Action<string> GetInvitableFriendsSuccess = (result) => { };
		public event Action<string> GetInvitableFriendsFailed = (message) => { };
		public event Action GetInvitableFriendsCancelled = () => { };
		public event Action<bool> NeedsAccessToken = (result) => { };
		public event Action LoginReached = () => { };
		public event Action<IEnumerable<string>> LoginCompleted = (permissions) => { };

		public Facebook(Activity activity, IActivityLifecycle<Result, global::Android.Content.Intent> activityLifecycle, FacebookSettings settings, TaskScheduler taskScheduler)
		{
			FacebookSdk.SdkInitialize(activity.ApplicationContext);
			// If the SDK still reports itself uninitialised, construction stops here and none of
			// the later fields or lifecycle handlers are set up.
			if (!FacebookSdk.IsInitialized)
			{
				throw new FacebookSdkNotInitializedException();
			}

			_eventsLogger = AppEventsLogger.NewLogger(activity.ApplicationContext, settings.AppId);

			// HideScheduler makes code inside the started tasks see the default scheduler as
			// current rather than the one given here.
			_taskFactory = new TaskFactory(
				CancellationToken.None,
				TaskCreationOptions.HideScheduler | TaskCreationOptions.DenyChildAttach,
				TaskContinuationOptions.HideScheduler | TaskContinuationOptions.DenyChildAttach,
				taskScheduler
			);
			
			_activity = activity;
			_activityLifecycle = activityLifecycle;
			// NativeWithFallback tries the native Facebook app login first and falls back to a web
			// dialog.
			_loginBehavior = LoginBehavior.NativeWithFallback;

			FacebookSdk.ApplicationId = settings.AppId;

			_callbackManager = CallbackManagerFactory.Create();
			_api = new FacebookApi(settings);

			// Logs activation once at construction; OnResume logs it again on each resume.
			AppEventsLogger.ActivateApp(activity.Application);

			// Subscribing comes last, after _callbackManager exists, because OnActivityResult
			// forwards into it.
			SubscribeToLifecycleEvents();
		}

		public void Dispose()
		{
			UnsubscribeFromLifecycleEvents();

			_api.Dispose();
		}

		public void Authenticate(string[] permissions = null, bool ignoreCachedToken = false)
		{
			// StartNew with an async lambda yields a Task<Task> that is discarded, so this returns
			// at once and the outcome arrives only through the authentication events.
			_taskFactory.StartNew(async () => await AuthenticateLocked(permissions, ignoreCachedToken));
		}

		private async Task AuthenticateLocked(string[] permissions = null, bool ignoreCachedToken = false)
		{
			await RunLocked(() => AuthenticateInternal(permissions, ignoreCachedToken), token => AuthenticationSuccess(token), message => AuthenticationFailed(message), () => AuthenticationCancelled());
		}

		/// <summary>
		/// Runs one operation at a time and reports its outcome through the given events: a user
		/// cancel as cancelled, any other exception as failed with its message.
		/// </summary>
		private async Task RunLocked<T>(Func<Task<T>> operation, Action<T> succeeded, Action<string> failed, Action cancelled)
		{
			// A second call waits here until the first releases, so calls are queued rather than
			// rejected.
			await _semaphore.WaitAsync();
			try
			{
				// The success handler runs inside the try, so an exception thrown by a subscriber
				// is also reported through the failed event.
				succeeded(await operation());
			}
			catch (FacebookUserCancelledException)
			{
				cancelled();
			}
			catch (Exception e)
			{
				failed(e.Message);
			}
			finally
			{
				// Releasing in finally keeps a failed or cancelled operation from blocking every
				// later one.
				_semaphore.Release();
			}
		}

		private async Task<string> AuthenticateInternal(string[] permissions = null, bool ignoreCachedToken = false)
		{
			var read = Permissions.GetRead(permissions);
			var write = Permissions.GetWrite(permissions);
			var updated = new List<string>();
			var token = AccessToken.CurrentAccessToken;
			// A live cached token is returned as is, so the requested permissions are not checked
			// and LoginReached and LoginCompleted are not raised.
			if (token != null && !token.IsExpired && !ignoreCachedToken)
			{
				return token.Token;
			}

			LoginReached();
			// The read login always runs on this path, even when no read permissions were
			// requested.
			var result = await LoginWithReadPermissions(read);
			updated.AddRange(result.RecentlyGrantedPermissions);

			if (write != null && write.Length > 0)
			{
				try
				{
					// The result is replaced, so the returned token comes from the write login
					// when it succeeds; if the user cancels it, the read login's token is
					// returned.
					result = await LoginWithWritePermissions(write);
					updated.AddRange(result.RecentlyGrantedPermissions);

				}
				catch (FacebookUserCancelledException)
				{
					// Doesn't mean anything
					// https://developers.facebook.com/bugs/375488302626864#comment-1565457555
				}
			}

			// Holds the permissions newly granted by both logins combined, with no removal of
			// duplicates.
			LoginCompleted(updated);
			return result.AccessToken.Token;
		}

		private async Task RequestNewPermissions(IEnumerable<string> permissions)
		{
			var perms = permissions.ToArray();

			var read = Permissions.GetRead(perms);
			var write = Permissions.GetWrite(perms);

			// Unlike AuthenticateInternal, an empty read set skips that login, and a cancel in the
			// write login propagates to the caller.
			if (read.Length > 0)
			{
				await LoginWithReadPermissions(read);
			}

			if (write.Length > 0)
			{
				await LoginWithWritePermissions(write);
			}
		}

		private async Task<LoginResult> LoginWithReadPermissions(string[] readPermissions)
		{
			return await OpenDialog(async () =>
			{
				// Each login uses a fresh callback registered on the shared LoginManager; its
				// Result completes only after OnActivityResult hands the returned activity result
				// to _callbackManager.
				var callback = new FacebookCallback<LoginResult>();

				LoginManager
					.Instance
					.RegisterCallback(_callbackManager, callback);
				LoginManager
					.Instance
					.SetLoginBehavior(_loginBehavior)
					.LogInWithReadPermissions(_activity, readPermissions);

				var dialogResult = await callback.Result;

				return dialogResult;
			});
		}

		private async Task<LoginResult> LoginWithWritePermissions(string[] writePermissions)
		{
			return await OpenDialog(async () =>
			{
				var callback = new FacebookCallback<LoginResult>();

				// Registers a fresh callback and drives the same flow as the read login, but asks
				// for publish permissions.
				LoginManager
					.Instance
					.RegisterCallback(_callbackManager, callback);
				LoginManager
					.Instance
					.SetLoginBehavior(_loginBehavior)
					.LogInWithPublishPermissions(_activity, writePermissions);

				var result = await callback.Result;

				return result;
			});
		}

		public void GetInvitableFriends(string pictureSize)
		{
			_taskFactory.StartNew(async () => await GetInvitableFriendsLocked(pictureSize));
		}

		private async Task GetInvitableFriendsLocked(string pictureSize)
		{
			await RunLocked(() => GetInvitableFriendsInternal(pictureSize), result => GetInvitableFriendsSuccess(result), message => GetInvitableFriendsFailed(message), () => GetInvitableFriendsCancelled());
		}

		private async Task<string> GetInvitableFriendsInternal(string pictureSize)
		{
			var token = AccessToken.CurrentAccessToken.Token;

			// Asks the API which permissions the token holds; if user_friends is missing, a login
			// is run to request it.
			var permissions = await _api.GetCurrentPermissions(token);

			if (!permissions.Contains("user_friends"))
			{
				await RequestNewPermissions(new [] { "user_friends" });
			}

			// Checks again against the SDK's current token and throws a no-permission error if
			// user_friends was still not granted.
			CheckSessionAndPermission("user_friends");

			var result = await _api.GetInvitableFriends(token, pictureSize);

			return result;
		}

		public void CheckIfNeedsNewToken()
		{
			_taskFactory.StartNew(async () => await CheckCurrentAccessToken());
		}

		/// <summary>
		/// Runs outside the semaphore, so it can overlap with a login that is in progress.
		/// </summary>
		private async Task CheckCurrentAccessToken()
		{
			var needsToken = false;

			var token = AccessToken.CurrentAccessToken;
			// An absent or expired token reports true without a network call, while a valid one is
			// refreshed with the server and reports true only if the refresh throws a
			// FacebookException.
			if (token != null && !token.IsExpired)
			{
				try
				{
					var refreshCallback = new RefreshAccessTokenCallback();
					AccessToken.RefreshCurrentAccessTokenAsync(refreshCallback);

					await refreshCallback.Result;

					needsToken = false;

				}
				catch (Exceptions.FacebookException)
				{
					needsToken = true;
				}
			}
			else
			{
				needsToken = true;
			}

			NeedsAccessToken(needsToken);
		}

		public void Logout()
		{
			// Runs on the calling thread, outside the task factory and the semaphore.
			LoginManager.Instance.LogOut();
		}

		public void ShowInviteFriendsDialog(string appLink, string previewImage, string[] friends)
		{
			_taskFactory.StartNew(async () => await ShowInviteFriendsDialogLocked(appLink, previewImage, friends));
		}

		private async Task ShowInviteFriendsDialogLocked(string appLink, string previewImage, string[] friends)
		{
			await RunLocked(() => ShowInviteFriendsDialogInternal(appLink, previewImage, friends), result => FriendsInviteSuccess(result), message => FriendsInviteFailed(message), () => FriendsInviteCancelled());
		}

		/// <summary>
		/// ShowInviteFriendsDialogLocked passes appLink as the request title and previewImage as
		/// its message.
		/// </summary>
		private async Task<string[]> ShowInviteFriendsDialogInternal(string title, string message, string[] friends)
		{
			// Requires a live token but no specific permission.
			CheckSessionAndPermission();

			var gameRequestContent = new GameRequestContent
				.Builder()
				.SetTitle(title)
				.SetMessage(message)
				.SetRecipients(friends.ToList())
				.Build()
				.JavaCast<GameRequestContent>();

			var gameRequestDialog = new GameRequestDialog(_activity);

			var result = await OpenDialog(async () =>
			{
				var callback = new FacebookCallback<GameRequestDialog.Result>();
				gameRequestDialog.RegisterCallback(_callbackManager, callback);
				gameRequestDialog.Show(gameRequestContent);

				var dialogResult = await callback.Result;
				return dialogResult;
			});

			// The returned recipients come from the dialog's result, not from the friends passed
			// in.
			return result.RequestRecipients.ToArray();
		}

		private void CheckSessionAndPermission(string permission = null)
		{
			var token = AccessToken.CurrentAccessToken;
			if (token == null || token.IsExpired)
			{
				throw new FacebookUnauthorizedCallException();
			}

			// The granted permissions are checked only when a permission is named.
			if (permission != null && !token.Permissions.Contains(permission))
			{
				throw new FacebookNoPermissionException(new[] { permission });
			}
		}

		private void SubscribeToLifecycleEvents()
		{
			_activityLifecycle.Resulted += OnActivityResult;
			_activityLifecycle.Paused += OnPause;
			_activityLifecycle.Resumed += OnResume;
		}

		private void UnsubscribeFromLifecycleEvents()
		{
			_activityLifecycle.Resulted -= OnActivityResult;
			_activityLifecycle.Paused -= OnPause;
			_activityLifecycle.Resumed -= OnResume;
		}

		private void OnActivityResult(int requestCode, Result resultCode, global::Android.Content.Intent data)
		{
			// Completes the pending FacebookCallback tasks awaited by the login and invite
			// dialogs; the Android result enum is passed on as its integer code.
			_callbackManager.OnActivityResult(requestCode, (int)resultCode, data);
		}

		private void OnResume()
		{
			// Logs 'install' and 'app activate' App Events.
			AppEventsLogger.ActivateApp(_activity.Application);
		}

		private void OnPause()
		{
		}

		/// <summary>
		/// DialogOpened and DialogClosed bracket every login and invite dialog. If open() throws,
		/// DialogClosed is still raised and the exception reaches the caller.
		/// </summary>
		private async Task<T> OpenDialog<T>(Func<Task<T>> open)
		{
			// DialogOpened is raised before the dialog starts, and DialogClosed is raised in
			// finally whether open succeeds, fails or is cancelled.
			DialogOpened();

			try
			{
				return await open();
			}
			finally
			{
				DialogClosed();
			}
		}

		public void TrackPurchaseEvent(double cost, string currency)
		{
			// The double is converted to a Java BigDecimal, and Currency.GetInstance expects an
			// ISO 4217 code such as "USD" and throws for unknown codes.
			_eventsLogger.LogPurchase(Math.BigDecimal.ValueOf(cost), Java.Util.Currency.GetInstance(currency));
		}

		public void TrackPurchaseEvent(string eventName, double cost, string currency)
		{
			var parameters = new Bundle();
			parameters.PutString("EVENT_PARAM_CURRENCY", currency);

			// The cost is logged as the event's value to sum, and the currency goes in a parameter
			// bundle.
			_eventsLogger.LogEvent(eventName, cost, parameters);
		}

		public void TrackKeyPerformanceEvent(string eventName, int count)
		{
			// The count is passed as the event's value to sum.
			_eventsLogger.LogEvent(eventName, count);
		}
	}
}
