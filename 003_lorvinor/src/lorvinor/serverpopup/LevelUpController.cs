/*
 * Shows the server's level-up popup as a child controller and turns its outcome into a
 * ServerPopupResult. On start it builds a LevelUpPopupController in its own view context, gives it
 * the popup data, attaches it and waits on its result task. LevelUpController_showPopup_33__Fun
 * gets the finished task: a faulted or cancelled task goes to the error function, otherwise the
 * child is removed and the controller completes as TABLE_SELECTED with a SelectedTable or as
 * CLOSED. LevelUpController_showPopup_365__Fun handles both thrown exceptions and failed tasks: it
 * logs, removes the child if one was built and completes as ERROR. Each task outcome appends one
 * line to PFLog.LOGS, which is kept at 150 entries or fewer.
 */
using lorvinor.controllers;
using lorvinor.controllers.popup;
using lorvinor.controllers.popup.ftue;
using lorvinor.presenters.popup;
using sydenor.common.controllers;
using sydenor.common.controllers.infra;
using sm.shared;
namespace lorvinor.serverpopup{
	/// <summary>
	/// Shows the level-up popup the server sent after a round; the player may pick one of the
	/// tables the new level opens, or close it.
	/// </summary>
	public class LevelUpController : global::lorvinor.controllers.popup.DynamicPopupController {
		/// <summary>
		/// The UI factory goes to the base class; the controller factory is kept only to build the
		/// popup in showPopup.
		/// </summary>
		public   LevelUpController(global::sm.shared.UIFactory uiFactory, sm.shared.ControllerFactory controllerFactory) : base(uiFactory) {
			this._controllerFactory = controllerFactory;
		}
		
		public   sm.shared.ControllerFactory _controllerFactory;
		
		/// <summary>
		/// Set in showPopup and set back to null only by stopShowing; the error path checks it for
		/// null because building can throw before it is assigned.
		/// </summary>
		public   global::lorvinor.controllers.popup.LevelUpPopupController _popupController;
		
		/// <summary>
		/// The popup is shown as soon as the controller starts; there is no separate setup step.
		/// </summary>
		public override   void onStart() {
			this.showPopup();
		}
		
		public virtual   void showPopup() {
			// A failed popup ends the controller with ERROR, so the popup queue goes on.
			haxe.lang.Function ___tryCatch = new LevelUpController_showPopup_365__Fun(this);
			try {
				// The child is built with this controller's view context and assigned before
				// setupData, so a throw from setupData or addController still lets the error
				// function remove it.
				this._popupController = this._controllerFactory.createEx<global::lorvinor.controllers.popup.LevelUpPopupController>(typeof(global::lorvinor.controllers.popup.LevelUpPopupController), null).withContext(this._viewContext).build();
				this._popupController.setupData(this._popupData);
				this.addController(this._popupController);
				// The continuation runs once the result task ends, whether it succeeded, faulted
				// or was cancelled; the handler sorts these cases itself.
				global::hxasync.tools.AsyncCallStack.csWrap<global::lorvinor.presenters.popup.LevelUpPopupResult>(this._popupController.get_result()).continueWith<object>(new LevelUpController_showPopup_33__Fun(this, ___tryCatch), null, null);
			}
			catch (global::System.Exception exception) {
				global::haxe.lang.Exceptions.exception = exception;
				// A Haxe exception is unwrapped to its payload, so the error function logs the
				// thrown value and not the wrapper; the 0.0 is ignored because a real dynamic
				// argument is passed.
				___tryCatch.__hx_invoke1_o(0.0, ( (exception is global::haxe.lang.HaxeException) ? ( ((global::haxe.lang.HaxeException) (exception) ).obj ) : ( ((object) (exception) ) ) ));
			}
		}
		
		/// <summary>
		/// Takes the popup off the screen (the level-up list was cleared) and ends as CLOSED.
		/// </summary>
		public virtual void stopShowing() {
			// The null check makes stopShowing skip the removal when the popup was never built or
			// was already cleared; nulling afterwards prevents a second removal.
			if (this._popupController != null) {
				this.removeController(this._popupController);
				this._popupController = null;
			}
			
			this.complete(new ServerPopupResult(((global::sydenor.common.controllers.infra.ControllerBase) (this) ), ServerPopupResultType.CLOSED, null));
		}
	}
	
	public class LevelUpController_showPopup_365__Fun : haxe.lang.Function {
		public    LevelUpController_showPopup_365__Fun(LevelUpController _g) : base(1, 0) {
			this._g = _g;
		}
		
		public   LevelUpController _g;
		
		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// When the dynamic argument is undefined, the value arrives in the float argument
			// instead.
			object e = ( (__fn_dyn1 == global::haxe.lang.Runtime.undefined) ? ( ((object) (__fn_float1) ) ) : ( __fn_dyn1 ) );
			global::lorvinor.log.PFLog.LOGS.push(global::haxe.lang.Runtime.concat("[TalleNo] LevelUpController: ERROR_RESULT\nException: ", global::Std.@string(e)));
			// The log is capped: with 150 entries, a push makes 151 and the shift drops the
			// oldest, leaving 150.
			if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
				global::lorvinor.log.PFLog.LOGS.shift();
			}
			// Null here means createEx or build threw before the field was assigned.
			if (this._g._popupController != null) {
				this._g.removeController(this._g._popupController);
			}
			this._g.complete(new ServerPopupResult(((global::sydenor.common.controllers.infra.ControllerBase) (this._g) ), ServerPopupResultType.ERROR, null));
			return null;
		}
	}
}
namespace lorvinor.serverpopup{
	public class LevelUpController_showPopup_33__Fun : haxe.lang.Function {
		public    LevelUpController_showPopup_33__Fun(LevelUpController _g, haxe.lang.Function ___tryCatch) : base(1, 0) {
			this._g = _g;
			this.___tryCatch = ___tryCatch;
		}
		
		
		public   LevelUpController _g;
		
		public   haxe.lang.Function ___tryCatch;

		public override   object __hx_invoke1_o(double __fn_float1, object __fn_dyn1) {
			// The argument is the completed result task, read with the same undefined-to-float
			// rule as the error function.
			global::hxasync.Task<global::lorvinor.presenters.popup.LevelUpPopupResult> popupTask = ( (global::hxasync.Task<global::lorvinor.presenters.popup.LevelUpPopupResult>) (__fn_dyn1 == global::haxe.lang.Runtime.undefined ? ((global::hxasync.Task<global::lorvinor.presenters.popup.LevelUpPopupResult>) ((object) (__fn_float1))) : ((global::hxasync.Task<global::lorvinor.presenters.popup.LevelUpPopupResult>) (__fn_dyn1))) );
			// Faulted and cancelled tasks both take the error path, with whatever get_error
			// reports.
			if (( popupTask.get_isFaulted() || popupTask.get_isCancelled() )) {
				this.___tryCatch.__hx_invoke1_o(((double) (0) ), popupTask.get_error());
			}
			else {
				global::lorvinor.presenters.popup.LevelUpPopupResult popupResult = popupTask.get_result().value;
				// The popup is removed before completing, in both the table and closed branches.
				this._g.removeController(this._g._popupController);
				// Any result type other than TABLE_SELECTED is treated as a close.
				if (( popupResult.type == global::lorvinor.presenters.popup.LevelUpPopupResultType.TABLE_SELECTED )) {
					object tmp = null;
					object tmp1 = null;
					// e is always null here, so the log line has no exception suffix: "[TalleNo]
					// LevelUpController: TABLE_SELECTED_RESULT".
					object e = tmp;
					string tmp2 = null;
					{
						tmp2 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "LevelUpController: TABLE_SELECTED_RESULT"), ( (e != null) ? ( global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(e)) ) : ( "" ) ));
					}
					global::lorvinor.log.PFLog.LOGS.push(tmp2);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					tmp1 = tmp2;
					object tmp1_1 = null;
					// The optional minimum buy-in is unwrapped with .value into a double; the
					// image string is passed as it is.
					this._g.complete(new ServerPopupResult(((global::sydenor.common.controllers.infra.ControllerBase) (this._g) ), ServerPopupResultType.TABLE_SELECTED, ((object) (new SelectedTable(popupResult.selectedTableMinBuyIn.value, popupResult.selectedTableImage)) )));
				}
				else {
					object tmp4 = null;
					object tmp5 = null;
					object e1 = tmp4;
					string tmp6 = null;
					{
						tmp6 = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("[", "TalleNo"), "] "), "LevelUpController: CLOSED_RESULT"), ( (e1 != null) ? ( global::haxe.lang.Runtime.concat("\nException: ", global::Std.@string(e1)) ) : ( "" ) ));
					}
					global::lorvinor.log.PFLog.LOGS.push(tmp6);
					if (( global::lorvinor.log.PFLog.LOGS.length > 150 )) {
						global::lorvinor.log.PFLog.LOGS.shift();
					}
					tmp5 = tmp6;
					object tmp5_1 = null;
					this._g.complete(new ServerPopupResult(((global::sydenor.common.controllers.infra.ControllerBase) (this._g) ), ServerPopupResultType.CLOSED, null));
				}
			}
			return null;
		}
		
		
	}
	
	
	/// <summary>
	/// Payload of a TABLE_SELECTED result: the chosen table's minimum buy-in and image.
	/// </summary>
	public class SelectedTable : haxe.lang.HxObject {
		public   SelectedTable(double minBuyIn, string image) {
			global::lorvinor.serverpopup.SelectedTable.__hx_ctor_pf_serverpopup_SelectedTable(this, minBuyIn, image);
		}
		
		
		/// <summary>
		/// Both the public constructor and __hx_create fill the fields through this static body.
		/// </summary>
		public static   void __hx_ctor_pf_serverpopup_SelectedTable(global::lorvinor.serverpopup.SelectedTable __temp_me449, double minBuyIn, string image) {
			__temp_me449.minBuyIn = minBuyIn;
			__temp_me449.image = image;
		}
		
		
		/// <summary>
		/// Builds an instance through the EmptyObject constructor, leaving minBuyIn at 0 and image
		/// at null.
		/// </summary>
		public static new  object __hx_createEmpty() {
			return new global::lorvinor.serverpopup.SelectedTable(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		/// <summary>
		/// Takes the fields by position: arr[0] is converted to the buy-in double, arr[1] to the
		/// image string.
		/// </summary>
		public static new  object __hx_create(global::Array arr) {
			return new global::lorvinor.serverpopup.SelectedTable(((double) (global::haxe.lang.Runtime.toDouble((arr[0]))) ), ((string) (global::haxe.lang.Runtime.toString((arr[1]))) ));
		}
		
		
		public   double minBuyIn;
		
		public   string image;
		
		public   SelectedTable(global::haxe.lang.EmptyObject empty) {
		}
		
		
		/// <summary>
		/// Only the numeric field is handled on the float path; any other hash goes to the base
		/// class.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 841895385:
				{
					this.minBuyIn = value;
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// The dynamic setter converts the incoming value to the field's type before storing it.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1030299483:
				{
					this.image = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				
				case 841895385:
				{
					this.minBuyIn = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
			
		}
		
		
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1030299483:
				{
					return this.image;
				}
				
				
				case 841895385:
				{
					return this.minBuyIn;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
			
		}
		
		
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 841895385:
				{
					return this.minBuyIn;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
			
		}
		
		
		/// <summary>
		/// Adds both field names before the base class adds its own.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr) {
			baseArr.push("image");
			baseArr.push("minBuyIn");
			base.__hx_getFields(baseArr);
		}
		
		
	}
	
	
}
