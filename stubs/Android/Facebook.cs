// Stand-in for the Facebook Android SDK (Xamarin.Facebook): nobody is signed in by the SDK itself. A login or a game
// request opens its dialog as an activity started for a result; the result the activity gets back (through
// ICallbackManager.OnActivityResult) decides: Ok signs in with the permissions asked for (or sends the request to the
// recipients given), anything else is a cancel. App events are sent nowhere.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;

namespace Xamarin.Facebook
{
	public class FacebookException : Java.Lang.RuntimeException
	{
		public FacebookException(string message) : base(message)
		{
		}
	}

	public interface IFacebookCallback : global::Android.Runtime.IJavaObject
	{
		void OnCancel();
		void OnError(FacebookException error);
		void OnSuccess(Java.Lang.Object result);
	}

	public interface ICallbackManager : global::Android.Runtime.IJavaObject
	{
		bool OnActivityResult(int requestCode, int resultCode, Intent data);
	}

	public static class CallbackManagerFactory
	{
		public static ICallbackManager Create()
		{
			return new CallbackManager();
		}
	}

	internal sealed class CallbackManager : Java.Lang.Object, ICallbackManager
	{
		private readonly Dictionary<int, Action<int, Intent>> _callbacks = new Dictionary<int, Action<int, Intent>>();

		internal void RegisterCallback(int requestCode, Action<int, Intent> callback)
		{
			lock (_callbacks)
				_callbacks[requestCode] = callback;
		}

		public bool OnActivityResult(int requestCode, int resultCode, Intent data)
		{
			Action<int, Intent> callback;
			lock (_callbacks)
				if (!_callbacks.TryGetValue(requestCode, out callback))
					return false;
			callback(resultCode, data);
			return true;
		}
	}

	public static class FacebookSdk
	{
		public static string ApplicationId { get; set; }

		public static bool IsInitialized { get; private set; }

		/// <summary>
		/// Only marks the SDK initialized; the real SdkInitialize also sets the SDK up from the
		/// context, such as reading the application id from the manifest when none is set.
		/// </summary>
		public static void SdkInitialize(Context applicationContext)
		{
			IsInitialized = true;
		}
	}

	public class AccessToken : Java.Lang.Object
	{
		internal AccessToken(string token, ICollection<string> permissions)
		{
			Token = token;
			Permissions = permissions;
		}

		public static AccessToken CurrentAccessToken { get; set; }

		public string Token { get; private set; }

		/// <summary>
		/// Never expires in this stub; the real token compares its expiry time with the current
		/// time.
		/// </summary>
		public bool IsExpired
		{
			get { return false; }
		}

		public ICollection<string> Permissions { get; private set; }

		/// <summary>
		/// Answers at once on the calling thread with the current token, without asking the server
		/// as the real SDK does.
		/// </summary>
		public static void RefreshCurrentAccessTokenAsync(IAccessTokenRefreshCallback callback)
		{
			callback.OnTokenRefreshed(CurrentAccessToken);
		}

		public interface IAccessTokenRefreshCallback : global::Android.Runtime.IJavaObject
		{
			void OnTokenRefreshed(AccessToken accessToken);
			void OnTokenRefreshFailed(FacebookException exception);
		}
	}
}

namespace Xamarin.Facebook.Login
{
	public enum LoginBehavior
	{
		NativeWithFallback,
		NativeOnly,
		WebOnly
	}

	public class LoginResult : Java.Lang.Object
	{
		internal LoginResult(AccessToken accessToken, ICollection<string> recentlyGrantedPermissions)
		{
			AccessToken = accessToken;
			RecentlyGrantedPermissions = recentlyGrantedPermissions;
		}

		public AccessToken AccessToken { get; private set; }

		public ICollection<string> RecentlyGrantedPermissions { get; private set; }
	}

	public class LoginManager : Java.Lang.Object
	{
		/// <summary>
		/// The request code the login dialog's activity is started with.
		/// </summary>
		public const int LoginRequestCode = 64206;

		private ICollection<string> _asked = new string[0];

		public static LoginManager Instance { get; } = new LoginManager();

		public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
		{
			((CallbackManager)callbackManager).RegisterCallback(LoginRequestCode, (resultCode, data) =>
			{
				if (resultCode != (int)Result.Ok)
				{
					callback.OnCancel();
					return;
				}
				var permissions = new List<string>(_asked);
				if (AccessToken.CurrentAccessToken != null)
					foreach (var permission in AccessToken.CurrentAccessToken.Permissions)
						if (!permissions.Contains(permission))
							permissions.Add(permission);
				AccessToken.CurrentAccessToken = new AccessToken("stand-in-access-token", permissions);
				callback.OnSuccess(new LoginResult(AccessToken.CurrentAccessToken, new List<string>(_asked)));
			});
		}

		/// <summary>
		/// The behavior is ignored here; the real manager keeps it for the logins that follow.
		/// </summary>
		public LoginManager SetLoginBehavior(LoginBehavior loginBehavior)
		{
			return this;
		}

		public void LogInWithReadPermissions(Activity activity, ICollection<string> permissions)
		{
			LogIn(activity, permissions);
		}

		public void LogInWithPublishPermissions(Activity activity, ICollection<string> permissions)
		{
			LogIn(activity, permissions);
		}

		private void LogIn(Activity activity, ICollection<string> permissions)
		{
			_asked = permissions;
			activity.StartActivityForResult(new Intent("com.facebook.FacebookActivity"), LoginRequestCode);
		}

		public void LogOut()
		{
			AccessToken.CurrentAccessToken = null;
		}
	}
}

namespace Xamarin.Facebook.AppEvents
{
	public class AppEventsLogger : Java.Lang.Object
	{
		public static AppEventsLogger NewLogger(Context context, string applicationId)
		{
			return new AppEventsLogger();
		}

		public static void ActivateApp(Application application)
		{
		}

		public void LogEvent(string eventName, double valueToSum)
		{
		}

		public void LogEvent(string eventName, double valueToSum, Bundle parameters)
		{
		}

		public void LogPurchase(Java.Math.BigDecimal purchaseAmount, Java.Util.Currency currency)
		{
		}
	}
}

namespace Xamarin.Facebook.Share.Model
{
	public class GameRequestContent : Java.Lang.Object
	{
		public IList<string> Recipients { get; private set; }

		public class Builder : Java.Lang.Object
		{
			private readonly GameRequestContent _content = new GameRequestContent();

			/// <summary>
			/// Title and message are dropped here, unlike the real builder, which puts them in the
			/// request.
			/// </summary>
			public Builder SetTitle(string title)
			{
				return this;
			}

			public Builder SetMessage(string message)
			{
				return this;
			}

			public Builder SetRecipients(IList<string> recipients)
			{
				_content.Recipients = recipients;
				return this;
			}

			public Java.Lang.Object Build()
			{
				return _content;
			}
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	using Xamarin.Facebook.Share.Model;

	public class GameRequestDialog : Java.Lang.Object
	{
		/// <summary>
		/// The request code the game request dialog's activity is started with.
		/// </summary>
		public const int GameRequestCode = 64213;

		private readonly Activity _activity;
		private GameRequestContent _content;

		public GameRequestDialog(Activity activity)
		{
			_activity = activity;
		}

		public void RegisterCallback(ICallbackManager callbackManager, IFacebookCallback callback)
		{
			((CallbackManager)callbackManager).RegisterCallback(GameRequestCode, (resultCode, data) =>
			{
				if (resultCode == (int)global::Android.App.Result.Ok)
					callback.OnSuccess(new Result(_content.Recipients));
				else
					callback.OnCancel();
			});
		}

		public void Show(GameRequestContent content)
		{
			_content = content;
			_activity.StartActivityForResult(new Intent("com.facebook.FacebookActivity"), GameRequestCode);
		}

		public class Result : Java.Lang.Object
		{
			internal Result(IList<string> requestRecipients)
			{
				RequestRecipients = requestRecipients;
			}

			public IList<string> RequestRecipients { get; private set; }
		}
	}
}
