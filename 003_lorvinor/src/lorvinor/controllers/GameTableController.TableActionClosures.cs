/*
 * Closures over a GameTableController, each a haxe.lang.Function subclass that stores its captured
 * values in public fields through its constructor and does its work when invoked. Two of them
 * continue popup tasks: they check the task for fault or cancel, forward the error to a captured
 * one-argument handler, and otherwise remove the popup's controller and act on the result. Most of
 * the zero-argument steps route __hx_invoke0_o to a Delegate method. Many of those push a
 * "[TalleNo] " entry onto the shared PFLog.LOGS list, trimmed to 150 entries, before calling the
 * controller, its scene or its helpers. The rest return values: a chat-group filter returns a
 * bool, and a blind-action builder returns the step to run.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162
namespace lorvinor.controllers {
	/// <summary>
	/// Continuation run when the buy-in popup task completes; it handles the popup result for the
	/// table controller.
	/// </summary>
	public class GameTableController_showBuyInPopup_33__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The base arguments declare a one-argument function, which matches the __hx_invoke1_o
		/// override below. The controller and the error handler are stored as given, with no null
		/// check.
		/// </summary>
		public GameTableController_showBuyInPopup_33__Fun(global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument comes either as a dynamic object or through the float slot; both are
			// cast to the buy-in task type.
			global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult> task = ((global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult>) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult>) ((object) (__fn_float1))) : ((global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult>) (__fn_dyn1))) );
			// A faulted or cancelled task is passed to the shared error handler with the task's
			// error, and no controller is removed on that path.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				// The error is passed in the dynamic slot, with 0 in the unused float slot. The
				// method returns before the result is read, so a faulted task's result is never
				// touched.
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
				return default(object);
			}
			else {
				global::lorvinor.presenters.BuyInPopupResult result = default(global::lorvinor.presenters.BuyInPopupResult);
				
				// The result is read through its value field. This happens only after the fault
				// and cancel check above has ruled out a failed task.
				result = task.get_result().value;
				// The buy-in controller is removed and its field cleared before any branch below,
				// so it never outlives the popup result whatever the table state.
				this._g.removeController(this._g._currentBuyInController);
				this._g._currentBuyInController = null;
				// errorMessage stays null, so the conditional at the end adds an empty string. The
				// entry reads like "[TalleNo] Buy in popup closed with type = Selected and buy in
				// = 500".
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("Buy in popup closed with type = ", global::Std.@string(result.type)), " and buy in = "), global::haxe.lang.Runtime.toString(result.buyIn.toDynamic()))), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				// PFLog.LOGS is a static list shared by every closure in this file. Push appends
				// to the end, and shift takes from the front, so the oldest entry is the one
				// dropped.
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				// The log is capped at 150 entries: once a push makes it 151, the oldest entry is
				// dropped, so the newest 150 are kept.
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// When the round data is invalid, the popup result is ignored apart from logging
				// and the empty-table popup is shown.
				if (this._g._gameTableProcessor.invalidPokerRoundData) {
					this._g.showEmptyTablePopup();
				}
				else {
					// User state is read once here, so the logged flags and the branch below both
					// use the same value.
					int initialUserState = this._g._gameTableProcessor.userState;
					// The result type is compared by reference against the Selected enum value. A
					// Closed or any other type skips the whole block, including the second log
					// entry.
					if (( ( (object) result.type ) == ( (object) global::lorvinor.presenters.BuyInPopupResultType.Selected ) )) {
						// These two flags are used only for the log entry. They use the same tests
						// as the branch below, so the log matches the branch that runs.
						bool rebuyNeeded = ( initialUserState == 4 );
						bool isBuyInNeeded = ( initialUserState == 1 );
						object errorMessage1 = null;
						string fullText1 = null;
						// For user state 4 the entry reads "[TalleNo] After buyin popup
						// rebuyNeeded = true and isBuyInNeeded = false". For any state other than
						// 1 or 4, both flags are false.
						fullText1 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("After buyin popup rebuyNeeded = ", global::Std.@string(rebuyNeeded)), " and isBuyInNeeded = "), global::Std.@string(isBuyInNeeded))), ( ( errorMessage1 != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage1))) : (string.Empty) ));
						global::lorvinor.log.PFLog.LOGS.push(fullText1);
						if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
							global::lorvinor.log.PFLog.LOGS.shift();
						}
						
						// State 4 leads to a rebuy and state 1 to joining the game, both with the
						// chosen buy-in; any other state, or a result type other than Selected,
						// does nothing after logging.
						if (( initialUserState == 4 )) {
							// Both calls pass the chosen amount unwrapped through buyIn.value. The
							// log entry above uses buyIn.toDynamic() to format the same amount
							// instead.
							this._g.onRebuy(result.buyIn.value);
						}
						else if (( initialUserState == 1 )) {
							this._g.joinGame(result.buyIn.value);
						}
						
					}
					
				}
				
				// Every non-failed path ends here with a null return, whichever branches ran.
				return default(object);
			}
			
		}
		
		
		/// <summary>
		/// The controller this continuation acts on. The continuation reads its buy-in controller
		/// field and its table processor, and calls its removal, popup, rebuy and join methods.
		/// </summary>
		public global::lorvinor.controllers.GameTableController _g;
		
		/// <summary>
		/// One-argument handler that receives the task's error on the faulted or cancelled path.
		/// </summary>
		public global::haxe.lang.Function ___tryCatch;
		
	}
	
	
	/// <summary>
	/// Rethrows the captured error wrapped as a Haxe exception when invoked.
	/// </summary>
	public class GameTableController_showProfilePopup_539__Fun : haxe.lang.Function {
		
		/// <summary>
		/// Zero-argument function; the only thing it holds is the error it was built with.
		/// </summary>
		public GameTableController_showProfilePopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override object __hx_invoke0_o() {
			{
				// Invoking this closure always throws and never returns a value. The stored error
				// is wrapped into a Haxe exception first.
				throw haxe.lang.HaxeException.wrap(this.err);
			}
		}
		
		
		/// <summary>
		/// The error given to the constructor, kept until the closure is invoked.
		/// </summary>
		public object err;
		
	}
	
	
	/// <summary>
	/// Continuation for the profile popup task: on success the profile controller is removed; on
	/// fault or cancel the error goes to the error handler and the controller is left in place.
	/// </summary>
	public class GameTableController_showProfilePopup_33__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The profile controller is captured as its own field. The removal below therefore targets
		/// this exact instance, where the buy-in continuation reads a controller field off _g
		/// instead.
		/// </summary>
		public GameTableController_showProfilePopup_33__Fun(global::lorvinor.controllers.LoadAndShowProfilePopupController playerProfileController, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.playerProfileController = playerProfileController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The same dual-slot cast as in the buy-in continuation, here for a Unit task. Only
			// the task's status and error are used, never its result.
			global::hxasync.Task<global::Unit> task = ((global::hxasync.Task<global::Unit>) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1))) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1))) );
			if (task.get_isFaulted() || task.get_isCancelled()) {
				// On a faulted or cancelled task, the error is handed to the captured handler, and
				// playerProfileController stays registered with _g.
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), task.get_error());
				return default(object);
			}
			else {
				// Success means only that the task finished without fault or cancel. The
				// controller is removed and nothing else happens.
				this._g.removeController(this.playerProfileController);
				return default(object);
			}
			
		}
		
		
		/// <summary>
		/// The controller that loaded and showed the profile popup, removed when the task succeeds.
		/// </summary>
		public global::lorvinor.controllers.LoadAndShowProfilePopupController playerProfileController;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		public global::haxe.lang.Function ___tryCatch;
		
	}
	
	
	/// <summary>
	/// Deferred step that removes each listed player from the table in list order, logging one
	/// entry per player id.
	/// </summary>
	public class GameTableController_removePlayersAction_1342__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The list of leaving players is stored by reference, so entries added to it before the
		/// step runs are also removed.
		/// </summary>
		public GameTableController_removePlayersAction_1342__Fun(global::Array<int> leavedPlayers, global::lorvinor.controllers.GameTableController _g1) : base(0, 0) {
			this.leavedPlayers = leavedPlayers;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				// The index is advanced right after the id is read, so each iteration works on a
				// copy of the current element. An empty list logs nothing and removes nothing.
				int i = 0;
				Array<int> list = this.leavedPlayers;
				while (( i < list.length )) {
					int playerId = list[i];
					i = ( i + 1 );
					object errorMessage = null;
					string fullText = null;
					// One entry per player, for example "[TalleNo] REMOVE PLAYER #7". It is pushed
					// before the removal, so it is already logged if removePlayerFromTable throws.
					fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("REMOVE PLAYER #", global::haxe.lang.Runtime.toString(playerId))), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
					global::lorvinor.log.PFLog.LOGS.push(fullText);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					
					// Players are removed from the scene in list order, one call per id. Duplicate
					// ids in the list produce repeated calls.
					this._g1._gameScene.removePlayerFromTable(playerId);
				}
				
			}
			
		}
		
		
		public global::Array<int> leavedPlayers;
		
		public global::lorvinor.controllers.GameTableController _g1;
		
	}
	
	
	/// <summary>
	/// Deferred step that adds the new players, leaving the optional flag unset.
	/// </summary>
	public class GameTableController_addPlayersAction_1351__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The new players arrive as an untyped object array and are passed on unchanged.
		/// </summary>
		public GameTableController_addPlayersAction_1351__Fun(global::Array<object> newPlayers, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.newPlayers = newPlayers;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				// The second argument is an empty Null<bool>, so addPlayers receives no value for
				// its flag rather than false.
				this._g.addPlayers(this.newPlayers, default(global::haxe.lang.Null<bool>));
			}
			
		}
		
		
		public global::Array<object> newPlayers;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that logs "[TalleNo] Update USER STATE" and then asks the controller to refresh the
	/// user state. Its only captured value is the controller.
	/// </summary>
	public class GameTableController_updateUserStateAction_1390__Fun : haxe.lang.Function {
		
		public GameTableController_updateUserStateAction_1390__Fun(global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "Update USER STATE"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// The log entry is pushed before the refresh, so it is recorded even if
				// updateUserState throws.
				this._g.updateUserState();
			}
			
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// The pending action id is read when the step runs, not when it is built, so it reflects any
	/// change made in between.
	/// </summary>
	public class GameTableController_updateBottomPanelAction_1403__Fun : haxe.lang.Function {
		
		/// <summary>
		/// Only the optional-actions data is captured. The pending action id is fetched from the
		/// helper when the step runs.
		/// </summary>
		public GameTableController_updateBottomPanelAction_1403__Fun(global::lorvinor.data.dto.OptionalActionsDTO actionsInfo, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.actionsInfo = actionsInfo;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				// pendingActionId is read here for the log and again as the argument below, with
				// only the log push between the two reads.
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("Update BOTTOM PANEL: pendingActionId = ", global::haxe.lang.Runtime.toString(this._g._pokerActionsHelper.pendingActionId))), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// The captured actions info and the current pending id go to the controller
				// together.
				this._g.updateBottomPanel(this.actionsInfo, this._g._pokerActionsHelper.pendingActionId);
			}
			
		}
		
		
		public global::lorvinor.data.dto.OptionalActionsDTO actionsInfo;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that logs "[TalleNo] updateUserLevelAction | updateUserLevel" and then passes the
	/// captured experience data to the controller.
	/// </summary>
	public class GameTableController_updateUserLevelAction_1427__Fun : haxe.lang.Function {
		
		public GameTableController_updateUserLevelAction_1427__Fun(global::lorvinor.data.dto.PlayerExperienceDTO levelData, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.levelData = levelData;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "updateUserLevelAction | updateUserLevel"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// levelData is forwarded as captured. No null check happens here.
				this._g.updateUserLevel(this.levelData);
			}
			
		}
		
		
		public global::lorvinor.data.dto.PlayerExperienceDTO levelData;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that logs "[TalleNo] Update CHAT STATE" and then passes the captured chat group ids to
	/// the controller.
	/// </summary>
	public class GameTableController_updateChatStateAction_1441__Fun : haxe.lang.Function {
		
		public GameTableController_updateChatStateAction_1441__Fun(global::Array<int> chatGroups, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.chatGroups = chatGroups;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "Update CHAT STATE"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// The group array is passed by reference, so later changes to it made by the
				// caller are visible here.
				this._g.updateChatState(this.chatGroups);
			}
			
		}
		
		
		public global::Array<int> chatGroups;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// One-argument function whose result is a bool; the base arguments declare arity 1.
	/// </summary>
	public class GameTableController_updateChatState_1452__Fun : haxe.lang.Function {
		
		public GameTableController_updateChatState_1452__Fun(global::lorvinor.controllers.GameTableController _g) : base(1, 0) {
			this._g = _g;
		}
		
		
		/// <summary>
		/// Filter that keeps a chat group only if screen 1 lists it; when the helper returns null
		/// for that screen, every group is rejected.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The id is taken from the float slot when the dynamic slot is undefined, and
			// otherwise converted with Runtime.toInt. Either way it goes through double to int.
			int groupId = ((int) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((double) (__fn_float1)) : ((double) (global::haxe.lang.Runtime.toInt(__fn_dyn1)))) );
			// The group list is fetched on every call, so filtering N groups asks the helper N
			// times. Each call uses whatever screen 1 lists at that moment.
			Array<int> arr = this._g._chatHelper.getGroupsFromScreen(1);
			if (( arr != null )) {
				// indexOf returns -1 when the id is absent. With groups [2, 5], id 5 gives index 1
				// and true, while id 3 gives -1 and false.
				return ( arr.indexOf(groupId, default(global::haxe.lang.Null<int>)) >= 0 );
			}
			
			return false;
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that hides the bottom chat on the scene without writing a log entry.
	/// </summary>
	public class GameTableController_hideBottomChatPanelAction_1477__Fun : haxe.lang.Function {
		
		public GameTableController_hideBottomChatPanelAction_1477__Fun(global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				this._g._gameScene.hideBottomChat();
			}
			
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that logs "[TalleNo] Update HAND STRENGTH" and then hands the captured hand data and
	/// player list to the controller.
	/// </summary>
	public class GameTableController_updateHandMeterAction_1483__Fun : haxe.lang.Function {
		
		public GameTableController_updateHandMeterAction_1483__Fun(global::Array<object> players, global::lorvinor.data.dto.HandOMeterDTO handInfo, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.players = players;
			this.handInfo = handInfo;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "Update HAND STRENGTH"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				// The controller takes the hand info first and the players second, which is the
				// reverse of the constructor's parameter order.
				this._g.updateHandMeter(this.handInfo, this.players);
			}
			
		}
		
		
		public global::Array<object> players;
		
		public global::lorvinor.data.dto.HandOMeterDTO handInfo;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Forces each seated player's state from the initial stack; the flag passed as true here is
	/// left unset in the sync step.
	/// </summary>
	public class GameTableController_forceUpdatePlayersStateAction_1501__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The players arrive as an untyped array. Each element is cast to PlayerInTableDTO while
		/// the step runs, not when it is built.
		/// </summary>
		public GameTableController_forceUpdatePlayersStateAction_1501__Fun(global::Array<object> players, global::lorvinor.controllers.GameTableController _g1) : base(0, 0) {
			this.players = players;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "FORCE UPDATE PLAYERS:"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				{
					int i = 0;
					Array<object> list = this.players;
					while (( i < list.length )) {
						// The cast happens inside the loop, so an element of another type makes
						// the cast throw partway through the list.
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (list[i]) );
						i = ( i + 1 );
						// Players with a negative table position or seat are skipped; position 0
						// is included here.
						if (( ( player.tablePosition >= 0 ) && ( player.Seat >= 0 ) )) {
							object errorMessage1 = null;
							string fullText1 = null;
							// For example, "[TalleNo] PLAYER #2 (id): 1500", showing the initial
							// stack rather than the current one.
							fullText1 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("PLAYER #", global::haxe.lang.Runtime.toString(player.tablePosition)), " ("), global::haxe.lang.Runtime.toString(player.CyteDexerId)), "): "), global::haxe.lang.Runtime.toString(player.InitialStack))), ( ( errorMessage1 != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage1))) : (string.Empty) ));
							global::lorvinor.log.PFLog.LOGS.push(fullText1);
							if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
								global::lorvinor.log.PFLog.LOGS.shift();
							}
							
							// The fourth argument is a set Null<bool> holding true. The table
							// position chooses the seat, and HasCards is passed straight through.
							this._g1._gameScene.forceUpdatePlayerState(player.tablePosition, player.InitialStack, player.HasCards, new global::haxe.lang.Null<bool>(true, true));
						}
						
					}
					
				}
				
			}
			
		}
		
		
		public global::Array<object> players;
		
		public global::lorvinor.controllers.GameTableController _g1;
		
	}
	
	
	/// <summary>
	/// Syncs each seated player's current stack, not the initial stack used by the forced update.
	/// </summary>
	public class GameTableController_syncPlayersAction_1514__Fun : haxe.lang.Function {
		
		/// <summary>
		/// Holds the same kind of player list as the forced update. Only the stack field read and
		/// the last argument differ.
		/// </summary>
		public GameTableController_syncPlayersAction_1514__Fun(global::Array<object> players, global::lorvinor.controllers.GameTableController _g1) : base(0, 0) {
			this.players = players;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "SYNC PLAYERS:"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				{
					int i = 0;
					Array<object> list = this.players;
					while (( i < list.length )) {
						global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (list[i]) );
						i = ( i + 1 );
						// As in the forced update, players with a negative table position or seat
						// are skipped; position 0 is included here.
						if (( ( player.tablePosition >= 0 ) && ( player.Seat >= 0 ) )) {
							object errorMessage1 = null;
							string fullText1 = null;
							// For example, "[TalleNo] PLAYER #2 (id): 1320". This entry shows the
							// current stack.
							fullText1 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("PLAYER #", global::haxe.lang.Runtime.toString(player.tablePosition)), " ("), global::haxe.lang.Runtime.toString(player.CyteDexerId)), "): "), global::haxe.lang.Runtime.toString(player.Stack))), ( ( errorMessage1 != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage1))) : (string.Empty) ));
							global::lorvinor.log.PFLog.LOGS.push(fullText1);
							if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
								global::lorvinor.log.PFLog.LOGS.shift();
							}
							
							// An empty Null<bool> is passed in the fourth place, so
							// forceUpdatePlayerState receives no value for that flag.
							this._g1._gameScene.forceUpdatePlayerState(player.tablePosition, player.Stack, player.HasCards, default(global::haxe.lang.Null<bool>));
						}
						
					}
					
				}
				
			}
			
		}
		
		
		public global::Array<object> players;
		
		public global::lorvinor.controllers.GameTableController _g1;
		
	}
	
	
	/// <summary>
	/// Step that shows the dealer button for the round captured at construction.
	/// </summary>
	public class GameTableController_roundStartedAnimation_1530__Fun : haxe.lang.Function {
		
		public GameTableController_roundStartedAnimation_1530__Fun(global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.pokerRoundInfo = pokerRoundInfo;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				// The dealer id from the round info is mapped to a table position before the
				// button is shown.
				this._g._gameScene.showDealerButton(this._g._gameTableProcessor.getPlayerPosition(this.pokerRoundInfo.Dealer));
			}
			
		}
		
		
		public global::lorvinor.data.dto.PokerRoundInfoDTO pokerRoundInfo;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Builds the step for one blind action; it takes the action id and the index of the step.
	/// </summary>
	public class GameTableController_roundStartedAnimation_1534__Fun : haxe.lang.Function {
		
		/// <summary>
		/// Two-argument function; the base arguments declare arity 2. It returns an action object
		/// instead of null.
		/// </summary>
		public GameTableController_roundStartedAnimation_1534__Fun(global::Array<object> actions, global::lorvinor.controllers.GameTableController _g) : base(2, 0) {
			this.actions = actions;
			this._g = _g;
		}
		
		
		public override object __hx_invoke2_o(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			// The second slot is the step index and the first is the action id. Both go through
			// the same undefined-slot fallback to the float value.
			int index = ((int) (__fn_dyn2 == global::haxe.lang.Runtime.undefined ? ((double) (__fn_float2)) : ((double) (global::haxe.lang.Runtime.toInt(__fn_dyn2)))) );
			int actionId = ((int) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((double) (__fn_float1)) : ((double) (global::haxe.lang.Runtime.toInt(__fn_dyn1)))) );
			// Ids 0 and 1 are played as blind actions from the actions array, indexed by id. The
			// next index is saved before the animation, so id 1 stores 2.
			if (( actionId < 2 )) {
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat("BLIND ACTION: ", global::haxe.lang.Runtime.toString(actionId))), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				int nextAction = ( actionId + 1 );
				this._g._gameTableProcessor.saveActionIndex(nextAction);
				// actionId indexes the actions array directly, so the array needs at least
				// actionId + 1 entries; id 1 needs two. The action is animated with false as its
				// flag.
				return this._g.pokerActionAnimation(((global::lorvinor.data.dto.PokerActionDTO) (this.actions[actionId]) ), false);
			}
			else if (( index == 1 )) {
				return this._g.hideBottomChatPanelAction();
			}
			
			// An EmptyAction is returned instead of null, so the caller always receives an action
			// object.
			return new global::momo.ext.actions.EmptyAction();
		}
		
		
		public global::Array<object> actions;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that hides the scene's bottom panel, passing false and a null second argument, without
	/// writing a log entry.
	/// </summary>
	public class GameTableController_hideBottomPanelAction_1640__Fun : haxe.lang.Function {
		
		public GameTableController_hideBottomPanelAction_1640__Fun(global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				this._g._gameScene.showBottomPanel(false, null);
			}
			
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that clears the actions helper's queued choices. It writes no log entry.
	/// </summary>
	public class GameTableController_updateTableStateAction_1678__Fun : haxe.lang.Function {
		
		public GameTableController_updateTableStateAction_1678__Fun(global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		/// <summary>
		/// Both auto and pending actions are cleared, so no choice queued earlier carries into the
		/// new table state.
		/// </summary>
		public void Delegate() {
			{
				this._g._pokerActionsHelper.resetAutoAction();
				this._g._pokerActionsHelper.resetPendingAction();
			}
			
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	public class GameTableController_dropLabelsAction_1687__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The bet amount is copied as a double when the step is built, so later changes to the
		/// caller's value do not reach it.
		/// </summary>
		public GameTableController_dropLabelsAction_1687__Fun(global::lorvinor.controllers.GameTableController _g, double __temp_betAmount173) : base(0, 0) {
			this._g = _g;
			this.__temp_betAmount173 = __temp_betAmount173;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				// The captured amount is passed to the scene unchanged.
				this._g._gameScene.dropPlayerActionLabels(this.__temp_betAmount173);
			}
			
		}
		
		
		public double __temp_betAmount173;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	public class GameTableController_startPlayerTurnAnimation_1697__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The position is an int and the player id a double. The id is used only in the log entry;
		/// the scene gets just the position.
		/// </summary>
		public GameTableController_startPlayerTurnAnimation_1697__Fun(int pos, double playerId, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.pos = pos;
			this.playerId = playerId;
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				// For example, "[TalleNo] START TURN PROGRESS: 42 #3".
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("START TURN PROGRESS: ", global::haxe.lang.Runtime.toString(this.playerId)), " #"), global::haxe.lang.Runtime.toString(this.pos))), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				int time = default(int);
				// The timer runs 500 below the time left, floored: 12000.7 left gives 11500.
				// Values under 500 give a negative time.
				double flooredTime = ((double) (global::System.Math.Floor((this._g._gameTableProcessor.timeLeft - ((double) (500) ))) ) );
				// The cast follows Floor, so it only drops the fraction, which is already zero. A
				// time left of 499.5 gives -0.5, then -1.0, then -1.
				time = ((int)(flooredTime) );
				// timeLeft is read when the step runs, so the indicator length reflects the
				// processor's value at that moment.
				this._g._gameScene.showProgressIndicator(this.pos, time);
				// Position 0 is the only one that raises the user-turn event; other positions only
				// show the indicator.
				if (( this.pos == 0 )) {
					// The event is dispatched with no payload, after the indicator is shown.
					this._g._eventDispatcher.dispatchEvent("GAME_TABLE_USER_TURN_STARTED", default(object));
				}
				
			}
			
		}
		
		
		public int pos;
		
		public double playerId;
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	/// <summary>
	/// Step that logs "[TalleNo] STOP TURN PROGRESS" and then stops every progress indicator on the
	/// scene.
	/// </summary>
	public class GameTableController_stopAllPlayerTurnAnimations_1715__Fun : haxe.lang.Function {
		
		public GameTableController_stopAllPlayerTurnAnimations_1715__Fun(global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				object errorMessage = null;
				string fullText = null;
				fullText = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "STOP TURN PROGRESS"), ( ( errorMessage != null ) ? (global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(errorMessage))) : (string.Empty) ));
				global::lorvinor.log.PFLog.LOGS.push(fullText);
				if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
					global::lorvinor.log.PFLog.LOGS.shift();
				}
				
				this._g._gameScene.stopAllProgressIndicators();
			}
			
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
	}
	
	
	public class GameTableController_showChatMessagesAction_1867__Fun : haxe.lang.Function {
		
		/// <summary>
		/// The players array is walked in order, and each element is cast to PlayerInTableDTO as it
		/// is read.
		/// </summary>
		public GameTableController_showChatMessagesAction_1867__Fun(global::Array<object> players, global::lorvinor.controllers.GameTableController _g1) : base(0, 0) {
			this.players = players;
			this._g1 = _g1;
		}
		
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return default(object);
		}
		
		
		public void Delegate() {
			{
				int i = 0;
				Array<object> list = this.players;
				while (( i < list.length )) {
					global::lorvinor.data.dto.PlayerInTableDTO player = ((global::lorvinor.data.dto.PlayerInTableDTO) (list[i]) );
					i = ( i + 1 );
					// A message is shown only when the chat text is not null and the sender is not
					// the current user, so the user's own messages are never shown twice. An empty
					// non-null text still passes.
					if (( ( ! ( ( ( object )player.ChatText == ( object )default(string) ) ) ) && ( player.CyteDexerId != this._g1._userDataProvider.userId ) )) {
						// Unlike the sync steps, there is no check on table position or seat here,
						// so any position reaches showChatMessage as given.
						this._g1._gameScene.showChatMessage(player.tablePosition, player.ChatText);
					}
					
				}
				
			}
			
		}
		
		
		public global::Array<object> players;
		
		public global::lorvinor.controllers.GameTableController _g1;
		
	}
	
}
