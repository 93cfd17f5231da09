/*
 * Asks the player server communicator for the current user id's settings and waits on its two
 * signals. The data signal stores the settings on the user data provider, the error signal drops
 * the error, and either one completes the Unit result. onStop then detaches both handlers.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// Loads the player's settings into the user data provider. It completes either way: without
    /// an answer the settings stay as they were.
    /// </summary>
    public class PlayerSettingsController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::Unit>
    {
        public global::lorvinor.servercommunication.PlayerServerCommunicator _serverCommunicator;
        public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
        public PlayerSettingsController(global::lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider)
        {
            this._serverCommunicator = serverCommunicator;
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
            // Handlers are attached before the request is sent, so an answer raised during
            // getPlayerSettings still reaches them.
            this._serverCommunicator.onGetPlayerSettingsData.add(new global::haxe.lang.Closure(this, "handleSettings", 1596305384));
            this._serverCommunicator.onGetPlayerSettingsError.add(new global::haxe.lang.Closure(this, "handleSettingsError", 349578224));
            this._serverCommunicator.getPlayerSettings(this._userDataProvider.userId);
        }
        public override void onStop()
        {
            // Built with the same target, method name and number as in onStart, to detach the
            // handlers added there.
            this._serverCommunicator.onGetPlayerSettingsData.remove(new global::haxe.lang.Closure(this, "handleSettings", 1596305384));
            this._serverCommunicator.onGetPlayerSettingsError.remove(new global::haxe.lang.Closure(this, "handleSettingsError", 349578224));
        }
        public virtual void handleSettings(global::lorvinor.data.dto.PlayerSettingsDTO settings)
        {
            this._userDataProvider.userSettings = settings;
            this.complete(global::Unit.NOTHING);
        }
        public virtual void handleSettingsError(global::lorvinor.servercommunication.commerrors.PFCommError error)
        {
            // Completing here rather than failing lets the caller's chain go on even when the
            // server answers with an error.
            this.complete(global::Unit.NOTHING);
        }
    }
}
