/*
 * Posts the player's user id and the version to the server when started, then completes with null
 * as soon as either the success signal or the error signal fires. The version must be set with
 * set_version before the controller starts, because onStart reads it once; if it is never set, it
 * is 0. The tutorial subclass adds nothing and behaves the same way.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// Tells the server the player has seen the server popups up to the given version, so they
    /// are not sent again. It completes either way, with null.
    /// </summary>
    public class UpdatePopupConsumptionController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<object>
    {
        public double version;
        public global::lorvinor.servercommunication.PlayerServerCommunicator _serverCommunicator;
        public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
        public UpdatePopupConsumptionController(global::lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider)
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
            this._serverCommunicator.onPostUpdatePopupConsumptionData.add(new global::haxe.lang.Closure(this, "handleConsumed", 1830063311));
            this._serverCommunicator.onPostUpdatePopupConsumptionError.add(new global::haxe.lang.Closure(this, "handleError", 2003917585));
            // The handlers are attached before the request is posted, so an answer raised during
            // the call still reaches them.
            this._serverCommunicator.postUpdatePopupConsumption(this._userDataProvider.userId, this.version);
        }
        public override void onStop()
        {
            this._serverCommunicator.onPostUpdatePopupConsumptionData.remove(new global::haxe.lang.Closure(this, "handleConsumed", 1830063311));
            this._serverCommunicator.onPostUpdatePopupConsumptionError.remove(new global::haxe.lang.Closure(this, "handleError", 2003917585));
        }
        public virtual void handleConsumed()
        {
            this.complete(null);
        }
        public virtual void handleError(object error)
        {
            // The error is dropped and the result is null, exactly as on success, so callers
            // cannot tell the two cases apart.
            this.complete(null);
        }
        public virtual double set_version(double value)
        {
            // Returns the stored value, in property-setter style.
            return this.version = value;
        }
    }
    /// <summary>
    /// The same for the tutorial's popup.
    /// </summary>
    public class UpdateFtuePopupConsumptionController : global::lorvinor.controllers.UpdatePopupConsumptionController
    {
        public UpdateFtuePopupConsumptionController(global::lorvinor.servercommunication.PlayerServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider) : base(serverCommunicator, userDataProvider)
        {
        }
    }
}
