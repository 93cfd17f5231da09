/*
 * Decides which received popups are kept, orders them, and carries a shown popup to its end. The
 * classes are one-argument or two-argument function objects, each holding the
 * ServerPopupController it works on (`me`) plus the values a step needs. The filters compare a
 * popup's Seq with the last one seen, and the comparators sort by Seq. The continuations run when
 * a popup, level-up popup or consumption request finishes: they drop its controller, report a
 * failure to the error callback, or else finish the waiting task, notify listeners or advance the
 * queue.
 */
using haxe.lang;
using hxasync;
using lorvinor.controllers;
using lorvinor.data.dto;
using lorvinor.log;
namespace lorvinor.serverpopup {
	/// <summary>
	/// Keeps a received popup only when it is newer than the last one seen on its track (public
	/// and private popups are counted apart). Without allPopups, public popups are left for the
	/// next full update.
	/// </summary>
	public class ServerPopupController_handlePopups_144__Fun : global::haxe.lang.Function {
		public ServerPopupController_handlePopups_144__Fun(global::lorvinor.serverpopup.ServerPopupController me, bool allpps) : base(1, 0) {
			this.me = me;
			this.allpps = allpps;
		}
		
		public global::lorvinor.serverpopup.ServerPopupController me;
		
		/// <summary>
		/// When false, every public popup is rejected by this filter, and only private ones are
		/// checked against their stored Seq.
		/// </summary>
		public bool allpps;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument arrives either in the number slot or in the object slot; the undefined
			// marker in the object slot means it was passed in the number slot.
			global::lorvinor.data.dto.ServerPopupDTO popup = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::lorvinor.data.dto.ServerPopupDTO) ((object) (__fn_float1) )) : ((global::lorvinor.data.dto.ServerPopupDTO) (__fn_dyn1) ));
			bool isPublic = popup.isPublic();
			if (isPublic && !this.allpps) {
				return false;
			}
			
			// Public and private popups keep separate high-water marks, so a public Seq is never
			// compared with a private one.
			global::haxe.lang.Null<double> lastSeq = global::haxe.lang.Null<object>.ofDynamic<double>(this.me._storage.get((isPublic ? "lastPublicSeqPopup" : "lastSeqPopup"), default(global::haxe.lang.Null<bool>)));
			// With nothing stored yet, the popup is kept. Otherwise it must be strictly newer:
			// with a stored 41, Seq 42 is kept and Seq 41 is dropped as already handled.
			return !(lastSeq.hasValue) || popup.Seq > lastSeq.value;
		}
	}
	
	/// <summary>
	/// Only level-up popups newer than the one already merged are taken.
	/// </summary>
	public class ServerPopupController_handleLevelupPopup_302__Fun : global::haxe.lang.Function {
		public ServerPopupController_handleLevelupPopup_302__Fun(global::lorvinor.serverpopup.ServerPopupController me) : base(1, 0) {
			this.me = me;
		}
		
		public global::lorvinor.serverpopup.ServerPopupController me;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::lorvinor.data.dto.ServerPopupDTO popup = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::lorvinor.data.dto.ServerPopupDTO) ((object) (__fn_float1) )) : ((global::lorvinor.data.dto.ServerPopupDTO) (__fn_dyn1) ));
			// The comparison is strict, so a repeat of the merged Seq is dropped: with
			// _levelupPopupSeq 5, Seq 5 is rejected and Seq 6 is kept.
			return popup.Seq > this.me._levelupPopupSeq;
		}
	}
	
	/// <summary>
	/// Orders popups by Seq, oldest first.
	/// </summary>
	public class ServerPopupController_handleLevelupPopup_311__Fun : global::haxe.lang.Function {
		public ServerPopupController_handleLevelupPopup_311__Fun() : base(2, 1) {
		}
		
		/// <summary>
		/// Both popups are read from the object slots only; the number slots are ignored.
		/// </summary>
		public override double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			global::lorvinor.data.dto.ServerPopupDTO a = ((global::lorvinor.data.dto.ServerPopupDTO) (__fn_dyn1) );
			global::lorvinor.data.dto.ServerPopupDTO b = ((global::lorvinor.data.dto.ServerPopupDTO) (__fn_dyn2) );
			// Returns -1, 0 or 1. Seq 3 against Seq 7 gives -1, so 3 sorts first; equal Seq values
			// keep no defined order.
			return (a.Seq == b.Seq) ? 0 : ((a.Seq < b.Seq) ? -1 : 1);
		}
	}
	
	/// <summary>
	/// Orders popups by Seq, newest first, so the latest tutorial progress is the one found.
	/// </summary>
	public class ServerPopupController_createFtueData_414__Fun : global::haxe.lang.Function {
		public ServerPopupController_createFtueData_414__Fun() : base(2, 1) {
		}
		
		public override double __hx_invoke2_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2) {
			global::lorvinor.data.dto.ServerPopupDTO a = ((global::lorvinor.data.dto.ServerPopupDTO) (__fn_dyn1) );
			global::lorvinor.data.dto.ServerPopupDTO b = ((global::lorvinor.data.dto.ServerPopupDTO) (__fn_dyn2) );
			// The comparison is reversed: Seq 7 against Seq 3 gives -1, so 7 sorts first and the
			// newest popup heads the list.
			return (a.Seq == b.Seq) ? 0 : ((a.Seq > b.Seq) ? -1 : 1);
		}
	}
	
	/// <summary>
	/// A shown popup leaves its queue. A league result (type "13") is remembered as the last
	/// one shown; popups not saved before showing are saved and reported as consumed now. The
	/// listeners get the result, and the next popup follows.
	/// </summary>
	public class ServerPopupController_showNextPopup_33__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextPopup_33__Fun(string type, bool levelUnlock, global::lorvinor.data.dto.ServerPopupDTO popup, global::lorvinor.serverpopup.ServerPopupController me, global::haxe.lang.Function onPopupCompleteSync) : base(1, 0) {
			this.type = type;
			this.levelUnlock = levelUnlock;
			this.popup = popup;
			this.me = me;
			this.onPopupCompleteSync = onPopupCompleteSync;
		}
		
		public string type;
		
		/// <summary>
		/// True for the league result; it makes the shown popup's Seq be stored and forces the save
		/// and consumption steps below.
		/// </summary>
		public bool levelUnlock;
		
		public global::lorvinor.data.dto.ServerPopupDTO popup;
		
		public global::lorvinor.serverpopup.ServerPopupController me;
		
		/// <summary>
		/// Receives the error when showing fails.
		/// </summary>
		public global::haxe.lang.Function onPopupCompleteSync;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) (__fn_dyn1) ));
			// On failure the busy flag is cleared so a later call can show again, but the queue is
			// not advanced here; the error goes to the callback instead.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.me._popupInProgress = false;
				this.onPopupCompleteSync.__hx_invoke1_o(0.0, task.get_error());
				return null;
			}
			
			global::lorvinor.serverpopup.ServerPopupResult result = task.get_result().value;
			// The popup is removed from both queues because it may sit in either, one for private
			// and one for public popups.
			this.me._privatePopups.remove(this.popup);
			this.me._publicPopups.remove(this.popup);
			if (this.levelUnlock) {
				this.me._storage.save("lastShowedLeagueResultPopup", ((object) (this.popup.Seq) ), default(global::haxe.lang.Null<bool>));
			}
			
			// Per ServerPopupMapping, CLAIM_REWARD_POPUP_NAME and DELAYED_PURCHASE_COMPLETE are
			// saved immediately and so skip this step. Other mapped types, and any type without a
			// mapping, are saved and reported here after showing. A league result always takes
			// this step.
			if (this.levelUnlock || !this.me._mapping.isSaveImmediatly(this.type)) {
				this.me.savePopup(this.popup);
				this.me.updatePopupConsumption(this.popup.Seq, result);
			}
			
			// A null result skips the listeners but still lets the queue move on.
			if (result != null) {
				this.me.notifyListeners(result);
			}
			
			// The flag is cleared before showNextPopup is called, so the controller is not still
			// marked busy when it picks the next popup.
			this.me._popupInProgress = false;
			this.me.showNextPopup();
			return null;
		}
	}
	
	/// <summary>
	/// The closed popup's controller is removed and its result ends the task.
	/// </summary>
	public class ServerPopupController_procceedPopup_33__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedPopup_33__Fun(global::lorvinor.controllers.popup.DynamicPopupController popupController, global::lorvinor.serverpopup.ServerPopupController me, global::haxe.lang.Function onPopupHiddenSync, global::hxasync.TaskCompletionSource<global::lorvinor.serverpopup.ServerPopupResult> task) : base(1, 0) {
			this.popupController = popupController;
			this.me = me;
			this.onPopupHiddenSync = onPopupHiddenSync;
			this.task = task;
		}
		
		public global::lorvinor.controllers.popup.DynamicPopupController popupController;
		
		public global::lorvinor.serverpopup.ServerPopupController me;
		
		public global::haxe.lang.Function onPopupHiddenSync;
		
		public global::hxasync.TaskCompletionSource<global::lorvinor.serverpopup.ServerPopupResult> task;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult> result = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) (__fn_dyn1) ));
			// The popup's child controller is removed whether it succeeded or failed.
			this.me.removeController(this.popupController);
			if (result.get_isFaulted() || result.get_isCancelled()) {
				// On failure the task is left unset and the error goes to the hidden-popup
				// callback instead.
				this.onPopupHiddenSync.__hx_invoke1_o(0.0, result.get_error());
			}
			else {
				// The popup's result is passed on unchanged, including null.
				this.task.setResult(result.get_result().value);
			}
			
			return null;
		}
	}
	
	/// <summary>
	/// The level-up popup is over: its controller goes, so the next one may show, and the
	/// listeners get the result (a table picked from it, or closed).
	/// </summary>
	public class ServerPopupController_procceedLevelUpPopup_33__Fun : global::haxe.lang.Function {
		public ServerPopupController_procceedLevelUpPopup_33__Fun(global::lorvinor.serverpopup.ServerPopupController me, global::haxe.lang.Function onPopupHiddenSync, global::hxasync.TaskCompletionSource<global::lorvinor.serverpopup.ServerPopupResult> task) : base(1, 0) {
			this.me = me;
			this.onPopupHiddenSync = onPopupHiddenSync;
			this.task = task;
		}
		
		public global::lorvinor.serverpopup.ServerPopupController me;
		
		public global::haxe.lang.Function onPopupHiddenSync;
		
		public global::hxasync.TaskCompletionSource<global::lorvinor.serverpopup.ServerPopupResult> task;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult> result = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) (__fn_dyn1) ));
			// The null check and reset make this safe when no level-up controller is current, and
			// keep a finished one from being removed twice.
			if (this.me._currenLevelUpPopupController != null) {
				this.me.removeController(this.me._currenLevelUpPopupController);
				this.me._currenLevelUpPopupController = null;
			}
			
			// On failure the task is never completed; only the error callback hears about it.
			if (result.get_isFaulted() || result.get_isCancelled()) {
				this.onPopupHiddenSync.__hx_invoke1_o(0.0, result.get_error());
				return null;
			}
			
			global::lorvinor.serverpopup.ServerPopupResult popupResult = result.get_result().value;
			// Listeners hear only non-null results, but the task is completed even with null.
			if (popupResult != null) {
				this.me.notifyListeners(popupResult);
			}
			
			this.task.setResult(popupResult);
			return null;
		}
	}
	
	/// <summary>
	/// Only a failed level-up popup goes on, to the error handler.
	/// </summary>
	public class ServerPopupController_showNextLevelupPopup_33__Fun : global::haxe.lang.Function {
		public ServerPopupController_showNextLevelupPopup_33__Fun(global::haxe.lang.Function onPopupCompleteSync) : base(1, 0) {
			this.onPopupCompleteSync = onPopupCompleteSync;
		}
		
		public global::haxe.lang.Function onPopupCompleteSync;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult> task = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) ((object) (__fn_float1) )) : ((global::hxasync.Task<global::lorvinor.serverpopup.ServerPopupResult>) (__fn_dyn1) ));
			// A successful level-up popup needs nothing from this continuation and just returns.
			if (task.get_isFaulted() || task.get_isCancelled()) {
				this.onPopupCompleteSync.__hx_invoke1_o(0.0, task.get_error());
			}
			
			return null;
		}
	}
	
	/// <summary>
	/// The consumption request is over: its controller goes and the task ends.
	/// </summary>
	public class ServerPopupController_updatePopupConsumption_33__Fun : global::haxe.lang.Function {
		public ServerPopupController_updatePopupConsumption_33__Fun(global::lorvinor.controllers.UpdatePopupConsumptionController cont, global::lorvinor.serverpopup.ServerPopupController me, global::haxe.lang.Function onCompleteSync, global::hxasync.TaskCompletionSource<global::Unit> task, global::haxe.lang.Function onComplete) : base(1, 0) {
			this.cont = cont;
			this.me = me;
			this.onCompleteSync = onCompleteSync;
			this.task = task;
			this.onComplete = onComplete;
		}
		
		public global::lorvinor.controllers.UpdatePopupConsumptionController cont;
		
		public global::lorvinor.serverpopup.ServerPopupController me;
		
		public global::haxe.lang.Function onCompleteSync;
		
		public global::hxasync.TaskCompletionSource<global::Unit> task;
		
		public global::haxe.lang.Function onComplete;
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			global::hxasync.Task<object> result = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ((global::hxasync.Task<object>) ((object) (__fn_float1) )) : ((global::hxasync.Task<object>) (__fn_dyn1) ));
			// The request's controller is removed before either outcome is reported.
			this.me.removeController(this.cont);
			if (result.get_isFaulted() || result.get_isCancelled()) {
				this.onCompleteSync.__hx_invoke1_o(0.0, result.get_error());
			}
			else {
				// Success carries no value, so the task ends with null as its Unit result.
				this.task.setResult(null);
			}
			
			return null;
		}
	}
}
