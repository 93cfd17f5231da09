using System;
using haxe.lang;
using lorvinor.controllers.facebook.loginlogic;
using lorvinor.data.providers;
using lorvinor.log;
using lorvinor.logic.guest;
using lorvinor.servercommunication.commerrors;
using sm.shared;
using sydenor.common.controllers.infra;
namespace lorvinor.controllers
{
	/// <summary>
	/// Logs the player in and completes with a LoginResult. A player who had connected Facebook,
	/// or a signed-in guest who asks to connect, logs in with Facebook first; a cancelled or
	/// failed Facebook login leaves a new player a guest. The server sign-in runs in a
	/// ServerAuthController.
	/// </summary>
	public class LoginController : UIControllerWithResultBase1<LoginResult>
	{
		public static global::Array<object> FACEBOOK_SCOPE = new global::Array<object>(new object[]{"public_profile", "email", "user_friends"});
		public ControllerFactory _controllerFactory;
		public ILoginLogic _loginLogic;
		public VelvaDex.Haxe.Facebook.IFacebook _facebook;
		public UserDataProvider _userDataProvider;
		public GuestLoginHelper _guestLoginHelper;
		public SessionDataProvider _sessionDataProvider;
		public bool _connecting;
		public LoginController(UIFactory uiFactory, ControllerFactory controllerFactory, ILoginLogic loginLogic, VelvaDex.Haxe.Facebook.IFacebook facebook, UserDataProvider userDataProvider, GuestLoginHelper guestLoginHelper, SessionDataProvider sessionDataProvider) : base(uiFactory, null)
		{
			this._sessionDataProvider = sessionDataProvider;
			this._controllerFactory = controllerFactory;
			this._loginLogic = loginLogic;
			this._facebook = facebook;
			this._userDataProvider = userDataProvider;
			this._guestLoginHelper = guestLoginHelper;
		}
		public override void onStart()
		{
			// Someone already signed in asks for Facebook: that is a connect.
			this._connecting = ( this._userDataProvider.get_userData() != null );
			if (( this._connecting || this._guestLoginHelper.hasFBAccessToken() ))
			{
				this.loginWithFacebook();
			}
			else
			{
				this.serverAuth();
			}
		}
		public override void onInitialize()
		{
		}
		public override void onDispose()
		{
		}
		public override void onStop()
		{
			this.unsubscribe();
		}
		public virtual void loginWithFacebook()
		{
			this._facebook.AuthenticationSuccess += this.onFacebookSuccess;
			this._facebook.AuthenticationFailed += this.onFacebookFailed;
			this._facebook.AuthenticationCancelled += this.onFacebookCancelled;
			// The permissions the server answered at launch (PostClientTrackingDataOnLaunch).
			this._loginLogic.login(this._sessionDataProvider.getFBReadPermissions().concat(this._sessionDataProvider.getFBWritePermissions()), this._connecting);
		}
		public virtual void unsubscribe()
		{
			this._facebook.AuthenticationSuccess -= this.onFacebookSuccess;
			this._facebook.AuthenticationFailed -= this.onFacebookFailed;
			this._facebook.AuthenticationCancelled -= this.onFacebookCancelled;
		}
		public virtual void onFacebookSuccess(string accessToken)
		{
			this.unsubscribe();
			this._userDataProvider.accessToken = accessToken;
			this.serverAuth();
		}
		public virtual void onFacebookFailed(string error)
		{
			this.addLog(Runtime.concat("Facebook login failed: ", error));
			this.onFacebookCancelled();
		}
		/// <summary>
		/// A connect ends unsuccessful and the guest stays signed in; a first login goes on as a
		/// guest.
		/// </summary>
		public virtual void onFacebookCancelled()
		{
			this.unsubscribe();
			this._userDataProvider.accessToken = null;
			this._guestLoginHelper.setFBToken(false);
			if (this._connecting)
			{
				this.complete(new LoginResult(this, false, true, default(PFCommError)));
			}
			else
			{
				this.serverAuth();
			}
		}
		public virtual void serverAuth()
		{
			ServerAuthController serverAuthController = this._controllerFactory.createEx<ServerAuthController>(typeof(ServerAuthController), null).withContext(this.get_viewContext()).build();
			this.addController(serverAuthController);
			hxasync.tools.AsyncCallStack.csWrap<AuthResult>(serverAuthController.get_result()).continueWith<object>((hxasync.Task<AuthResult> task) =>
			{
				this.removeController(serverAuthController);
				if (( task.get_isFaulted() || task.get_isCancelled() ))
				{
					this.complete(new LoginResult(this, false, false, default(PFCommError)));
				}
				else
				{
					AuthResult result = task.get_result().@value;
					this.complete(new LoginResult(this, result.success, false, result.error));
				}
				return null;
			}, null, null);
		}
		public virtual void addLog(string text)
		{
			PFLog.LOGS.push(Runtime.concat("[TalleNo] ", text));
			if (( PFLog.LOGS.length > 150 ))
			{
				PFLog.LOGS.shift();
			}
		}
	}
	/// <summary>
	/// Outcome of a login: whether the player is signed in on the server, whether the Facebook
	/// login was cancelled, and the server's error.
	/// </summary>
	public class LoginResult : ControllerResultBase
	{
		public bool success;
		public bool cancelled;
		public PFCommError error;
		public LoginResult(ControllerBase controller, bool success, bool cancelled, PFCommError error) : base(controller)
		{
			this.success = success;
			this.cancelled = cancelled;
			this.error = error;
		}
	}
}
