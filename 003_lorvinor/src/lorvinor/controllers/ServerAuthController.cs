using System;
using haxe.lang;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.log;
using lorvinor.logic.guest;
using lorvinor.servercommunication;
using lorvinor.servercommunication.commerrors;
using sydenor.common.controllers.infra;
namespace lorvinor.controllers
{
	/// <summary>
	/// Signs the player in on the game server, as a guest with the stored id or with the Facebook
	/// token, and completes with an AuthResult. On success the user's data is kept in the user
	/// data provider and the guest id is stored for the next start.
	/// </summary>
	public class ServerAuthController : ControllerWithResultBase1<AuthResult>
	{
		public ServiceCommunicator _serviceCommunicator;
		public UserDataProvider _userDataProvider;
		public AppDataProvider _appDataProvider;
		public GuestLoginHelper _guestLoginHelper;
		public ServerAuthController(ServiceCommunicator serviceCommunicator, UserDataProvider userDataProvider, AppDataProvider appDataProvider, GuestLoginHelper guestLoginHelper) : base()
		{
			this._serviceCommunicator = serviceCommunicator;
			this._userDataProvider = userDataProvider;
			this._appDataProvider = appDataProvider;
			this._guestLoginHelper = guestLoginHelper;
		}
		public override void onStart()
		{
			this._serviceCommunicator.onAuthentificateData.@add(new Closure(this, "handleAuthData", 1012567001));
			this._serviceCommunicator.onAuthentificateError.@add(new Closure(this, "handleAuthError", 1120938652));
			this.authenticate();
		}
		public override void onInitialize()
		{
		}
		public override void onDispose()
		{
		}
		public override void onStop()
		{
			this._serviceCommunicator.onAuthentificateData.@remove(new Closure(this, "handleAuthData", 1012567001));
			this._serviceCommunicator.onAuthentificateError.@remove(new Closure(this, "handleAuthError", 1120938652));
		}
		/// <summary>
		/// Player mode 1 signs in with the Facebook token, 0 as a guest.
		/// </summary>
		public virtual void authenticate()
		{
			string facebookToken = this._userDataProvider.accessToken;
			int playerMode = ( ( ( facebookToken != null ) && ( facebookToken != "" ) ) ? 1 : 0 );
			AppDataProvider app = this._appDataProvider;
			this._serviceCommunicator.authenticate(this._guestLoginHelper.getGuestUserId(), playerMode, app.notificationToken, facebookToken, app.deviceType, app.uniqueDeviceId, app.getAppModification(), app.trackerId, app.trackerDeviceId, app.campaignId, app.clickId, "0", "");
		}
		public virtual void handleAuthData(CyteDexerDTO user)
		{
			PFLog.LOGS.push("[TalleNo] AUTH: SUCCESS");
			if (( PFLog.LOGS.length > 150 ))
			{
				PFLog.LOGS.shift();
			}
			this._userDataProvider.set_userData(user);
			this._guestLoginHelper.saveUserId(this._userDataProvider.userId);
			this._guestLoginHelper.setFBToken(( this._userDataProvider.accessToken != null ));
			this.complete(new AuthResult(this, true, default(PFCommError)));
		}
		public virtual void handleAuthError(PFCommError error)
		{
			PFLog.LOGS.push(Runtime.concat("[TalleNo] AUTH ERROR: ", Std.@string(error.data)));
			if (( PFLog.LOGS.length > 150 ))
			{
				PFLog.LOGS.shift();
			}
			this.complete(new AuthResult(this, false, error));
		}
	}
	/// <summary>
	/// Outcome of a server sign-in: success, or the error the server answered.
	/// </summary>
	public class AuthResult : ControllerResultBase
	{
		public bool success;
		public PFCommError error;
		public AuthResult(ControllerBase controller, bool success, PFCommError error) : base(controller)
		{
			this.success = success;
			this.error = error;
		}
	}
}
