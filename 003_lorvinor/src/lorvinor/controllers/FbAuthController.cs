/*
 * Runs a Facebook-only sign-in. onStart subscribes to the IFacebook success, failure and cancel
 * events, then asks the login logic to log in with LoginController.FACEBOOK_SCOPE. A success
 * stores the access token and completes with it, while a failure or a cancel completes with null.
 * Each outcome unsubscribes first, and onStop unsubscribes again, which C# events tolerate.
 */
using haxe.lang;
using sydenor.common.controllers.infra;
using lorvinor.data.providers;

namespace lorvinor.controllers
{
	/// <summary>
	/// Signs in to Facebook only (no game-server login): completes with the access token, which is
	/// also kept in the user data, or with null when sign-in failed or was cancelled.
	/// </summary>
	public class FbAuthController : ControllerWithResultBase1<string>
	{
		public lorvinor.controllers.facebook.loginlogic.ILoginLogic _loginLogic;
		public VelvaDex.Haxe.Facebook.IFacebook _facebook;
		public UserDataProvider _userDataProvider;
		
		public FbAuthController(lorvinor.controllers.facebook.loginlogic.ILoginLogic loginLogic, VelvaDex.Haxe.Facebook.IFacebook facebook, UserDataProvider userDataProvider)
		{
			this._loginLogic = loginLogic;
			this._facebook = facebook;
			this._userDataProvider = userDataProvider;
		}
		
		public override void onInitialize()
		{
		}
		
		public override void onDispose()
		{
		}
		
		public override void onStart()
		{
			this._facebook.AuthenticationSuccess += this.onFacebookSuccess;
			this._facebook.AuthenticationFailed += this.onFacebookFailed;
			this._facebook.AuthenticationCancelled += this.onFacebookCancelled;
			// Handlers are attached before login starts, so an event raised during this call is
			// not missed.
			this._loginLogic.login(LoginController.FACEBOOK_SCOPE, false);
		}
		
		public override void onStop()
		{
			this.unsubscribe();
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
			// The token is stored before complete, so code reacting to the result already finds it
			// in the user data.
			this._userDataProvider.accessToken = accessToken;
			this.complete(accessToken);
		}
		
		public virtual void onFacebookFailed(string error)
		{
			// The error text is discarded, and a failure is handled exactly like a cancellation.
			this.onFacebookCancelled();
		}
		
		public virtual void onFacebookCancelled()
		{
			this.unsubscribe();
			this.complete(default(string));
		}
	}
}
