/*
 * Signs the player out in one synchronous step on start: the Facebook session is ended through the
 * login logic, the stored token and user data are cleared, the guest helper's Facebook flag is
 * turned off, and the Unit result completes before onStart returns.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// Logs the player out of Facebook and forgets the token, so the next login is a guest's.
    /// </summary>
    public class LogoutController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::Unit>
    {
        public global::lorvinor.controllers.facebook.loginlogic.ILoginLogic _loginLogic;
        public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
        public global::lorvinor.logic.guest.GuestLoginHelper _guestLoginHelper;
        public LogoutController(global::lorvinor.controllers.facebook.loginlogic.ILoginLogic loginLogic, global::lorvinor.data.providers.UserDataProvider userDataProvider, global::lorvinor.logic.guest.GuestLoginHelper guestLoginHelper)
        {
            this._loginLogic = loginLogic;
            this._userDataProvider = userDataProvider;
            this._guestLoginHelper = guestLoginHelper;
        }
        public override void onInitialize()
        {
        }
        public override void onDispose()
        {
        }
        public override void onStop()
        {
        }
        public override void onStart()
        {
            this._loginLogic.logout();
            this._userDataProvider.accessToken = null;
            // With no user data, the next LoginController start sets _connecting to false and
            // treats the login as a first login rather than a connect.
            this._userDataProvider.set_userData(null);
            this._guestLoginHelper.setFBToken(false);
            this.complete(global::Unit.NOTHING);
        }
    }
}
