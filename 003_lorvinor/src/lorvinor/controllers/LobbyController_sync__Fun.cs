/*
 * Callback objects that each take one finished task from a lobby flow and carry out the step after
 * it. Most are built with the lobby controller, an error handler and the sub-controller that ran
 * the flow. When invoked, they unpack the task. If it faulted or was cancelled, they forward its
 * error and stop; otherwise they remove the sub-controller and change shared lobby state such as
 * the balance, the popup queue, the lobby screen or the top panel. Two callbacks take no task: one
 * adds an amount to the balance, and one compares tables for sorting.
 */
using haxe.lang;

namespace lorvinor.controllers {
	/// <summary>
	/// Pending purchases are restored; the name popup follows for a guest.
	/// </summary>
	public class LobbyController_handleAllPopupsComplete_33__Fun : global::haxe.lang.Function {
		/// <summary>
		/// The lobby controller and error handler are stored so the invoke step, which runs later
		/// when the task ends, can reach them.
		/// </summary>
		public LobbyController_handleAllPopupsComplete_33__Fun(global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		/// <summary>
		/// The lobby controller whose fields and methods the invoke step reads and changes.
		/// </summary>
		public global::lorvinor.controllers.LobbyController _g;
		
		/// <summary>
		/// Receives the task's error when the task faulted or was cancelled; nothing after that
		/// runs in the callback.
		/// </summary>
		public global::haxe.lang.Function errorHandler;
		
		/// <summary>
		/// The argument comes in the object slot, or, when that slot holds Runtime.undefined, in
		/// the number slot. Both are checked before the cast to a task.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			// A faulted or cancelled task goes to the error handler and returns early, so
			// showMyNamePopup is not called and the name step never starts.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				// The number slot gets 0.0 and the error goes in the object slot, the same calling
				// form the invoke step itself receives.
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.showMyNamePopup();
			return default(object);
		}
	}
	
	/// <summary>
	/// The name chosen goes to the server, the tutorial counts as done, and the lobby is usable again. The popup controller is kept, so the popup shows once.
	/// </summary>
	public class LobbyController_showMyNamePopup_33__Fun : global::haxe.lang.Function {
		public LobbyController_showMyNamePopup_33__Fun(global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<string> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<string>) ((object) (__fn_float1) )) : ((global::hxasync.Task<string>) (__fn_dyn1) ));
			// On failure the early return skips everything below. The popup controller stays
			// registered, no profile or progress is saved, and the lobby screen is not re-enabled
			// here.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			// The task result is wrapped, so .value gives the entered name, which may be null or
			// empty.
			string name = task.get_result().value;
			// The popup controller is removed first, so it goes even when no name was given.
			this._g.removeController(this._g._myNamePopupController);
			// A null or empty name sends nothing to the server, but the progress save and the
			// re-enabling below still run.
			if (!string.IsNullOrEmpty(name)) {
				// Only the name is sent; the other two profile arguments are passed as null.
				this._g._playerServerCommunicator.postUpdateProfile(this._g._userDataProvider.userId, name, null, null);
			}
			
			// The value 100.0 is saved for this user whether or not a name was sent.
			this._g._saveFtueProgressController.saveFtueProgress(this._g._userDataProvider.userId, 100.0);
			// Passing false to disable makes the lobby screen usable again after the popup flow.
			this._g._lobbyScreen.disable(false);
			return default(object);
		}
	}
	
	/// <summary>
	/// The restore flow is over: its controller goes and the waiting task ends.
	/// </summary>
	public class LobbyController_restorePurchases_33__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Stores the restore controller to remove and the completion source that other code is
		/// waiting on.
		/// </summary>
		public LobbyController_restorePurchases_33__Fun(global::lorvinor.controllers.purchase.RestorePurchaseController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler, global::hxasync.TaskCompletionSource<global::Unit> completionSource, global::haxe.lang.Function completion) : base(1, 0) {
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
			this.completionSource = completionSource;
			this.completion = completion;
		}
		
		public global::lorvinor.controllers.purchase.RestorePurchaseController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public global::hxasync.TaskCompletionSource<global::Unit> completionSource;
		
		public global::haxe.lang.Function completion;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1) ));
			// On a faulted or cancelled task the completion source is not resolved here. The
			// restore controller stays, and whatever awaits the source is not released by this
			// callback.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.removeController(this.controller);
			// Resolving with null ends the waiting task with an empty value. The PurchaseResult is
			// never read, so any finished restore releases the wait the same way.
			this.completionSource.setResult(null);
			return default(object);
		}
	}
	
	/// <summary>
	/// The unlock animation is over: its controller goes and the lobby and popup queue resume.
	/// </summary>
	public class LobbyController_onRoomUnlocked_33__Fun : global::haxe.lang.Function {
		public LobbyController_onRoomUnlocked_33__Fun(global::lorvinor.serverpopup.ServerPopupResult serverPopupResult, global::lorvinor.controllers.popup.RoomUnlockPopupController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.serverPopupResult = serverPopupResult;
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.serverpopup.ServerPopupResult serverPopupResult;
		
		public global::lorvinor.controllers.popup.RoomUnlockPopupController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			// onRoomUnlockComplete runs only after the unlock popup controller is removed, and
			// only when the task neither faulted nor was cancelled.
			this._g.removeController(this.controller);
			this._g.onRoomUnlockComplete();
			return default(object);
		}
	}
	
	/// <summary>
	/// The bonus popup is closed: its controller goes and the top panel shows the balance the bonus raised.
	/// </summary>
	public class LobbyController_handleClaimBonusData_33__Fun : global::haxe.lang.Function {
		public LobbyController_handleClaimBonusData_33__Fun(global::lorvinor.controllers.popup.CollectSpecialBonusPopupController controller, global::lorvinor.data.dto.ClaimBonusResponseDTO bonusData, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.controller = controller;
			this.bonusData = bonusData;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.popup.CollectSpecialBonusPopupController controller;
		
		public global::lorvinor.data.dto.ClaimBonusResponseDTO bonusData;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.removeController(this.controller);
			// The panel is set from the real balance at the moment the popup closes. It includes
			// any amount already added through increaseBalance by the bonus callback further down.
			this._g._topPanelController.setTotalChipsAmount(this._g._balance.get_realBalance());
			return default(object);
		}
	}
	
	/// <summary>
	/// After a purchase that covers the table's minimum buy-in, the lobby ends with the table to join; otherwise the player stays and the popup queue resumes.
	/// </summary>
	public class LobbyController_proceedFastPurchase_33__Fun : global::haxe.lang.Function {
		public LobbyController_proceedFastPurchase_33__Fun(global::lorvinor.controllers.LobbyResult lobbyResult, global::lorvinor.controllers.purchase.FastPurchaseFlowController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.lobbyResult = lobbyResult;
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		/// <summary>
		/// The lobby result carries the chosen table, including the minimum buy-in the balance is
		/// checked against.
		/// </summary>
		public global::lorvinor.controllers.LobbyResult lobbyResult;
		
		public global::lorvinor.controllers.purchase.FastPurchaseFlowController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			// The unwrapped purchase result may be null; the check below treats that as not
			// successful.
			global::lorvinor.controllers.purchase.PurchaseResult result = task.get_result().value;
			this._g.removeController(this.controller);
			// All three conditions must hold: a non-null result, a Success type compared by
			// reference, and a real balance at or above the minimum buy-in. For example, with a
			// minimum buy-in of 500, a successful purchase that leaves 400 goes to the else branch
			// and the player stays. A balance of 500 or more ends the lobby with this table.
			if (result != null && ( result.type as object ) == ( global::lorvinor.controllers.purchase.PurchaseResultType.Success ) && this._g._balance.get_realBalance() >= this.lobbyResult.minBuyIn) {
				// The queue is emptied before it is unpaused, so popups that were waiting are
				// dropped rather than resumed as the lobby completes.
				this._g._serverPopupController.clearPopups();
				this._g._serverPopupController.set_paused(false);
				this._g.complete(this.lobbyResult);
			}
			else {
				// The queue is unpaused in both branches; here the waiting popups carry on while
				// the lobby stays open.
				this._g._serverPopupController.set_paused(false);
			}
			
			return default(object);
		}
	}
	
	/// <summary>
	/// A chosen buy-in ends the lobby with the table and that buy-in; a closed popup leaves the player in the lobby.
	/// </summary>
	public class LobbyController_showBuyInPopup_33__Fun : global::haxe.lang.Function {
		public LobbyController_showBuyInPopup_33__Fun(global::lorvinor.controllers.LobbyResult lobbyResult, global::lorvinor.controllers.BuyInPopupController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.lobbyResult = lobbyResult;
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.LobbyResult lobbyResult;
		
		public global::lorvinor.controllers.BuyInPopupController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.presenters.BuyInPopupResult>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			global::lorvinor.presenters.BuyInPopupResult result = task.get_result().value;
			this._g.removeController(this.controller);
			// A null result, or any type other than Selected, such as a closed popup, ends here
			// with only the controller removed.
			if (result != null && result.type == global::lorvinor.presenters.BuyInPopupResultType.Selected) {
				// The chosen buy-in is written into the shared lobby result object before complete
				// receives that same object.
				this.lobbyResult.selectedBuyIn = result.buyIn;
				this._g.complete(this.lobbyResult);
			}
			
			return default(object);
		}
	}
	
	/// <summary>
	/// The store is closed: its controller goes; the balance signal has already shown what was bought.
	/// </summary>
	public class LobbyController_onGetChips_33__Fun : global::haxe.lang.Function {
		public LobbyController_onGetChips_33__Fun(global::lorvinor.controllers.purchase.StoreController storeController, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.storeController = storeController;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.purchase.StoreController storeController;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			// Only the store controller is removed; the purchase result is not read, so the
			// balance is not touched in this step.
			this._g.removeController(this.storeController);
			return default(object);
		}
	}
	
	/// <summary>
	/// The profile popup is closed: its controller goes.
	/// </summary>
	public class LobbyController_onLeaguePlayerSelected_33__Fun : global::haxe.lang.Function {
		public LobbyController_onLeaguePlayerSelected_33__Fun(global::lorvinor.controllers.LoadAndShowProfilePopupController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.LoadAndShowProfilePopupController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			// Closing the profile popup changes no other lobby state.
			this._g.removeController(this.controller);
			return default(object);
		}
	}
	
	/// <summary>
	/// The invite flow is over: its controller goes and the invite button answers again.
	/// </summary>
	public class LobbyController_onInvite_33__Fun : global::haxe.lang.Function {
		public LobbyController_onInvite_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.facebook.InviteFriendsController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The invite task's result is typed as object and its value is never read.
			global::hxasync.Task<object> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.removeController(this.controller);
			// The lobby's onInvite method is added back to the invite signal so a later click
			// starts a new invite flow. A faulted or cancelled task returns before this, so the
			// handler is not added back by this callback.
			this._g._lobbyScreen.inviteClicked.add(new global::haxe.lang.Closure(this._g, "onInvite", 2139678792), default(global::haxe.lang.Null<int>));
			return default(object);
		}
	}
	
	/// <summary>
	/// The league info popup is closed: its controller goes and the league info button answers again.
	/// </summary>
	public class LobbyController_showLeagueInfoPopup_33__Fun : global::haxe.lang.Function {
		public LobbyController_showLeagueInfoPopup_33__Fun(global::lorvinor.controllers.popup.LeagueInfoPopupController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.popup.LeagueInfoPopupController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::Unit>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::Unit>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.removeController(this.controller);
			// As with the invite flow, onLeagueInfo is added back to leagueInfoClicked only when
			// the task succeeded.
			this._g._lobbyScreen.leagueInfoClicked.add(new global::haxe.lang.Closure(this._g, "onLeagueInfo", 939186620), default(global::haxe.lang.Null<int>));
			return default(object);
		}
	}
	
	/// <summary>
	/// The reload is over: the spinner goes, and fresh lobby data updates the league, the bonus and the popups.
	/// </summary>
	public class LobbyController_updateLobby_33__Fun : global::haxe.lang.Function {
		public LobbyController_updateLobby_33__Fun(global::lorvinor.controllers.GetLobbyController controller, global::lorvinor.controllers.LobbyController _g, global::haxe.lang.Function errorHandler) : base(1, 0) {
			this.controller = controller;
			this._g = _g;
			this.errorHandler = errorHandler;
		}
		
		public global::lorvinor.controllers.GetLobbyController controller;
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public global::haxe.lang.Function errorHandler;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.GetLobbyResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.controllers.GetLobbyResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.controllers.GetLobbyResult>) (__fn_dyn1) ));
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.errorHandler.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			global::lorvinor.controllers.GetLobbyResult result = task.get_result().value;
			// The spinner is hidden before the result type is checked, so it goes for any finished
			// result. Only a faulted or cancelled task, through the early return, leaves it
			// showing.
			this._g.hideSpinnerOverlay();
			this._g.removeController(this.controller);
			// Only a Success result passes its data to onLobbyUpdated; a null result or any other
			// type changes nothing beyond the spinner and the controller.
			if (result != null && result.type == global::lorvinor.controllers.GetLobbyResultType.Success) {
				// The optional flag is passed unset, as an empty Null<bool>.
				this._g.onLobbyUpdated(result.data, default(global::haxe.lang.Null<bool>));
			}
			
			return default(object);
		}
	}
	
	/// <summary>
	/// The balance the collected bonus adds goes into the real balance.
	/// </summary>
	public class LobbyController_handleClaimBonusData_536__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Only the lobby controller is stored; there is no error handler, because this callback
		/// gets an amount, not a task.
		/// </summary>
		public LobbyController_handleClaimBonusData_536__Fun(global::lorvinor.controllers.LobbyController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public global::lorvinor.controllers.LobbyController _g;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			double amount = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)));
			// The top panel is not refreshed here; the bonus popup's close callback sets it from
			// the balance.
			this._g._balance.increaseBalance(amount);
			return default(object);
		}
	}
	
	/// <summary>
	/// Orders tables from the highest minimum buy-in down, so the first match is the highest.
	/// </summary>
	public class LobbyController_getUnlockedTables_434__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Takes two arguments, the pair of tables being compared.
		/// </summary>
		public LobbyController_getUnlockedTables_434__Fun() : base(2, 1) {
		}
		
		public static global::lorvinor.controllers.LobbyController_getUnlockedTables_434__Fun __hx_current;
		
		/// <summary>
		/// Both tables are read from the object slots and cast; the number slots are not used.
		/// </summary>
		public override double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			global::lorvinor.data.dto.LobbyTableDTO a = ((global::lorvinor.data.dto.LobbyTableDTO) (__fn_dyn1) );
			global::lorvinor.data.dto.LobbyTableDTO b = ((global::lorvinor.data.dto.LobbyTableDTO) (__fn_dyn2) );
			// Returns -1 when a has the higher minimum buy-in, so it comes first, and 1 when b
			// does. For example, buy-ins of 1000 and 200 give -1, putting 1000 ahead; 200 and 1000
			// give 1; equal buy-ins give 0.
			return (a.minimumBuyIn == b.minimumBuyIn) ? 0 : ((a.minimumBuyIn > b.minimumBuyIn) ? -1 : 1);
		}
	}
}
