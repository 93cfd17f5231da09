/*
 * Starting the controller subscribes to the communicator's round-data and round-error signals,
 * then requests the current round for the stored user id and the numeric game id. Whichever signal
 * fires first is wrapped in a ContinueFtueGameResult and handed to complete. onStop detaches both
 * handlers. The result carries a type tag, the round on the Success path, and error data only on
 * the Error path.
 */
using System;
using haxe.lang;
namespace lorvinor.controllers.ftue
{
    /// <summary>
    /// Resumes the game the tutorial left open: asks the server for its current round and
    /// completes with a Success result carrying it, or an Error.
    /// </summary>
    public class ContinueFtueGameController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.controllers.ftue.ContinueFtueGameResult>
    {
        /// <summary>
        /// Must be set before onStart. It is parsed with Std.parseFloat, so a non-numeric value is
        /// sent as NaN.
        /// </summary>
        public string gameId;
        public global::lorvinor.servercommunication.GameTableServerCommunicator _serverCommunicator;
        public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
        public ContinueFtueGameController(global::lorvinor.servercommunication.GameTableServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider)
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
            // Both handlers are attached before the request is sent, so a reply delivered during
            // the call still reaches them.
            this._serverCommunicator.onGetCurrentPokerRoundData.add(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRound", 18054272));
            this._serverCommunicator.onGetCurrentPokerRoundError.add(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRoundError", 785411880));
            this._serverCommunicator.getCurrentPokerRound(this._userDataProvider.userId, global::Std.parseFloat(this.gameId), 15000);
        }
        public override void onStop()
        {
            // Removal builds new closures with the same target, method name and number as in
            // onStart, so they refer to the handlers added there.
            this._serverCommunicator.onGetCurrentPokerRoundData.remove(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRound", 18054272));
            this._serverCommunicator.onGetCurrentPokerRoundError.remove(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRoundError", 785411880));
        }
        public virtual void handleGetCurrentPokerRound(global::lorvinor.data.dto.PokerRoundInfoDTO currentPokerRound)
        {
            // On success errorData stays unset, and callers should read roundInfo instead.
            this.complete(new global::lorvinor.controllers.ftue.ContinueFtueGameResult(this, global::lorvinor.controllers.ftue.ContinueFtueGameResultType.Success, currentPokerRound));
        }
        public virtual void handleGetCurrentPokerRoundError(global::lorvinor.servercommunication.commerrors.PFCommError errorData)
        {
            // The constructor has no error parameter, so the Error result gets a default round and
            // errorData is assigned afterwards.
            global::lorvinor.controllers.ftue.ContinueFtueGameResult result = new global::lorvinor.controllers.ftue.ContinueFtueGameResult(this, global::lorvinor.controllers.ftue.ContinueFtueGameResultType.Error, default(global::lorvinor.data.dto.PokerRoundInfoDTO));
            result.errorData = errorData;
            this.complete(result);
        }
    }
    public class ContinueFtueGameResult : global::sydenor.common.controllers.infra.ControllerResultBase
    {
        public ContinueFtueGameResult(global::sydenor.common.controllers.infra.ControllerBase controller, global::lorvinor.controllers.ftue.ContinueFtueGameResultType type, global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo) : base(controller)
        {
            this.type = type;
            this.roundInfo = roundInfo;
        }
        public global::lorvinor.controllers.ftue.ContinueFtueGameResultType type;
        public global::lorvinor.data.dto.PokerRoundInfoDTO roundInfo;
        /// <summary>
        /// Filled only by handleGetCurrentPokerRoundError.
        /// </summary>
        public global::lorvinor.servercommunication.commerrors.PFCommError errorData;
    }
    public class ContinueFtueGameResultType : global::haxe.lang.Enum
    {
        public ContinueFtueGameResultType(int index) : base(index)
        {
        }
        /// <summary>
        /// Order matches the indices below. Success is 0 and Error is 1, so getTag on Error returns
        /// "Error".
        /// </summary>
        public static readonly string[] __hx_constructs = new string[]{"Success", "Error"};
        public static readonly global::lorvinor.controllers.ftue.ContinueFtueGameResultType Success = new global::lorvinor.controllers.ftue.ContinueFtueGameResultType(0);
        public static readonly global::lorvinor.controllers.ftue.ContinueFtueGameResultType Error = new global::lorvinor.controllers.ftue.ContinueFtueGameResultType(1);
        public override string getTag()
        {
            return global::lorvinor.controllers.ftue.ContinueFtueGameResultType.__hx_constructs[this.index];
        }
    }
}
