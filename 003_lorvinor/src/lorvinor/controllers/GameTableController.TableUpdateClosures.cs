/*
 * Holds closure objects that carry captured GameTableController state into later callbacks:
 * deferred no-argument calls, task continuations and error rethrowers. Each one-argument
 * continuation takes a finished task and checks it for fault or cancellation first, passing the
 * error to the captured ___tryCatch function. Only after that check does it read the result and
 * call back into the shared controller _g, whose flags (_forceUpdateTable,
 * _gameTableProcessor.invalidPokerRoundData) decide which branch runs. The zero-argument closures
 * only postpone one controller call until they are invoked.
 */
using System;
using hxasync;
using hxasync.tools;
using lorvinor.controllers;
using lorvinor.controllers.purchase;
using lorvinor.data.dto;
using lorvinor.log;
using lorvinor.logic;
using haxe.ds;
using haxe.lang;
namespace lorvinor.controllers{

	/// <summary>
	/// Continuation for a purchase task: on success it hands buyIn to the captured callback, unless
	/// the table's round data is invalid.
	/// </summary>
	public class GameTableController_proceedServerErrorOnJoinRebuy_33__Fun : Function {
		public  GameTableController_proceedServerErrorOnJoinRebuy_33__Fun(Function callback, double buyIn, GameTableController _g, Function ___tryCatch) : base(1, 0) {
			this.callback = callback;
			this.buyIn = buyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public Function callback;
		
		public double buyIn;
		
		public GameTableController _g;
		
		public Function ___tryCatch;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The task argument comes in the dynamic slot, or in the float slot when the dynamic
			// slot holds Runtime.undefined; the same pattern recurs in every continuation here.
			Task<PurchaseResult> err = __fn_dyn1 == Runtime.undefined?((Task<PurchaseResult>) (object) __fn_float1):((Task<PurchaseResult>) (__fn_dyn1));
			// The result is read only after this check, so a faulted or cancelled task never
			// reaches get_result.
			if (err.get_isFaulted() || err.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(default(double), err.get_error());
			}
			else {
				PurchaseResult purchaseResult = err.get_result().value;
				// Invalid round data wins over the purchase outcome: even a Success result then
				// shows the empty-table popup instead of calling the callback.
				if (this._g._gameTableProcessor.invalidPokerRoundData) {
					this._g.showEmptyTablePopup();
				}
				else {
					// Result types other than Success fall through and do nothing.
					if (((object) purchaseResult.type) == ((object) PurchaseResultType.Success)) {
						this.callback.__hx_invoke1_o(this.buyIn, Runtime.undefined);
					}
				}
			}
			return null;
		}
		
	}


	/// <summary>
	/// Postpones onAppBackFromBackground with the delay captured at construction.
	/// </summary>
	public class GameTableController_processInvalidPokerRoundData_788__Fun : Function {
		public  GameTableController_processInvalidPokerRoundData_788__Fun(int delay, GameTableController _g) : base(0, 0) {
			this.delay = delay;
			this._g = _g;
		}
		
		
		public int delay;
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			this._g.onAppBackFromBackground(this.delay);
			return null;
		}
		
	}


	/// <summary>
	/// When invoked, rethrows the captured error wrapped in a HaxeException, so a failure can
	/// surface from inside a callback chain.
	/// </summary>
	public class GameTableController_updatePokerRound_539__Fun : Function {
		public  GameTableController_updatePokerRound_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public object err;
		
		public override object __hx_invoke0_o() {
			throw HaxeException.wrap(this.err);
		}
		
	}


	/// <summary>
	/// Continuation after a round-update task; it chooses between a full scene rebuild and an
	/// incremental table update.
	/// </summary>
	public class GameTableController_updatePokerRound_33__Fun : Function {
		public  GameTableController_updatePokerRound_33__Fun(PokerRoundInfoDTO pokerRoundInfo, GameTableController _g, bool __temp_isNewRound169, Function ___tryCatch) : base(1, 0) {
			this.pokerRoundInfo = pokerRoundInfo;
			this._g = _g;
			this.__temp_isNewRound169 = __temp_isNewRound169;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public PokerRoundInfoDTO pokerRoundInfo;
		
		public GameTableController _g;
		
		public bool __temp_isNewRound169;
		
		public Function ___tryCatch;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			Task<Unit> err = __fn_dyn1 == Runtime.undefined?((Task<Unit>) (object) __fn_float1):((Task<Unit>) (__fn_dyn1));
			if (err.get_isFaulted() || err.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(default(double), err.get_error());
			}
			else {
				// A forced update, or a new round whose info is not the current round, triggers
				// the rebuild path; e.g. isNewRound true with IsCurrentRound false rebuilds even
				// when _forceUpdateTable is false.
				if (this._g._forceUpdateTable || (this.__temp_isNewRound169 && !this.pokerRoundInfo.IsCurrentRound)) {
					this._g.forceUpdateGameScene(this.pokerRoundInfo);
					this._g.getNextPokerRound();
					this._g.hideSpinnerOverlay();
				}
				else {
					// Incremental path order: queue level-up popups, update the table, then
					// refresh the target list from the same round info.
					this._g.prepareLevelUpPopus(this.pokerRoundInfo.serverPopups);
					this._g.updateGameTable(this.pokerRoundInfo, this.__temp_isNewRound169);
					this._g.updateTargetList(this.pokerRoundInfo.TargetCompetitors.competitors, this.pokerRoundInfo.PlayerLevelData);
				}
				// Cleared on both success branches, but the faulted path skips it, so a pending
				// forced update survives a failed task.
				this._g._forceUpdateTable = false;
			}
			return null;
		}
		
	}


	/// <summary>
	/// Continuation after fetching target competitors; it stores the new league points, removes the
	/// fetching controller and completes ___tcs.
	/// </summary>
	public class GameTableController_refreshTargetListData_33__Fun : Function {
		public  GameTableController_refreshTargetListData_33__Fun(PokerRoundInfoDTO pokerRoundInfo, double[] newUserPts, GetTargetListController gtlc, GameTableController _g, Function ___tryCatch, TaskCompletionSource<Unit> ___tcs, Function ___error) : base(1, 0) {
			this.pokerRoundInfo = pokerRoundInfo;
			this.newUserPts = newUserPts;
			this.gtlc = gtlc;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
			this.___tcs = ___tcs;
			this.___error = ___error;
		}
		
		
		public PokerRoundInfoDTO pokerRoundInfo;
		
		/// <summary>
		/// One-element array shared with the enclosing method as a mutable box; only index 0 is
		/// used.
		/// </summary>
		public double[] newUserPts;
		
		public GetTargetListController gtlc;
		
		public GameTableController _g;
		
		public Function ___tryCatch;
		
		public TaskCompletionSource<Unit> ___tcs;
		
		public Function ___error;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			Task<TargetCompetitorsDTO> err = __fn_dyn1 == Runtime.undefined?((Task<TargetCompetitorsDTO>) (object) __fn_float1):((Task<TargetCompetitorsDTO>) (__fn_dyn1));
			if (err.get_isFaulted() || err.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(default(double), err.get_error());
			}
			else {
				TargetCompetitorsDTO result = err.get_result().value;
				// A null result leaves TargetCompetitors and newUserPts[0] untouched, so whatever
				// value index 0 already held becomes _prevUserLeaguePoints.
				if (result != null) {
					this.pokerRoundInfo.TargetCompetitors = result;
					this.newUserPts[0] = LeagueHelper.getUserPoints(
						result.competitors, this._g._userDataProvider.userId
					);
				}
				// The fetching controller is removed on every non-faulted outcome, null result
				// included.
				this._g.removeController(this.gtlc);
				this._g._prevUserLeaguePoints = this.newUserPts[0];
				// Completing ___tcs resumes whoever awaits this refresh; if setResult throws, the
				// exception is recorded in Exceptions.exception and sent to ___error, unwrapped to
				// its inner obj when it is a HaxeException.
				try {
					this.___tcs.setResult(null);
				}
				catch (Exception ex) {
					global::haxe.lang.Exceptions.exception = ex;
					object err1 = ((object) ex);
					this.___error.__hx_invoke1_o(default(double), ((object) err1 is HaxeException ? ((HaxeException) err1).obj : err1));
				}
			}
			return null;
		}
		
	}


	/// <summary>
	/// Deferred call; roundStatusChanged is read when the closure runs, not when it is created.
	/// </summary>
	public class GameTableController_updateGameTable_860__Fun : Function {
		public  GameTableController_updateGameTable_860__Fun(PokerRoundInfoDTO pokerRoundInfo, GameTableController _g) : base(0, 0) {
			this.pokerRoundInfo = pokerRoundInfo;
			this._g = _g;
		}
		
		
		public PokerRoundInfoDTO pokerRoundInfo;
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			this._g._pokerActionsHelper.setAvailableUserActions(this.pokerRoundInfo.OptionalActions, this._g._gameTableProcessor.roundStatusChanged);
		}
		
	}


	/// <summary>
	/// Deferred early round-info request with the argument false.
	/// </summary>
	public class GameTableController_updateGameTable_868__Fun : Function {
		public  GameTableController_updateGameTable_868__Fun(GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			this._g.sendEarlyUpdatePokerRoundInfoRequest(false);
		}
		
	}


	/// <summary>
	/// Same deferral as the closure above, but passes true.
	/// </summary>
	public class GameTableController_updateGameTable_872__Fun : Function {
		public  GameTableController_updateGameTable_872__Fun(GameTableController _g) : base(0, 0) {
			this._g = _g;
		}
		
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			this._g.sendEarlyUpdatePokerRoundInfoRequest(true);
		}
		
	}


	/// <summary>
	/// Logs a fixed trace line and then updates the player's level from the captured data.
	/// </summary>
	public class GameTableController_updateTargetList_890__Fun : Function {
		public  GameTableController_updateTargetList_890__Fun(PlayerExperienceDTO playerLevelData, GameTableController _g) : base(0, 0) {
			this.playerLevelData = playerLevelData;
			this._g = _g;
		}
		
		
		public PlayerExperienceDTO playerLevelData;
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			object e = null;
			object ___s = e;
			string s = ((string) (null) );
			// e is always null here, so ___s is null and the "Exception:" suffix is never
			// appended; the line is always "[TalleNo] updateTargetList | updateUserLevel".
			s = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "updateTargetList | updateUserLevel"), ___s != null?global::haxe.lang.Runtime.concat("\nException: ", Std.@string(___s)):"");
			PFLog.LOGS.push(s);
			// Keeps the shared log buffer bounded: after a push takes it to 151 entries, the
			// oldest is dropped, leaving 150.
			if (PFLog.LOGS.length > 150) {
				PFLog.LOGS.shift();
			}
			this._g.updateUserLevel(this.playerLevelData);
			return null;
		}
		
	}


	/// <summary>
	/// Deferred target-list update that chains the level update as a follow-up.
	/// </summary>
	public class GameTableController_updateTargetList_888__Fun : Function {
		public  GameTableController_updateTargetList_888__Fun(PlayerExperienceDTO playerLevelData, Array<object> competitors, GameTableController _g) : base(0, 0) {
			this.playerLevelData = playerLevelData;
			this.competitors = competitors;
			this._g = _g;
		}
		
		
		public PlayerExperienceDTO playerLevelData;
		
		public Array<object> competitors;
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			// Passes the level-update closure as the third argument; the second and fourth are
			// null.
			this._g._targetListController.updateLeagueData(this.competitors, null, new GameTableController_updateTargetList_890__Fun(this.playerLevelData, this._g), null);
		}
		
	}


	/// <summary>
	/// Deferred hand-off of the captured popups to the server popup controller.
	/// </summary>
	public class GameTableController_prepareLevelUpPopus_899__Fun : Function {
		public  GameTableController_prepareLevelUpPopus_899__Fun(Array<object> popups, GameTableController _g) : base(0, 0) {
			this.popups = popups;
			this._g = _g;
		}
		
		
		public Array<object> popups;
		
		public GameTableController _g;
		
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		
		
		public void Delegate() {
			this._g._serverPopupController.handleLevelupPopup(this.popups);
		}
		
	}


	/// <summary>
	/// Same rethrow behavior as the updatePokerRound error closure.
	/// </summary>
	public class GameTableController_joinNewTable_539__Fun : Function {
		public  GameTableController_joinNewTable_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public object err;
		
		public override object __hx_invoke0_o() {
			throw HaxeException.wrap(this.err);
		}
		
	}


	/// <summary>
	/// Continuation that starts a fast purchase at minBuyIn once the preceding task succeeds.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun_4 : Function {
		public  GameTableController_joinNewTable_33__Fun_4(double minBuyIn, GameTableController _g, Function ___tryCatch) : base(1, 0) {
			this.minBuyIn = minBuyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public double minBuyIn;
		
		public GameTableController _g;
		
		public Function ___tryCatch;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			Task<Unit> err = __fn_dyn1 == Runtime.undefined?((Task<Unit>) (object) __fn_float1):((Task<Unit>) (__fn_dyn1));
			if (err.get_isFaulted() || err.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(default(double), err.get_error());
			}
			else {
				// Both follow-up continuations share the same ___tryCatch, so failures in the
				// purchase chain reach one handler.
				Function e = new GameTableController_joinNewTable_39__Fun_4(this.___tryCatch);
				Function s = new GameTableController_joinNewTable_33__Fun_5(this.___tryCatch);
				Task<Unit> task = null;
				Task<Unit> task1 = this._g.makeFastPurchaseOnJoinNewTable(this.minBuyIn);
				// The purchase task is wrapped by AsyncCallStack.csWrap before chaining; s runs on
				// its completion and e runs on s's resulting task.
				task = AsyncCallStack.csWrap<Unit>(task1);
				Task<object> task2 = task.continueWith<object>(s, null, null);
				task2.continueWith<object>(e, null, null);
			}
			return null;
		}
		
	}


	/// <summary>
	/// Continuation after a purchase made in response to a join error: it retries the join or shows
	/// the empty-table popup, then reports analytics.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun_2 : Function {
		public  GameTableController_joinNewTable_33__Fun_2(double minBuyIn, int errorCode, GameTableController _g, Function ___tryCatch) : base(1, 0) {
			this.minBuyIn = minBuyIn;
			this.errorCode = errorCode;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public double minBuyIn;
		
		public int errorCode;
		
		public GameTableController _g;
		
		public Function ___tryCatch;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			Task<PurchaseResult> err = __fn_dyn1 == Runtime.undefined?((Task<PurchaseResult>) (object) __fn_float1):((Task<PurchaseResult>) (__fn_dyn1));
			if (err.get_isFaulted() || err.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(default(double), err.get_error());
			}
			else {
				PurchaseResult purchaseResult = err.get_result().value;
				// A successful purchase retries joinNewTable with the same minBuyIn; any other
				// result shows the popup only when round data is invalid.
				if (((object) purchaseResult.type) == ((object) PurchaseResultType.Success)) {
					this._g.joinNewTable(this.minBuyIn);
				}
				else {
					if (this._g._gameTableProcessor.invalidPokerRoundData) {
						this._g.showEmptyTablePopup();
					}
				}
				// Analytics fire for every code except 2, whatever the purchase outcome; e.g.
				// errorCode 5 sends "Error" and then "Error_RegisterGame" with ErrorCode "5".
				if (this.errorCode != 2) {
					StringMap<object> errorData = new StringMap<object>();
					errorData.@set("ErrorType", "RegisterGame");
					errorData.@set("PopupType", "Ok");
					this._g._analyticsTracker.trackEvent("Error", errorData, default(Null<int>));
					StringMap<object> registerErrorData = new StringMap<object>();
					registerErrorData.@set("ErrorCode", Std.@string(this.errorCode));
					registerErrorData.@set("From", "GameScene");
					this._g._analyticsTracker.trackEvent("Error_RegisterGame", registerErrorData, default(Null<int>));
				}
			}
			return null;
		}
		
	}
}
