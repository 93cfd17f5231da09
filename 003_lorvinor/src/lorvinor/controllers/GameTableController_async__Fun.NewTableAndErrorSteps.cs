/*
 * Callback objects that fail an hxasync task. Each one keeps the TaskCompletionSource it was built
 * with and, when called with one argument, makes that argument the task's exception. Three
 * standalone classes do this for tasks of Unit, PurchaseResult and SystemPopupResult. The Unit one
 * is also the base of two subclasses that add nothing. The joinNewTable subclasses only pass their
 * ___tryCatch function up to BuyInPopupController_show_39__Fun.
 */
using Evtero.Actions.Interval;
using Evtero.Actions;
using Evtero.Components;
using Evtero.Scene.V3;
using System;
using core.ui;
using haxe.ds;
using haxe.format;
using hxasync;
using lorvinor.controllers.analytics;
using lorvinor.controllers.facebook.sidebars;
using lorvinor.controllers.facebook;
using lorvinor.controllers.purchase;
using lorvinor.data.dto.division;
using lorvinor.data.dto;
using lorvinor.data.providers;
using lorvinor.events;
using lorvinor.log;
using lorvinor.logic;
using lorvinor.models;
using lorvinor.presenters;
using lorvinor.servercommunication.commerrors;
using lorvinor.servercommunication;
using lorvinor.serverpopup;
using lorvinor.service;
using lorvinor.sound;
using lorvinor.utils;
using momo.debug;
using momo.ext.actions;
using sm.shared.common.model;
using sm.shared;

namespace lorvinor.controllers {
	public class GameTableController_dispatchLongActionEnded_545__Fun : global::haxe.lang.Function {
		/// <summary>
		/// base(1, 0) tells the Haxe function runtime that this callback takes one argument. The
		/// task is stored without a check, so a null task only fails when the callback runs.
		/// </summary>
		public GameTableController_dispatchLongActionEnded_545__Fun(global::hxasync.TaskCompletionSource<Unit> result) : base(1, 0) {
			this.result = result;
		}

		/// <summary>
		/// This field is public and writable, so the callback fails whatever task the field holds
		/// when it runs.
		/// </summary>
		public global::hxasync.TaskCompletionSource<Unit> result;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// A numeric argument arrives in __fn_float1 with __fn_dyn1 set to undefined, and in
			// that case it is boxed. A call with 3 gives err = 3.0 as a double, while any other
			// argument is used as it is.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The task ends faulted with err, so code waiting on it gets this error instead of a
			// value.
			this.result.setException(err);
			// The return value carries nothing, because the outcome travels only through the task.
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		/// <summary>
		/// The ___tryCatch function goes straight to the base constructor, so behaviour is whatever
		/// BuyInPopupController_show_39__Fun does with it.
		/// </summary>
		public GameTableController_joinNewTable_39__Fun(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun_0 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinNewTable_39__Fun_0(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun_1 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinNewTable_39__Fun_1(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as BuyInPopupController_show_39__Fun.
	/// </summary>
	public class GameTableController_joinNewTable_39__Fun_2 : global::lorvinor.controllers.BuyInPopupController_show_39__Fun {
		public GameTableController_joinNewTable_39__Fun_2(global::haxe.lang.Function ___tryCatch) : base(___tryCatch) {
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as GameTableController_dispatchLongActionEnded_545__Fun.
	/// </summary>
	public class GameTableController_makeFastPurchaseOnJoinNewTable_545__Fun : global::lorvinor.controllers.GameTableController_dispatchLongActionEnded_545__Fun {
		/// <summary>
		/// Inherits the Unit-task failure from GameTableController_dispatchLongActionEnded_545__Fun
		/// unchanged.
		/// </summary>
		public GameTableController_makeFastPurchaseOnJoinNewTable_545__Fun(global::hxasync.TaskCompletionSource<Unit> result) : base(result) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_proceedFastPurchaseByProductId_545__Fun : global::haxe.lang.Function {
		public GameTableController_proceedFastPurchaseByProductId_545__Fun(global::hxasync.TaskCompletionSource<PurchaseResult> result) : base(1, 0) {
			this.result = result;
		}

		public global::hxasync.TaskCompletionSource<PurchaseResult> result;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// This unwraps the argument the same way as the Unit version, so a numeric error
			// arrives boxed as a double.
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The PurchaseResult task ends faulted, so a waiting purchase flow gets no
			// PurchaseResult from this path.
			this.result.setException(err);
			return default(object);
		}
	}
}


namespace lorvinor.controllers {
	/// <summary>
	/// The same step as GameTableController_dispatchLongActionEnded_545__Fun.
	/// </summary>
	public class GameTableController_refreshTargetListData_545__Fun : global::lorvinor.controllers.GameTableController_dispatchLongActionEnded_545__Fun {
		/// <summary>
		/// Inherits the Unit-task failure unchanged, like the class above it.
		/// </summary>
		public GameTableController_refreshTargetListData_545__Fun(global::hxasync.TaskCompletionSource<Unit> result) : base(result) {
		}
	}
}


namespace lorvinor.controllers {
	public class GameTableController_showErrorPopup_545__Fun : global::haxe.lang.Function {
		public GameTableController_showErrorPopup_545__Fun(global::hxasync.TaskCompletionSource<SystemPopupResult> result) : base(1, 0) {
			this.result = result;
		}

		public global::hxasync.TaskCompletionSource<SystemPopupResult> result;

		/// <summary>
		/// Ends the task with the error.
		/// </summary>
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			object err = ((__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? (((object) (__fn_float1) )) : (__fn_dyn1));
			// The SystemPopupResult task ends faulted the same way, so code awaiting the popup
			// result receives err.
			this.result.setException(err);
			return default(object);
		}
	}
}


