/*
 * Registers the player for a live game through the game table server communicator and turns its
 * data or error signal into a RegisterGameResult; the handlers are attached in onStart before the
 * request and detached in onStop.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers
{
    /// <summary>
    /// Seats the player at an online table with the given buy-in (at a new table when asked) and
    /// completes with the table's first round, or with the server's error.
    /// </summary>
    public class RegisterGameController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.controllers.RegisterGameResult>
    {
        /// <summary>
        /// The buy-in amount sent to the server; the caller sets it before the controller starts,
        /// as the root controller does with the selected buy-in or the table's minimum.
        /// </summary>
        public double minBuyIn;
        /// <summary>
        /// Left false unless the caller sets it before start; it is sent as the request's new-table
        /// flag.
        /// </summary>
        public bool isNewTable;
        public global::lorvinor.servercommunication.GameTableServerCommunicator _serverCommunicator;
        public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
        public global::lorvinor.data.providers.SessionDataProvider _sessionDataProvider;
        public RegisterGameController(global::lorvinor.servercommunication.GameTableServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider, global::lorvinor.data.providers.SessionDataProvider sessionDataProvider)
        {
            this._serverCommunicator = serverCommunicator;
            this._userDataProvider = userDataProvider;
            this._sessionDataProvider = sessionDataProvider;
        }
        public override void onInitialize()
        {
        }
        public override void onDispose()
        {
        }
        public override void onStart()
        {
            this._serverCommunicator.onRegisterOnlineGameData.add(new global::haxe.lang.Closure(this, "handleRegistered", 1150263585));
            this._serverCommunicator.onRegisterOnlineGameError.add(new global::haxe.lang.Closure(this, "handleRegisterError", 1712006337));
            // The session's ping duration is sent with the request alongside the user id, buy-in
            // and new-table flag.
            this._serverCommunicator.registerOnlineGame(this._userDataProvider.userId, this.minBuyIn, this.isNewTable, this._sessionDataProvider.getPingDuration());
        }
        public override void onStop()
        {
            this._serverCommunicator.onRegisterOnlineGameData.remove(new global::haxe.lang.Closure(this, "handleRegistered", 1150263585));
            this._serverCommunicator.onRegisterOnlineGameError.remove(new global::haxe.lang.Closure(this, "handleRegisterError", 1712006337));
        }
        public virtual void handleRegistered(global::lorvinor.data.dto.RegisterLiveGameResponseDTO data)
        {
            // Only the response's poker round is kept; the root controller reads its game id to
            // open the table.
            this.complete(new global::lorvinor.controllers.RegisterGameResult(this, global::lorvinor.controllers.RegisterGameResultType.Success, data.pokerRound));
        }
        public virtual void handleRegisterError(global::lorvinor.servercommunication.commerrors.PFCommError error)
        {
            // An error result has no round info, so callers must check the type before reading
            // roundInfo; the server's error is attached as errorData.
            global::lorvinor.controllers.RegisterGameResult result = new global::lorvinor.controllers.RegisterGameResult(this, global::lorvinor.controllers.RegisterGameResultType.Error, default(global::lorvinor.data.dto.PokerRoundInfoDTO));
            result.errorData = error;
            this.complete(result);
        }
    }
}
