/*
 * Callback objects for the table controller's join, rebuy, invite, store and error flows, each
 * keeping what it needs in public fields set by its constructor. The objects that store only an
 * err do one thing when invoked with no arguments: they throw that err, wrapped by
 * HaxeException.wrap. The one-argument objects receive a finished hxasync Task. A faulted or
 * cancelled task hands its error to the ___tryCatch function they were given; a completed one
 * releases the sub-controller on _g and updates the table. The two Delegate-based objects turn a
 * server response's poker round into the scene's user state.
 */
namespace lorvinor.controllers {
	/// <summary>
	/// Invoking this with no arguments never returns normally: it throws the stored err, wrapped by
	/// HaxeException.wrap, so a failure captured earlier resurfaces as an exception.
	/// </summary>
	public class GameTableController_onStart_539__Fun : global::haxe.lang.Function {
		public GameTableController_onStart_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Same rethrow behaviour as the onStart object, kept for the join flow's error path.
	/// </summary>
	public class GameTableController_joinGame_539__Fun : global::haxe.lang.Function {
		public GameTableController_joinGame_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	public class GameTableController_joinGame_33__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Captures the purchase controller to release later, the buy-in to check against the
		/// balance, the table controller _g and the error handler to forward failures to.
		/// </summary>
		public GameTableController_joinGame_33__Fun(global::lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController, double buyIn, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.fastPurchaseController = fastPurchaseController;
			this.buyIn = buyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The single argument comes either as a dynamic value or as a float. When the dynamic
			// slot holds Runtime.undefined, the float is boxed instead, and the result is then
			// cast to the purchase task.
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> result = ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((object) (__fn_float1)) : __fn_dyn1) );
			// A faulted or cancelled task is not read. Its error goes to ___tryCatch with 0 as the
			// unused float argument, and the controller and in-progress flag are left as they are.
			if (result.get_isFaulted() || result.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), result.get_error());
			}
			else {
				global::lorvinor.controllers.purchase.PurchaseResult p = result.get_result().value;
				// The purchase controller is removed and _isPurchaseInProgress is cleared before
				// deciding what to do next, so the later calls run with the purchase marked as
				// finished.
				this._g.removeController(this.fastPurchaseController);
				this._g._isPurchaseInProgress = false;
				// Both a Success result and enough real balance are required. For example, with
				// buyIn 500, a successful purchase that leaves realBalance at 450 does not join; a
				// balance of 500 or more does.
				if (( p.type as object ) == ( global::lorvinor.controllers.purchase.PurchaseResultType.Success ) && this._g._balance.get_realBalance() >= this.buyIn) {
					this._g.proceedJoinGame(this.buyIn);
				}
				else if (this._g._gameTableProcessor.invalidPokerRoundData) {
					this._g.showEmptyTablePopup();
				}
			}
			return null;
		}
		public global::lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController;
		public double buyIn;
		public global::lorvinor.controllers.GameTableController _g;
		public global::haxe.lang.Function ___tryCatch;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the rebuy flow, like the other err holders.
	/// </summary>
	public class GameTableController_onRebuy_539__Fun : global::haxe.lang.Function {
		public GameTableController_onRebuy_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onRebuy_33__Fun : global::haxe.lang.Function {
		public GameTableController_onRebuy_33__Fun(global::lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController, double buyIn, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.fastPurchaseController = fastPurchaseController;
			this.buyIn = buyIn;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		/// <summary>
		/// Decodes the argument and handles faults exactly as the join callback does, but a
		/// successful, funded purchase continues with proceedRebuy instead of proceedJoinGame.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> result = ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((object) (__fn_float1)) : __fn_dyn1) );
			if (result.get_isFaulted() || result.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), result.get_error());
			}
			else {
				global::lorvinor.controllers.purchase.PurchaseResult p = result.get_result().value;
				this._g.removeController(this.fastPurchaseController);
				this._g._isPurchaseInProgress = false;
				// Same rule as for joining: the real balance must be at least buyIn, so an equal
				// balance is enough.
				if (( p.type as object ) == ( global::lorvinor.controllers.purchase.PurchaseResultType.Success ) && this._g._balance.get_realBalance() >= this.buyIn) {
					this._g.proceedRebuy(this.buyIn);
				}
				else if (this._g._gameTableProcessor.invalidPokerRoundData) {
					this._g.showEmptyTablePopup();
				}
			}
			return null;
		}
		public global::lorvinor.controllers.purchase.FastPurchaseFlowController fastPurchaseController;
		public double buyIn;
		public global::lorvinor.controllers.GameTableController _g;
		public global::haxe.lang.Function ___tryCatch;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the rebuy continuation.
	/// </summary>
	public class GameTableController_proceedRebuy_539__Fun : global::haxe.lang.Function {
		public GameTableController_proceedRebuy_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the invite flow.
	/// </summary>
	public class GameTableController_onInviteBtnClicked_539__Fun : global::haxe.lang.Function {
		public GameTableController_onInviteBtnClicked_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onInviteBtnClicked_33__Fun : global::haxe.lang.Function {
		public GameTableController_onInviteBtnClicked_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController inviteFriendsController, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.inviteFriendsController = inviteFriendsController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The invite task's result is typed as plain object; it is cast the same way as the
			// purchase tasks.
			global::hxasync.Task<object> result = ((global::hxasync.Task<object>) (global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((object) (__fn_float1)) : __fn_dyn1) );
			if (result.get_isFaulted() || result.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), result.get_error());
			}
			else {
				// Whatever value the invite task produced, the invite controller is removed and
				// disableInviteButtons(false) turns the invite buttons back on.
				object success = result.get_result().value;
				this._g.removeController(this.inviteFriendsController);
				this._g._gameScene.disableInviteButtons(false);
			}
			return null;
		}
		public global::lorvinor.controllers.facebook.InviteFriendsController inviteFriendsController;
		public global::lorvinor.controllers.GameTableController _g;
		public global::haxe.lang.Function ___tryCatch;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the new-table flow.
	/// </summary>
	public class GameTableController_onNewTableClicked_539__Fun : global::haxe.lang.Function {
		public GameTableController_onNewTableClicked_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the store flow.
	/// </summary>
	public class GameTableController_onGetChipsClicked_539__Fun : global::haxe.lang.Function {
		public GameTableController_onGetChipsClicked_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	public class GameTableController_onGetChipsClicked_33__Fun : global::haxe.lang.Function {
		public GameTableController_onGetChipsClicked_33__Fun(global::lorvinor.controllers.purchase.StoreController storeController, global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this.storeController = storeController;
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// Unlike the join and rebuy callbacks, this one never reads the purchase result or the
			// balance after the store closes; it only clears the purchase state.
			global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult> result = ((global::hxasync.Task<global::lorvinor.controllers.purchase.PurchaseResult>) (global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((object) (__fn_float1)) : __fn_dyn1) );
			if (result.get_isFaulted() || result.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), result.get_error());
			}
			else {
				this._g.removeController(this.storeController);
				this._g._isPurchaseInProgress = false;
				// The empty-table popup appears only if the round data is marked invalid, whatever
				// the store outcome was.
				if (this._g._gameTableProcessor.invalidPokerRoundData) {
					this._g.showEmptyTablePopup();
				}
			}
			return null;
		}
		public global::lorvinor.controllers.purchase.StoreController storeController;
		public global::lorvinor.controllers.GameTableController _g;
		public global::haxe.lang.Function ___tryCatch;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Runs with no arguments through Delegate, using the joining user's entry and the join
	/// response.
	/// </summary>
	public class GameTableController_handleJoinGameResponse_628__Fun : global::haxe.lang.Function {
		public GameTableController_handleJoinGameResponse_628__Fun(global::lorvinor.data.dto.PlayerInTableDTO userInfo, global::lorvinor.data.dto.JoinGameResponseDTO joinResult, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.userInfo = userInfo;
			this.joinResult = joinResult;
			this._g = _g;
		}
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		public void Delegate() {
			object err = ((object) (null) );
			// err is always null here, so the exception suffix is always empty and the logged text
			// is the fixed tag and message.
			string g = "[" + ( "TalleNo" ) + "] " + ( "JoinGame UPDATE USER" ) + (((err != null)) ? (( ( "\nException: " ) + global::Std.@string(err) )) : ( "" ));
			global::lorvinor.log.PFLog.LOGS.push(g);
			// The shared LOGS list is trimmed from the front once it exceeds 150 entries. After
			// the 151st push, the oldest entry is shifted out, so 150 remain.
			if (( (int) (global::lorvinor.log.PFLog.LOGS.length) ) > 150) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			if (this.userInfo != null) {
				// The user's tablePosition is set to 0 before forceUpdatePlayer reads it, so the
				// user is always redrawn at position 0 with their stack, bet and cards.
				this.userInfo.tablePosition = 0;
				this._g._gameScene.updateUserState(this._g._gameTableProcessor.getUserStateFlag(this.joinResult.pokerRound));
				this._g._gameScene.forceUpdatePlayer(this.userInfo.tablePosition, this.userInfo.Stack, this.userInfo.CurrentBet, global::lorvinor.utils.GameUtils.cardsFromPlayerInfo(this.userInfo));
			}
			else {
				// With no user entry in the response, the scene is reset to the NONE state and no
				// player is redrawn.
				this._g._gameScene.updateUserState(global::lorvinor.presenters.UserTableStateFlag.NONE);
			}
		}
		public global::lorvinor.data.dto.PlayerInTableDTO userInfo;
		public global::lorvinor.data.dto.JoinGameResponseDTO joinResult;
		public global::lorvinor.controllers.GameTableController _g;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Like the join delegate, but only the user state is refreshed, from the rebuy response's
	/// poker round; no player is redrawn.
	/// </summary>
	public class GameTableController_handleRebuyResponse_648__Fun : global::haxe.lang.Function {
		public GameTableController_handleRebuyResponse_648__Fun(global::lorvinor.data.dto.RegisterGameResponseDTO rebuyResult, global::lorvinor.controllers.GameTableController _g) : base(0, 0) {
			this.rebuyResult = rebuyResult;
			this._g = _g;
		}
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		public void Delegate() {
			this._g._gameScene.updateUserState(this._g._gameTableProcessor.getUserStateFlag(this.rebuyResult.pokerRound));
		}
		public global::lorvinor.data.dto.RegisterGameResponseDTO rebuyResult;
		public global::lorvinor.controllers.GameTableController _g;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the major-error flow.
	/// </summary>
	public class GameTableController_handleMajorGameRequestError_539__Fun : global::haxe.lang.Function {
		public GameTableController_handleMajorGameRequestError_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}


namespace lorvinor.controllers {
	public class GameTableController_handleMajorGameRequestError_33__Fun : global::haxe.lang.Function {
		public GameTableController_handleMajorGameRequestError_33__Fun(global::lorvinor.controllers.GameTableController _g, global::haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The task carries the system popup's result. Only whether it completed matters; the
			// chosen popup result is not inspected.
			global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult> r = ((global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult>) (global::haxe.lang.Runtime.undefined == __fn_dyn1 ? ((object) (__fn_float1)) : __fn_dyn1) );
			if (r.get_isFaulted() || r.get_isCancelled()) {
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), r.get_error());
			}
			else {
				// _forceUpdateTable is set before the round-info request is sent. The request is
				// passed a Null<bool> holding true with its has-value flag set.
				this._g._forceUpdateTable = true;
				this._g.sendUpdatePokerRoundInfoRequest(new global::haxe.lang.Null<bool>(true, true));
			}
			return null;
		}
		public global::lorvinor.controllers.GameTableController _g;
		public global::haxe.lang.Function ___tryCatch;
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// Rethrows the stored err for the server-error path of join and rebuy.
	/// </summary>
	public class GameTableController_proceedServerErrorOnJoinRebuy_539__Fun : global::haxe.lang.Function {
		public GameTableController_proceedServerErrorOnJoinRebuy_539__Fun(object err) : base(0, 0) {
			this.err = err;
		}
		public override object __hx_invoke0_o() {
			throw global::haxe.lang.HaxeException.wrap(this.err);
		}
		public object err;
	}
}
