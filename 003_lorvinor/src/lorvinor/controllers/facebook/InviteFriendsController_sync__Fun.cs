/*
 * Continuations and small helpers for the invite-friends flow. Each popup continuation is given a
 * finished hxasync task. If the task faulted or was cancelled, the task's error goes to the stored
 * handler and nothing else happens. Otherwise the continuation may remove a popup's controller,
 * and then it either calls complete(null) on the stored InviteFriendsController or ends its own
 * TaskCompletionSource slot with the popup's outcome. The other function objects take a
 * FacebookFriend: one returns its id, and one returns whether that id is missing from a given
 * array of invited ids.
 */
using haxe.lang;
using lorvinor.controllers.popup;
using lorvinor.presenters;

namespace lorvinor.controllers.facebook {
	/// <summary>
	/// A guest was shown the connect popup instead of the invite flow; the flow ends there.
	/// </summary>
	public class InviteFriendsController_onStart_33__Fun : global::haxe.lang.Function {
		/// <summary>
		/// Both values are kept until the task finishes. onCompleteCb is used only on failure, and
		/// the controller only on success.
		/// </summary>
		public InviteFriendsController_onStart_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function onCompleteCb) : base(1, 0) {
			this._g = _g;
			this.onCompleteCb = onCompleteCb;
		}
		
		public global::lorvinor.controllers.facebook.InviteFriendsController _g;
		
		public global::haxe.lang.Function onCompleteCb;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument is cast straight to Task<Unit>, with no Runtime.undefined check as in
			// the error relays, so it must be that task object.
			global::hxasync.Task<global::Unit> task = ((global::hxasync.Task<global::Unit>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onCompleteCb.__hx_invoke1_o(0.0, task.get_error());
				// Returning here keeps complete(null) from also running after a failure, so the
				// flow is never reported both failed and done.
				return default(object);
			}
			
			this._g.complete(null);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The invite popup was closed: it is removed and the flow ends.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsSuccessCb_33__Fun : global::haxe.lang.Function {
		public InviteFriendsController_onGetInvitableFriendsSuccessCb_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function onCompleteCb) : base(1, 0) {
			this._g = _g;
			this.onCompleteCb = onCompleteCb;
		}
		
		public global::lorvinor.controllers.facebook.InviteFriendsController _g;
		
		public global::haxe.lang.Function onCompleteCb;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::Unit> task = ((global::hxasync.Task<global::Unit>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onCompleteCb.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			// The popup controller is removed before complete(null), so it is already gone when
			// whatever follows completion runs.
			this._g.removeController(this._g._inviteFriendsPopupController);
			this._g.complete(null);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The friends list could not be had; after its error popup the flow ends.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsFailCb_33__Fun : global::haxe.lang.Function {
		public InviteFriendsController_onGetInvitableFriendsFailCb_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function onCompleteCb) : base(1, 0) {
			this._g = _g;
			this.onCompleteCb = onCompleteCb;
		}
		
		public global::lorvinor.controllers.facebook.InviteFriendsController _g;
		
		public global::haxe.lang.Function onCompleteCb;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// Only whether the popup's task failed matters here. Its SystemPopupResult is never
			// read, so every button closes the flow the same way.
			global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult> task = ((global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.onCompleteCb.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.complete(null);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The friends permission is missing; after its popup the flow ends.
	/// </summary>
	public class InviteFriendsController_onGetInvitableFriendsNoPermissionCb_33__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsFailCb_33__Fun {
		/// <summary>
		/// The constructor only forwards its arguments; the body is inherited from the FailCb
		/// continuation.
		/// </summary>
		public InviteFriendsController_onGetInvitableFriendsNoPermissionCb_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function onCompleteCb) : base(_g, onCompleteCb) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Sending invites failed; after its error popup the flow ends (the invite popup stays disabled until then).
	/// </summary>
	public class InviteFriendsController_inviteFailCb_33__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_onGetInvitableFriendsFailCb_33__Fun {
		public InviteFriendsController_inviteFailCb_33__Fun(global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function onCompleteCb) : base(_g, onCompleteCb) {
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The error popup was closed: it is removed and the task ends with the chosen button.
	/// </summary>
	public class InviteFriendsController_showErrorPopup_33__Fun : global::haxe.lang.Function {
		/// <summary>
		/// popupController is the popup to remove and slot is the task to end. Errors go to
		/// handleFail instead, so this object leaves slot untouched on failure.
		/// </summary>
		public InviteFriendsController_showErrorPopup_33__Fun(global::lorvinor.controllers.popup.ErrorPopupController popupController, global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function handleFail, global::hxasync.TaskCompletionSource<global::lorvinor.presenters.SystemPopupResult> slot) : base(1, 0) {
			this.popupController = popupController;
			this._g = _g;
			this.handleFail = handleFail;
			this.slot = slot;
		}
		
		public global::lorvinor.controllers.popup.ErrorPopupController popupController;
		
		public global::lorvinor.controllers.facebook.InviteFriendsController _g;
		
		public global::haxe.lang.Function handleFail;
		
		public global::hxasync.TaskCompletionSource<global::lorvinor.presenters.SystemPopupResult> slot;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult> task = ((global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				this.handleFail.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.removeController(this.popupController);
			// The popup's result value goes on unchanged, null included, to whoever waits on slot.
			this.slot.setResult(task.get_result().value);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// The connect popup was closed: it is removed, its connect button (1) asks for the Facebook
	/// connect, and the task ends.
	/// </summary>
	public class InviteFriendsController_showConnectToFBPopup_33__Fun : global::haxe.lang.Function {
		public InviteFriendsController_showConnectToFBPopup_33__Fun(global::lorvinor.controllers.ConnectToInvitePopupController popupController, global::lorvinor.controllers.facebook.InviteFriendsController _g, global::haxe.lang.Function onError, global::hxasync.TaskCompletionSource<global::Unit> slot) : base(1, 0) {
			this.popupController = popupController;
			this._g = _g;
			this.onError = onError;
			this.slot = slot;
		}
		
		public global::lorvinor.controllers.ConnectToInvitePopupController popupController;
		
		public global::lorvinor.controllers.facebook.InviteFriendsController _g;
		
		public global::haxe.lang.Function onError;
		
		public global::hxasync.TaskCompletionSource<global::Unit> slot;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult> task = ((global::hxasync.Task<global::lorvinor.presenters.SystemPopupResult>) (__fn_dyn1) );
			if (( task.get_isFaulted() || task.get_isCancelled() )) {
				// On failure this object neither removes the popup nor ends slot; both are left to
				// onError.
				this.onError.__hx_invoke1_o(0.0, task.get_error());
				return default(object);
			}
			
			this._g.removeController(this.popupController);
			// value is checked for null before selectedButtonId is read. Example: a value with
			// selectedButtonId 2 only removes the popup and ends slot; with 1, FACEBOOK_CONNECT is
			// dispatched first.
			if (( task.get_result().value != null ) && ( task.get_result().value.selectedButtonId == 1 )) {
				this._g._eventDispatcher.dispatchEvent("FACEBOOK_CONNECT", null);
			}
			
			// slot is ended after every successful close, whichever button was chosen, so a caller
			// waiting on it is resumed even when no connect was asked for.
			this.slot.setResult(global::Unit.NOTHING);
			return default(object);
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// A friend to invite, as the id the invite is sent to.
	/// </summary>
	public class InviteFriendsController_sendInvites_214__Fun : global::haxe.lang.Function {
		public InviteFriendsController_sendInvites_214__Fun() : base(1, 0) {
		}
		
		public static global::lorvinor.controllers.facebook.InviteFriendsController_sendInvites_214__Fun __hx_current;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// This is a plain cast, so each element must be a FacebookFriend. The id is returned
			// unchanged.
			global::lorvinor.facebook.FacebookFriend friend = ((global::lorvinor.facebook.FacebookFriend) (__fn_dyn1) );
			return friend.id;
		}
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// An invited friend, as the id stored in today's record.
	/// </summary>
	public class InviteFriendsController_saveInvitedFriends_318__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_sendInvites_214__Fun {
		public InviteFriendsController_saveInvitedFriends_318__Fun() : base() {
		}
		
		/// <summary>
		/// The new modifier hides the base's static field, so this class gets its own __hx_current.
		/// </summary>
		public static new global::lorvinor.controllers.facebook.InviteFriendsController_saveInvitedFriends_318__Fun __hx_current;
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// An invited friend, as the id stored in today's record.
	/// </summary>
	public class InviteFriendsController_saveInvitedFriends_324__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_sendInvites_214__Fun {
		public InviteFriendsController_saveInvitedFriends_324__Fun() : base() {
		}
		
		public static new global::lorvinor.controllers.facebook.InviteFriendsController_saveInvitedFriends_324__Fun __hx_current;
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// An invited friend, as the id stored in today's record.
	/// </summary>
	public class InviteFriendsController_saveInvitedFriends_332__Fun : global::lorvinor.controllers.facebook.InviteFriendsController_sendInvites_214__Fun {
		public InviteFriendsController_saveInvitedFriends_332__Fun() : base() {
		}
		
		public static new global::lorvinor.controllers.facebook.InviteFriendsController_saveInvitedFriends_332__Fun __hx_current;
	}
}


namespace lorvinor.controllers.facebook {
	/// <summary>
	/// Keeps the friends whose id is not in today's invited list.
	/// </summary>
	public class InviteFriendsController_getFriendsToInvite_187__Fun : global::haxe.lang.Function {
		/// <summary>
		/// invitedFriends is held by reference, so later changes to that array are seen by the next
		/// calls.
		/// </summary>
		public InviteFriendsController_getFriendsToInvite_187__Fun(global::Array<object> invitedFriends) : base(1, 0) {
			this.invitedFriends = invitedFriends;
		}
		
		public global::Array<object> invitedFriends;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::lorvinor.facebook.FacebookFriend friend = ((global::lorvinor.facebook.FacebookFriend) (__fn_dyn1) );
			// indexOf with no start index searches the whole array. Example: with invitedFriends
			// ["11", "42"], a friend with id "42" gives 1 and is dropped, while one with id "7"
			// gives -1 and is kept.
			return ( this.invitedFriends.indexOf(friend.id, default(global::haxe.lang.Null<int>)) == -1 );
		}
	}
}
