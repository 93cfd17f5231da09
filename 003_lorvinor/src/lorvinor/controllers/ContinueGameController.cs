/*
 * Fetches the current poker round for one game and reports it as a ContinueGameResult. A caller
 * sets gameId, then the controller base drives onStart. onStart subscribes
 * handleGetCurrentPokerRound and handleGetCurrentPokerRoundError to the server communicator's
 * signals and requests the round for the stored user id. Whichever handler fires logs a line to
 * PFLog.LOGS and Debug, builds a Success or Error result and passes it to complete. onStop
 * detaches both handlers, and an exception thrown while subscribing or requesting is handed to a
 * fault function.
 */
using System;

using haxe.lang;

namespace lorvinor.controllers
{
    public class ContinueGameController : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::lorvinor.controllers.ContinueGameResult>
    {
        /// <summary>
        /// Game id as text; it is parsed with Std.parseFloat when the request is sent, so it must
        /// be assigned before onStart.
        /// </summary>
        public string gameId;
        
        public global::lorvinor.servercommunication.GameTableServerCommunicator _serverCommunicator;
        
        public global::lorvinor.data.providers.UserDataProvider _userDataProvider;
        
        public ContinueGameController(global::lorvinor.servercommunication.GameTableServerCommunicator serverCommunicator, global::lorvinor.data.providers.UserDataProvider userDataProvider)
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
            // One shared function instance is kept in the static __hx_current field; it is created
            // on the first onStart and reused on every later call.
            global::lorvinor.controllers.ContinueGameController_onStart_534__Fun cachedSave;
            if (global::lorvinor.controllers.ContinueGameController_onStart_534__Fun.__hx_current != null)
            {
                cachedSave = global::lorvinor.controllers.ContinueGameController_onStart_534__Fun.__hx_current;
            }
            else
            {
                cachedSave = new global::lorvinor.controllers.ContinueGameController_onStart_534__Fun();
                global::lorvinor.controllers.ContinueGameController_onStart_534__Fun.__hx_current = cachedSave;
            }
            
            global::haxe.lang.Function save = cachedSave;
            // The fault function wraps the shared one and is invoked only from the catch block
            // below.
            global::haxe.lang.Function faultHandler = new global::lorvinor.controllers.ContinueGameController_onStart_365__Fun(((global::haxe.lang.Function) (save) ));
            try
            {
                // Both listeners are added before the request goes out, so a reply or error
                // dispatched during getCurrentPokerRound already has a handler.
                this._serverCommunicator.onGetCurrentPokerRoundData.add(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRound", 18054272));
                this._serverCommunicator.onGetCurrentPokerRoundError.add(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRoundError", 785411880));
                this._serverCommunicator.getCurrentPokerRound(this._userDataProvider.userId, global::Std.parseFloat(this.gameId), 15000);
            }
            
            catch (global::System.Exception caughtException){
                // The raw exception is recorded in Exceptions.exception first; a HaxeException is
                // then unwrapped to its payload, and any other exception is passed unchanged.
                global::haxe.lang.Exceptions.exception = caughtException;
                global::haxe.lang.Function runFault = faultHandler;
                object e = ( (( caughtException is global::haxe.lang.HaxeException )) ? (( (global::haxe.lang.HaxeException) (caughtException) )).obj : caughtException );
                {
                    runFault.__hx_invoke1_o(0.0, e);
                }
            }
            
        }
        
        
        public override void onStop()
        {
            // Removal uses new closures that name the same target and method as the ones added in
            // onStart.
            this._serverCommunicator.onGetCurrentPokerRoundData.remove(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRound", 18054272));
            this._serverCommunicator.onGetCurrentPokerRoundError.remove(new global::haxe.lang.Closure(this, "handleGetCurrentPokerRoundError", 785411880));
        }
        
        
        public virtual void handleGetCurrentPokerRound(global::lorvinor.data.dto.PokerRoundInfoDTO currentPokerRound)
        {
            string logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "Get Current Poker Round: SUCCESS");
            // LOGS is trimmed from the front once it passes 150 entries, so the 151st push drops
            // the oldest entry and leaves 150.
            global::lorvinor.log.PFLog.LOGS.push(logLine);
            if (global::lorvinor.log.PFLog.LOGS.length > 150)
            {
                global::lorvinor.log.PFLog.LOGS.shift();
            }
            
            global::momo.debug.Debug._logger.__log(global::Std.@string(logLine), 8, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetCurrentPokerRound", "pf.controllers.ContinueGameController", "ContinueGameController.hx"}, new int[]{1981972957}, new double[]{53.0}));
            // A success result carries the round DTO and leaves errorData at its default.
            global::lorvinor.controllers.ContinueGameResult result = new global::lorvinor.controllers.ContinueGameResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.ContinueGameResultType.Success, currentPokerRound);
            this.complete(result);
        }
        
        
        public virtual void handleGetCurrentPokerRoundError(global::lorvinor.servercommunication.commerrors.PFCommError errorData)
        {
            // The message embeds the error's type and data, both converted with Std.string.
            string m = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("Get Current Poker Round: ERROR (", global::Std.@string(errorData.type)), "): "), global::Std.@string(errorData.data));
            string logLine = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), m);
            global::lorvinor.log.PFLog.LOGS.push(logLine);
            if (global::lorvinor.log.PFLog.LOGS.length > 150)
            {
                global::lorvinor.log.PFLog.LOGS.shift();
            }
            
            global::momo.debug.Debug._logger.__log(global::Std.@string(logLine), 4, new global::haxe.lang.DynamicObject(new int[]{302979532, 1547539107, 1648581351}, new object[]{"handleGetCurrentPokerRoundError", "pf.controllers.ContinueGameController", "ContinueGameController.hx"}, new int[]{1981972957}, new double[]{60.0}));
            global::lorvinor.controllers.ContinueGameResult result = new global::lorvinor.controllers.ContinueGameResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), global::lorvinor.controllers.ContinueGameResultType.Error, default(global::lorvinor.data.dto.PokerRoundInfoDTO));
            // errorData is set after construction because the result constructor resets it;
            // roundInfo stays at its default for errors.
            result.errorData = errorData;
            this.complete(result);
        }
        
        
        /// <summary>
        /// Assigns gameId and returns the value it was given.
        /// </summary>
        public virtual string set_gameId(string value)
        {
            return this.gameId = value;
        }
        
        
    }
}
