/*
 * Continuation callbacks for GameTableController carry the join-new-table flow, fast purchases and
 * the empty-table popup across hxasync tasks. Each callback keeps what it needs in public fields.
 * Its invoke method unpacks the single argument, sends the error of a faulted or cancelled task to
 * the stored ___tryCatch function, and otherwise acts on the result. Joining runs as a chain:
 * GameTableController_joinNewTable_33__Fun registers and awaits a RegisterGameController, _Fun_0
 * handles the registration result, and _Fun_1 turns a failed registration into a popup or a fast
 * purchase. Where a step starts more async work, it wraps the task with AsyncCallStack.csWrap and
 * chains two continuations with continueWith.
 */
using System;

namespace lorvinor.controllers {
	/// <summary>
	/// Handles a failed registration after dispatchLongActionEnded completes. It reads the server
	/// error in registerResult and chooses between a fast purchase, a not-enough-chips popup and a
	/// generic retry popup.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun_1 : haxe.lang.Function {
		public GameTableController_joinNewTable_33__Fun_1(global::lorvinor.controllers.RegisterGameResult registerResult, double minBuyIn, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.registerResult = registerResult;
			this.minBuyIn = minBuyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		/// <summary>
		/// The argument is read from the dynamic slot unless that slot holds Runtime.undefined, in
		/// which case the float slot is cast instead. Every invoke method in this file opens with
		/// the same unpacking.
		/// </summary>
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> value = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) );
			// A faulted or cancelled task is not inspected further: its error goes to ___tryCatch
			// and the method returns null without touching registerResult.
			if (value.get_isFaulted() || value.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, value.get_error());
			}
			else {
				// outcome starts at 0 and takes the server code only when error data exists. With
				// no error data it stays 0, and the analytics below report ErrorCode "0".
				int outcome = default(int);
				if (( this.registerResult.errorData != null ) && ( this.registerResult.errorData.data != null )) {
					global::lorvinor.data.dto.PFServerErrorDTO serverError = this.registerResult.errorData.data;
					// The extra payload is parsed before the code is checked, but only the code 2
					// branch uses the parsed value.
					object serverErrorData = this._g.parseServerErrorExtraData(serverError.extra);
					outcome = serverError.code;
					// Code 2 with parsable extra data starts a fast purchase instead of showing an
					// error. Code 2 without extra data shows the not-enough-chips popup.
					if (( serverError.code == 2 )) {
						if (( serverErrorData != null )) {
							global::haxe.lang.Function next = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_39__Fun(this.___tryCatch)) );
							// run receives the purchase task and carries minBuyIn and outcome
							// forward. next is queued on the task that continueWith returns for
							// run, so it follows run.
							global::haxe.lang.Function run = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_33__Fun_2(this.minBuyIn, outcome, this._g, this.___tryCatch)) );
							global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> task = default(global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>);
							// The product id comes from getProductId on the parsed extra data and
							// is turned into a string with Std.string before the purchase starts.
							global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> task1 = this._g.proceedFastPurchaseByProductId(global::Std.@string(this._g.getProductId(serverErrorData)));
							// csWrap wraps the purchase task before any continuation is attached,
							// the same order every chained task in this file uses.
							task = global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.purchase.PurchaseResult>(task1);
							global::hxasync.Task<object> task2 = task.continueWith<object>(run, null, null);
							task2.continueWith<object>(next, null, null);
						}
						else {
							// The popup is not shown directly. It is sent as a SystemPopupData
							// payload on the COMMON_UNHANDLED_ERROR_OCCURED event, with null for
							// the last two arguments.
							this._g._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", ( (global::lorvinor.presenters.SystemPopupData) (new global::lorvinor.presenters.SystemPopupData("NOT ENOUGH CHIPS", "You don\'t have enough chips to join this table.", (string) null, (string) null)) ));
							if (( outcome != 2 )) {
								global::haxe.ds.StringMap<object> errorProperties = new global::haxe.ds.StringMap<object>();
								errorProperties.@set("ErrorType", ((object) ("RegisterGame") ));
								errorProperties.@set("PopupType", ((object) ("Ok") ));
								// Two analytics events are sent in order: a generic Error event
								// carrying the error and popup kinds, then Error_RegisterGame
								// carrying the code as a string and GameScene as its source.
								this._g._analyticsTracker.trackEvent("Error", errorProperties, default(global::haxe.lang.Null<int>));
								global::haxe.ds.StringMap<object> registerErrorProperties = new global::haxe.ds.StringMap<object>();
								registerErrorProperties.@set("ErrorCode", ((object) (global::Std.@string(((object) (outcome) ))) ));
								registerErrorProperties.@set("From", ((object) ("GameScene") ));
								this._g._analyticsTracker.trackEvent("Error_RegisterGame", registerErrorProperties, default(global::haxe.lang.Null<int>));
							}
						}
					}
					else {
						// Any server code other than 2 gets the generic retry popup, and outcome
						// holds that code for the analytics that follow.
						this._g._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", ( (global::lorvinor.presenters.SystemPopupData) (new global::lorvinor.presenters.SystemPopupData("Oops...", "Please try to buy in once again.", (string) null, (string) null)) ));
						if (( outcome != 2 )) {
							global::haxe.ds.StringMap<object> errorProperties = new global::haxe.ds.StringMap<object>();
							errorProperties.@set("ErrorType", ((object) ("RegisterGame") ));
							errorProperties.@set("PopupType", ((object) ("Ok") ));
							this._g._analyticsTracker.trackEvent("Error", errorProperties, default(global::haxe.lang.Null<int>));
							global::haxe.ds.StringMap<object> registerErrorProperties = new global::haxe.ds.StringMap<object>();
							registerErrorProperties.@set("ErrorCode", ((object) (global::Std.@string(((object) (outcome) ))) ));
							registerErrorProperties.@set("From", ((object) ("GameScene") ));
							this._g._analyticsTracker.trackEvent("Error_RegisterGame", registerErrorProperties, default(global::haxe.lang.Null<int>));
						}
					}
					
				}
				else {
					// Reached when registerResult has no errorData or its data is null. The same
					// retry popup and analytics are used, with outcome still 0.
					this._g._eventDispatcher.dispatchEvent("COMMON_UNHANDLED_ERROR_OCCURED", ( (global::lorvinor.presenters.SystemPopupData) (new global::lorvinor.presenters.SystemPopupData("Oops...", "Please try to buy in once again.", (string) null, (string) null)) ));
					if (( outcome != 2 )) {
						global::haxe.ds.StringMap<object> errorProperties = new global::haxe.ds.StringMap<object>();
						errorProperties.@set("ErrorType", ((object) ("RegisterGame") ));
						errorProperties.@set("PopupType", ((object) ("Ok") ));
						this._g._analyticsTracker.trackEvent("Error", errorProperties, default(global::haxe.lang.Null<int>));
						global::haxe.ds.StringMap<object> registerErrorProperties = new global::haxe.ds.StringMap<object>();
						registerErrorProperties.@set("ErrorCode", ((object) (global::Std.@string(((object) (outcome) ))) ));
						registerErrorProperties.@set("From", ((object) ("GameScene") ));
						this._g._analyticsTracker.trackEvent("Error_RegisterGame", registerErrorProperties, default(global::haxe.lang.Null<int>));
					}
				}
				
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// The failed registration result. Its errorData decides which branch runs.
		/// </summary>
		public global::lorvinor.controllers.RegisterGameResult registerResult;
		
		/// <summary>
		/// Buy-in passed on to the continuation that follows a fast purchase.
		/// </summary>
		public double minBuyIn;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		/// <summary>
		/// Error sink handed down the whole chain. It receives the error of any faulted or
		/// cancelled task.
		/// </summary>
		public global::haxe.lang.Function ___tryCatch;
		
	}
	/// <summary>
	/// Handles the RegisterGameResult of the controller that
	/// GameTableController_joinNewTable_33__Fun registered. On success it sets up the table, and on
	/// failure it hands the result to _Fun_1.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun_0 : haxe.lang.Function {
		public GameTableController_joinNewTable_33__Fun_0(global::lorvinor.controllers.RegisterGameController registerGameController, double minBuyIn, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.registerGameController = registerGameController;
			this.minBuyIn = minBuyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.RegisterGameResult> value = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::lorvinor.controllers.RegisterGameResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.RegisterGameResult>) (__fn_dyn1) );
			if (value.get_isFaulted() || value.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, value.get_error());
			}
			else {
				// The controller is removed before the result type is checked, so it is detached
				// whether registration succeeded or not.
				global::lorvinor.controllers.RegisterGameResult result = value.get_result().value;
				this._g.removeController(this.registerGameController);
				// The type is compared by reference with RegisterGameResultType.Success. Any other
				// type goes to the error branch.
				if (( (object) (result.type) == (object) (global::lorvinor.controllers.RegisterGameResultType.Success) )) {
					string successLog = "[" + "TalleNo" + "] " + "RegisterGame = successfull";
					// After each push, a shift runs if the list now exceeds 150, which drops the
					// oldest line. For example, with 150 entries a push makes 151 and the shift
					// brings it back to 150.
					global::lorvinor.log.PFLog.LOGS.push(successLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					string clearLog = "[" + "TalleNo" + "] " + "Clear ACTION PLAYER";
					global::lorvinor.log.PFLog.LOGS.push(clearLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					// The action player is cleared before setupGame builds the table from
					// result.roundInfo. The log lines on either side of this call mark the start
					// and end of the clear.
					this._g._actionPlayer.clear();
					string clearedLog = "[" + "TalleNo" + "] " + "ACTION PLAYER cleared";
					global::lorvinor.log.PFLog.LOGS.push(clearedLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					// setupGame gets the round info, null and the existing _background. Its effect
					// on the round data is checked right after, through
					// _gameTableProcessor.invalidPokerRoundData.
					this._g.setupGame(result.roundInfo, null, this._g._background);
					if (this._g._gameTableProcessor.invalidPokerRoundData) {
						// With invalid round data, joining starts over using the minBuyIn from the
						// current table state rather than the captured minBuyIn. No long-action
						// end is dispatched on this path.
						this._g.joinNewTable(( this._g._gameTableProcessor.gameTableState.minBuyIn ));
					}
					else {
						// With valid data, the next round is requested first. Then
						// dispatchLongActionEnded runs, and its task continues with _Fun_3 and
						// then _Fun_39__Fun_1.
						this._g.getNextPokerRound();
						string gatesLog = "[" + "TalleNo" + "] " + "Open gates on joinNewTableSuccess";
						global::lorvinor.log.PFLog.LOGS.push(gatesLog);
						if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
							global::lorvinor.log.PFLog.LOGS.shift();
						}
						global::haxe.lang.Function next = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_39__Fun_1(this.___tryCatch)) );
						global::haxe.lang.Function run = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_33__Fun_3(this.___tryCatch)) );
						global::hxasync.Task<global::Unit> task = default(global::hxasync.Task<global::Unit>);
						global::hxasync.Task<global::Unit> task1 = this._g.dispatchLongActionEnded();
						task = global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(task1);
						global::hxasync.Task<object> task2 = task.continueWith<object>(run, null, null);
						task2.continueWith<object>(next, null, null);
					}
					
				}
				else {
					// Even on failure, the long-action end is dispatched first. _Fun_1 reads the
					// error only after that task completes.
					string errorLog = "[" + "TalleNo" + "] " + "RegisterGame = Error";
					global::lorvinor.log.PFLog.LOGS.push(errorLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					string gatesLog = "[" + "TalleNo" + "] " + "Open gates on joinNewTableError";
					global::lorvinor.log.PFLog.LOGS.push(gatesLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					global::haxe.lang.Function next = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_39__Fun_0(this.___tryCatch)) );
					// The failed result is passed along so that _Fun_1 can read its errorData,
					// together with the same minBuyIn and error sink.
					global::haxe.lang.Function run = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_33__Fun_1(result, this.minBuyIn, this._g, this.___tryCatch)) );
					global::hxasync.Task<global::Unit> task = default(global::hxasync.Task<global::Unit>);
					global::hxasync.Task<global::Unit> task1 = this._g.dispatchLongActionEnded();
					task = global::hxasync.tools.AsyncCallStack.csWrap<global::Unit>(task1);
					global::hxasync.Task<object> task2 = task.continueWith<object>(run, null, null);
					task2.continueWith<object>(next, null, null);
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// The controller that was added by the previous step and is removed here once its result
		/// arrives.
		/// </summary>
		public global::lorvinor.controllers.RegisterGameController registerGameController;
		
		public double minBuyIn;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		public global::haxe.lang.Function ___tryCatch;
		
	}
	/// <summary>
	/// First step of the join chain. It takes the task that produces a RegisterGameController, adds
	/// the controller and waits for its registration result.
	/// </summary>
	public class GameTableController_joinNewTable_33__Fun : haxe.lang.Function {
		public GameTableController_joinNewTable_33__Fun(double minBuyIn, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.minBuyIn = minBuyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.RegisterGameController> value = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::lorvinor.controllers.RegisterGameController>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.RegisterGameController>) (__fn_dyn1) );
			if (value.get_isFaulted() || value.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, value.get_error());
			}
			else {
				global::lorvinor.controllers.RegisterGameController registerGameController = value.get_result().value;
				// addController runs before the result is awaited, and _Fun_0 later removes this
				// same instance for any result that arrives, success or not.
				this._g.addController(registerGameController);
				global::haxe.lang.Function next = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_39__Fun_2(this.___tryCatch)) );
				// run gets the registered controller so that it can remove it again. minBuyIn and
				// ___tryCatch pass through unchanged.
				global::haxe.lang.Function run = ( (global::haxe.lang.Function) (new global::lorvinor.controllers.GameTableController_joinNewTable_33__Fun_0(registerGameController, this.minBuyIn, this._g, this.___tryCatch)) );
				global::hxasync.Task<global::lorvinor.controllers.RegisterGameResult> task = default(global::hxasync.Task<global::lorvinor.controllers.RegisterGameResult>);
				// get_result is the task that _Fun_0 receives, wrapped by csWrap before
				// continueWith attaches run and then next.
				global::hxasync.Task<global::lorvinor.controllers.RegisterGameResult> task1 = registerGameController.get_result();
				task = global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.controllers.RegisterGameResult>(task1);
				global::hxasync.Task<object> task2 = task.continueWith<object>(run, null, null);
				task2.continueWith<object>(next, null, null);
			}
			
			return default(object);
		}
		
		
		public double minBuyIn;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		public global::haxe.lang.Function ___tryCatch;
		
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// Sets minBuyIn and isNewTable = true on the RegisterGameController passed as its only
	/// argument, and returns null.
	/// </summary>
	public class GameTableController_joinNewTable_1020__Fun : haxe.lang.Function {
		public GameTableController_joinNewTable_1020__Fun(double minBuyIn) : base(1, 0) {
			this.minBuyIn = minBuyIn;
		}
		
		
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::lorvinor.controllers.RegisterGameController x = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::lorvinor.controllers.RegisterGameController) ((object) (__fn_float1) )) : ((global::lorvinor.controllers.RegisterGameController) (__fn_dyn1) );
			x.minBuyIn = this.minBuyIn;
			x.isNewTable = true;
			return default(object);
		}
		
		
		/// <summary>
		/// Buy-in written onto the controller when this function is invoked.
		/// </summary>
		public double minBuyIn;
		
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// Finishes a fast purchase started while joining a new table. It retries the join or shows the
	/// empty-table popup, then resolves ___tcs.
	/// </summary>
	public class GameTableController_makeFastPurchaseOnJoinNewTable_33__Fun : haxe.lang.Function {
		public GameTableController_makeFastPurchaseOnJoinNewTable_33__Fun(double minBuyIn, global::lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch, global::hxasync.TaskCompletionSource<global::Unit> ___tcs, global::haxe.lang.Function ___error) : base(1, 0) {
			this.minBuyIn = minBuyIn;
			this.fastPurchaseController = fastPurchaseController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
			this.___tcs = ___tcs;
			this.___error = ___error;
		}
		
		
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> value = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1) );
			if (value.get_isFaulted() || value.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, value.get_error());
			}
			else {
				global::lorvinor.controllers.purchase.PurchaseResult result = value.get_result().value;
				// The purchase controller is removed and _isPurchaseInProgress is cleared before
				// either branch runs, for success and failure alike.
				this._g.removeController(this.fastPurchaseController);
				this._g._isPurchaseInProgress = false;
				if (( (object) (result.type) == (object) (global::lorvinor.controllers.purchase.PurchaseResultType.Success) )) {
					// A successful purchase starts joinNewTable again with the minBuyIn captured
					// when the purchase began.
					this._g.joinNewTable(this.minBuyIn);
				}
				else {
					// A failed purchase shows the empty-table popup only when the current round
					// data is invalid. Otherwise nothing is shown.
					if (this._g._gameTableProcessor.invalidPokerRoundData) {
						this._g.showEmptyTablePopup();
					}
					
				}
				
				// ___tcs is resolved with a Unit value after the branch, whichever branch ran.
				try {
					this.___tcs.setResult(default(global::Unit));
				}
				catch (global::System.Exception exception) {
					// If setResult throws, the exception is stored in Exceptions.exception and a
					// HaxeException is unwrapped to the object it carries. The result is then
					// passed to ___error rather than ___tryCatch.
					global::haxe.lang.Exceptions.exception = exception;
					object executionException = ( ( ( exception is global::haxe.lang.HaxeException ) ) ? ( ((global::haxe.lang.HaxeException) (exception) ).obj ) : (exception) );
					this.___error.__hx_invoke1_o(0.0, executionException);
				}
				
				
			}
			
			return default(object);
		}
		
		
		public double minBuyIn;
		
		public global::lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		public global::haxe.lang.Function ___tryCatch;
		
		/// <summary>
		/// Completion source that is resolved once this callback has handled the purchase result.
		/// </summary>
		public global::hxasync.TaskCompletionSource<global::Unit> ___tcs;
		
		/// <summary>
		/// Receives anything thrown while resolving ___tcs.
		/// </summary>
		public global::haxe.lang.Function ___error;
		
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// Completes a purchase by product id. It detaches the purchase controller, clears
	/// _isPurchaseInProgress and forwards the PurchaseResult to ___tcs.
	/// </summary>
	public class GameTableController_proceedFastPurchaseByProductId_33__Fun : haxe.lang.Function {
		public GameTableController_proceedFastPurchaseByProductId_33__Fun(global::lorvinor.controllers.purchase.FastPurchaseFlowController purchaseController, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch, global::hxasync.TaskCompletionSource<global::lorvinor.controllers.purchase.PurchaseResult> ___tcs) : base(1, 0) {
			this.purchaseController = purchaseController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
			this.___tcs = ___tcs;
		}
		
		
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> value = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1) );
			if (value.get_isFaulted() || value.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, value.get_error());
			}
			else {
				global::lorvinor.controllers.purchase.PurchaseResult result = value.get_result().value;
				this._g.removeController(this.purchaseController);
				this._g._isPurchaseInProgress = false;
				// The whole PurchaseResult is passed on, success or not, because no branch here
				// looks at its type.
				this.___tcs.setResult(result);
			}
			
			return default(object);
		}
		
		
		public global::lorvinor.controllers.purchase.FastPurchaseFlowController purchaseController;
		
		public global::lorvinor.controllers.GameTableController _g;
		
		public global::haxe.lang.Function ___tryCatch;
		
		/// <summary>
		/// Completion source that receives the purchase result unchanged.
		/// </summary>
		public global::hxasync.TaskCompletionSource<global::lorvinor.controllers.purchase.PurchaseResult> ___tcs;
		
	}
}

namespace lorvinor.controllers {
	/// <summary>
	/// Zero-argument function that, when called, throws the captured err wrapped by
	/// HaxeException.wrap.
	/// </summary>
	public class GameTableController_showEmptyTablePopup_539__Fun : haxe.lang.Function {
		public GameTableController_showEmptyTablePopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override object __hx_invoke0_o() {
			// Invoking this never returns normally.
			throw global::haxe.lang.HaxeException.wrap(( this.err ));
		}
		
		
		public object err;
		
	}
	/// <summary>
	/// Reacts to the button chosen in the empty-table popup, which is held in _sessionExpiredPopup.
	/// The choice sends the player either back to the lobby or to a new table.
	/// </summary>
	public class GameTableController_showEmptyTablePopup_33__Fun : haxe.lang.Function {
		public GameTableController_showEmptyTablePopup_33__Fun(global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public override object __hx_invoke1_o( double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult>> value = __fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult>>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult>>) (__fn_dyn1) );
			if (value.get_isFaulted() || value.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(0.0, value.get_error());
			}
			else {
				global::core.OperationResult<global::lorvinor.presenters.SystemPopupResult> result = value.get_result().value;
				((global::Evtero.Components.GameComponent) (this._g._sessionExpiredPopup) ).Dispose();
				// The popup is disposed and the field is nulled before the choice is read, so the
				// popup is gone whichever path follows.
				this._g._sessionExpiredPopup = null;
				// Because || short-circuits, get_result() is read only when the operation was not
				// cancelled. Both cancellation and button id 0 lead back to the lobby.
				if (result.get_isCancelled() || ( result.get_result().selectedButtonId == 0 )) {
					string lobbyLog = "[" + "TalleNo" + "] " + "Goind back to Lobby...";
					global::lorvinor.log.PFLog.LOGS.push(lobbyLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					// The log line is pushed and trimmed before onBackToLobbyClicked runs.
					this._g.onBackToLobbyClicked();
				}
				else {
					string newTableLog = "[" + "TalleNo" + "] " + "Finding New table...";
					global::lorvinor.log.PFLog.LOGS.push(newTableLog);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					// Any other button id starts joinNewTable again with the minBuyIn from the
					// current table state.
					this._g.joinNewTable(( this._g._gameTableProcessor.gameTableState.minBuyIn ));
				}
				
				
			}
			
			return default(object);
		}
		
		
		public global::lorvinor.controllers.GameTableController _g;
		
		/// <summary>
		/// Error sink used if the popup task faults or is cancelled. In that case the popup field
		/// is left untouched.
		/// </summary>
		public global::haxe.lang.Function ___tryCatch;
		
	}
	/// <summary>
	/// Zero-argument function that throws its captured err, wrapped by HaxeException.wrap, when
	/// invoked.
	/// </summary>
	public class GameTableController_showBuyInPopup_539__Fun : haxe.lang.Function {
		public GameTableController_showBuyInPopup_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		
		
		public override object __hx_invoke0_o() {
			// Invoking this never returns normally.
			throw global::haxe.lang.HaxeException.wrap(( this.err ));
		}
		
		
		public object err;
		
	}
}
