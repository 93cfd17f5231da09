/*
 * Drives one poker action slot that can appear either as a push button or as a checkbox, holding
 * the current action in a PokerActionModel and turning model changes into state-machine events on
 * two scene controls. Callers feed it actions through setActionType. When the model reports a
 * change while the slot is visible, it hands back the active control's hide animation and applies
 * the new button or checkbox look once that animation's Done fires. When the slot is hidden it
 * applies the look at once, and when it is visible with no change it only syncs the checkbox tick.
 * The _visible flag and _type together decide which control receives show and hide events, and
 * user clicks leave through three signals carrying the action id and amount.
 */
namespace lorvinor.presenters;
using haxe.root;

/// <summary>
/// Wraps a button control and a checkbox control that share one model, with at most one of the two
/// made Visible at a time by setControlType.
/// </summary>
public class PokerActionButtonControl : haxe.lang.HxObject
{
	/// <summary>
	/// Leaves every field at its default and subscribes no handlers, so an instance built this way
	/// has null controls until the fields are set some other way.
	/// </summary>
	public PokerActionButtonControl(haxe.lang.EmptyObject empty)
	{
	}
	
	/// <summary>
	/// Chains to the empty constructor first, then runs the real initialisation in the static
	/// helper below.
	/// </summary>
	public PokerActionButtonControl(Evtero.Scene.V3.ControlNode buttonControl, Evtero.Scene.V3.ControlNode checkBoxControl) : this(haxe.lang.EmptyObject.EMPTY)
	{
		lorvinor.presenters.PokerActionButtonControl.__hx_ctor_pf_presenters_PokerActionButtonControl(this, buttonControl, checkBoxControl);
	}
	
	/// <summary>
	/// Order matters: the signals and model exist before any handler can fire, and the child
	/// lookups need both controls assigned first.
	/// </summary>
	public static   void __hx_ctor_pf_presenters_PokerActionButtonControl(lorvinor.presenters.PokerActionButtonControl __temp_me395, Evtero.Scene.V3.ControlNode buttonControl, Evtero.Scene.V3.ControlNode checkBoxControl)
	{
		// Each signal is created fresh per instance, so listeners attached to one slot never hear
		// another slot's clicks.
		__temp_me395.actionUnselected = momo.signals._Signal1.Signal1_Impl_._new<int>();
		__temp_me395.actionSelected = momo.signals._Signal2.Signal2_Impl_._new<int, double>();
		__temp_me395.actionClicked = momo.signals._Signal3.Signal3_Impl_._new<object, int, double>();
		// Starts as NONE and hidden, so set_visible calls send no events until setControlType has
		// picked BUTTON or CHECKBOX.
		__temp_me395.@_type = lorvinor.presenters.ControlType.NONE;
		__temp_me395.@_visible = false;
		__temp_me395.@_model = new lorvinor.models.PokerActionModel();
		__temp_me395.@_buttonControl = buttonControl;
		__temp_me395.@_checkboxControl = checkBoxControl;
		// Both controls are searched for a child with the same id "action", one typed as a button
		// and one as a checkbox; the label lookups below then search inside those widgets for
		// "btnName".
		__temp_me395.@_button = ((Evtero.Scene.V3.AbstractNode) (__temp_me395.@_buttonControl) ).FindById<Evtero.Scene.V3.Widgets.ButtonNode>("action");
		__temp_me395.@_checkBox = ((Evtero.Scene.V3.AbstractNode) (__temp_me395.@_checkboxControl) ).FindById<Evtero.Scene.V3.Widgets.CheckBoxNode>("action");
		__temp_me395.@_btnLabel = ((Evtero.Scene.V3.AbstractNode) (((Evtero.Scene.V3.AbstractNode) (__temp_me395.@_button) )) ).FindById<Evtero.Scene.V3.BitmapTextNode>("btnName");
		__temp_me395.@_chkLabel = ((Evtero.Scene.V3.AbstractNode) (((Evtero.Scene.V3.AbstractNode) (__temp_me395.@_checkBox) )) ).FindById<Evtero.Scene.V3.BitmapTextNode>("btnName");
		((Evtero.Scene.V3.Widgets.AbstractButtonNode) (((Evtero.Scene.V3.Widgets.AbstractButtonNode) (__temp_me395.@_button) )) ).Clicked += new System.Action(__temp_me395.buttonClicked);
		((Evtero.Scene.V3.Widgets.AbstractButtonNode) (((Evtero.Scene.V3.Widgets.AbstractButtonNode) (__temp_me395.@_checkBox) )) ).Clicked += new System.Action(__temp_me395.checkboxClicked);
		// Passing true makes both controls receive "empty" instead of "hide", and the button is
		// also marked Disabled, so the slot starts blank.
		__temp_me395.hideButton(new haxe.lang.Null<bool>(true, true));
		__temp_me395.hideCheckBox(new haxe.lang.Null<bool>(true, true));
	}
	
	
	/// <summary>
	/// Re-enables the button before sending "show", which undoes the Disabled flag set by
	/// hideButton.
	/// </summary>
	public virtual   void showButton()
	{
		this.@_button.Disabled = false;
		((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_buttonControl.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("show")) )) ));
	}
	
	
	/// <summary>
	/// A missing force value counts as false, so the plain hide path is the default.
	/// </summary>
	public virtual   void hideButton(haxe.lang.Null<bool> force)
	{
		bool force1 = ( !(force.hasValue) ? default(bool) : force.value )
		;
		// The button is disabled on both paths, so a hidden or blanked button cannot raise
		// actionClicked.
		this.@_button.Disabled = true;
		// "empty" goes to the outer control's state machine in place of "hide"; the constructor
		// uses it, while set_visible and setConfirmButtonState use "hide".
		if (force1)
		{
			((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_buttonControl.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("empty")) )) ));
		}
		else
		{
			((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_buttonControl.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("hide")) )) ));
		}
		
	}
	
	
	/// <summary>
	/// Unlike showButton this touches no Disabled flag, since hideCheckBox never sets one.
	/// </summary>
	public virtual   void showCheckBox()
	{
		((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_checkboxControl.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("show")) )) ));
	}
	
	
	/// <summary>
	/// Same force rule as hideButton: no value means false and the "hide" event is sent.
	/// </summary>
	public virtual   void hideCheckBox(haxe.lang.Null<bool> force)
	{
		bool force1 = ( !(force.hasValue) ? default(bool) : force.value )
		;
		if (force1)
		{
			((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_checkboxControl.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("empty")) )) ));
		}
		else
		{
			((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_checkboxControl.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("hide")) )) ));
		}
		
	}
	
	
	/// <summary>
	/// Returns the entry action of the "hide" state so a caller can listen for its Done; nothing
	/// here sends an event or starts the action.
	/// </summary>
	public virtual   Evtero.Actions.Interval.AbstractIntervalAction buttonHideAnimation()
	{
		Evtero.Fsm.AbstractState targetState = default(Evtero.Fsm.AbstractState);
		// FindStateById is called on the control's root state machine; the result is used without
		// a null check, so the control is expected to define a "hide" state.
		targetState = ((Evtero.Fsm.AbstractState) (((Evtero.Fsm.AbstractState) (((Evtero.Fsm.BaseState) (this.@_buttonControl.StateMachine) )) )) ).FindStateById("hide");
		return targetState.EnterAction;
	}
	
	
	/// <summary>
	/// Checkbox counterpart of buttonHideAnimation, looking up the "hide" state on the checkbox
	/// control's machine.
	/// </summary>
	public virtual   Evtero.Actions.Interval.AbstractIntervalAction checkBoxHideAnimation()
	{
		Evtero.Fsm.AbstractState targetState = default(Evtero.Fsm.AbstractState);
		targetState = ((Evtero.Fsm.AbstractState) (((Evtero.Fsm.AbstractState) (((Evtero.Fsm.BaseState) (this.@_checkboxControl.StateMachine) )) )) ).FindStateById("hide");
		return targetState.EnterAction;
	}
	
	
	/// <summary>
	/// Returns the hide animation to wait on when a visible slot must change its look, or null when
	/// the change has already been applied or no redraw is needed.
	/// </summary>
	public virtual   Evtero.Actions.Interval.AbstractIntervalAction setActionType(int internalId, haxe.lang.Null<double> actionAmount, bool isSelected)
	{
		// A null amount becomes 0.0 before reaching the model.
		double actionAmount1 = ( !(actionAmount.hasValue) ? default(double) : actionAmount.value )
		;
		// The model stores the new id, amount and selection and reports whether the visible look
		// must be rebuilt; its return value decides every branch below.
		bool needAnimate = this.@_model.update(internalId, actionAmount1, isSelected);
		Evtero.Actions.Interval.AbstractIntervalAction animation = default(Evtero.Actions.Interval.AbstractIntervalAction);
		// Only a visible slot is animated out; a hidden one skips straight to applying the new
		// look.
		if (( needAnimate && this.@_visible ))
		{
			Evtero.Actions.Interval.AbstractIntervalAction hideAnimation = default(Evtero.Actions.Interval.AbstractIntervalAction);
			// Any type other than BUTTON, NONE included, takes the checkbox animation.
			if (this.@_type == lorvinor.presenters.ControlType.BUTTON)
			{
				hideAnimation = this.buttonHideAnimation();
			}
			else
			{
				hideAnimation = this.checkBoxHideAnimation();
			}
			
			Evtero.Actions.AbstractAction __temp_hideAnimation1149 = ((Evtero.Actions.AbstractAction) (hideAnimation) );
			// Wraps onHideAnimationFinished as a callable so the one-shot helper can invoke it
			// once Done fires.
			haxe.lang.Function __temp_onHideAnimationFinished1150 = new haxe.lang.Closure(this, "onHideAnimationFinished", 2113283029);
			// A one-element array lets the delegate reach its own reference, so it can unsubscribe
			// itself from Done after running once.
			System.Action[] action = new System.Action[1];
			action[0] =  new lorvinor.presenters.PokerActionButtonControl_setActionType_116__Fun(__temp_hideAnimation1149, __temp_onHideAnimationFinished1150, action).Delegate;
			System.Action[] __temp_action1151 = action;
			// Subscribing here means the new state is applied when the returned animation
			// finishes; this method sends no "hide" event itself.
			__temp_hideAnimation1149.Done += __temp_action1151[0];
			animation = hideAnimation;
		}
		else
		{
			// Hidden slot: the look is applied immediately so it is ready before the next show.
			if (( ! (this.@_visible) ))
			{
				this.onHideAnimationFinished();
			}
			else
			{
				// Visible with no redraw needed: only the checkbox tick is brought in line with
				// isSelected, leaving labels and type untouched.
				this.selectDelayedAction(isSelected);
			}
			
		}
		
		// Null on both non-animated branches, so callers must check before waiting on it.
		return animation;
	}
	
	
	/// <summary>
	/// Picks the control to rebuild from the model: delayed actions use the checkbox, all others
	/// the button.
	/// </summary>
	public virtual   void onHideAnimationFinished()
	{
		if (this.@_model.isDelayed)
		{
			this.setCheckBoxState();
		}
		else
		{
			this.setButtonState();
		}
		
	}
	
	
	/// <summary>
	/// Stores the type and makes at most one of the two controls Visible; NONE or any other value
	/// hides both.
	/// </summary>
	public virtual   void setControlType(lorvinor.presenters.ControlType type)
	{
		this.@_type = type;
		if (type == lorvinor.presenters.ControlType.BUTTON)
		{
			((Evtero.Components.GameComponent) (this.@_buttonControl) ).Visible = true;
			((Evtero.Components.GameComponent) (this.@_checkboxControl) ).Visible = false;
		}
		else
		{
			if (type == lorvinor.presenters.ControlType.CHECKBOX)
			{
				((Evtero.Components.GameComponent) (this.@_buttonControl) ).Visible = false;
				((Evtero.Components.GameComponent) (this.@_checkboxControl) ).Visible = true;
			}
			else
			{
				((Evtero.Components.GameComponent) (this.@_buttonControl) ).Visible = false;
				((Evtero.Components.GameComponent) (this.@_checkboxControl) ).Visible = false;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Rebuilds the button for the model's current action and switches the slot to BUTTON type,
	/// which also hides the checkbox control.
	/// </summary>
	public virtual   void setButtonState()
	{
		// Label text and state tag both come from the action id; a tag "x" yields the state event
		// "up_x".
		string @__label = lorvinor.utils.GameUtils.parseLiveAction(this.@_model.actionId);
		string buttonTag = lorvinor.utils.GameUtils.buttonTagForId(this.@_model.actionId);
		string state = global::haxe.lang.Runtime.concat("up_", buttonTag);
		// The type is set before the state events, so the button control is already Visible when
		// they arrive.
		this.setControlType(lorvinor.presenters.ControlType.BUTTON);
		((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_button.StateMachine) )) ).Restart();
		((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_button.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>(state)) )) ));
		((Evtero.Scene.V3.TextRendererNode) (this.@_btnLabel) ).EditedLine.Text = @__label;
		// When showAmount is set, the label gets a space and the short amount string appended
		// after the action name.
		if (this.@_model.showAmount)
		{
			global::System.String __temp_text1152 = global::haxe.lang.Runtime.concat(((Evtero.Scene.V3.TextRendererNode) (this.@_btnLabel) ).EditedLine.Text, global::haxe.lang.Runtime.concat(" ", lorvinor.utils.TextUtils.amountToShortString(this.@_model.actionAmount, default(haxe.lang.Null<bool>), default(haxe.lang.Null<bool>))));
			((Evtero.Scene.V3.TextRendererNode) (this.@_btnLabel) ).EditedLine.Text = __temp_text1152;
		}
		
	}
	
	
	/// <summary>
	/// Checkbox counterpart of setButtonState, using the delayed-action label and tag helpers;
	/// unlike the button path it does not restart the checkbox state machine first.
	/// </summary>
	public virtual   void setCheckBoxState()
	{
		string @__label = lorvinor.utils.GameUtils.parseDelayedAction(this.@_model.actionId);
		string checkboxTag = lorvinor.utils.GameUtils.checkboxTagForId(this.@_model.actionId);
		string state = global::haxe.lang.Runtime.concat("up_", checkboxTag);
		// Switching to CHECKBOX hides the button control and shows the checkbox control before the
		// state event is sent.
		this.setControlType(lorvinor.presenters.ControlType.CHECKBOX);
		((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this.@_checkBox.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>(state)) )) ));
		// Checked is cleared first and then set from the model, so the box always ends at
		// isSelected whatever it held before.
		this.@_checkBox.Checked = false;
		this.@_checkBox.Checked = this.@_model.isSelected;
		((Evtero.Scene.V3.TextRendererNode) (this.@_chkLabel) ).EditedLine.Text = @__label;
		// Same amount suffix rule as the button label: a space and the short amount string when
		// showAmount is set.
		if (this.@_model.showAmount)
		{
			global::System.String __temp_text1153 = global::haxe.lang.Runtime.concat(((Evtero.Scene.V3.TextRendererNode) (this.@_chkLabel) ).EditedLine.Text, global::haxe.lang.Runtime.concat(" ", lorvinor.utils.TextUtils.amountToShortString(this.@_model.actionAmount, default(haxe.lang.Null<bool>), default(haxe.lang.Null<bool>))));
			((Evtero.Scene.V3.TextRendererNode) (this.@_chkLabel) ).EditedLine.Text = __temp_text1153;
		}
		
	}
	
	
	/// <summary>
	/// Swaps the button between a "CONFIRM" face and the model's normal face by hiding it, then
	/// rebuilding and showing it once the hide animation's Done fires.
	/// </summary>
	public virtual   void setConfirmButtonState(bool confirm)
	{
		lorvinor.presenters.PokerActionButtonControl _gthis = this;
		// When the slot is hidden nothing happens, including no label change, so the confirm state
		// is not recorded for later.
		if (this.@_visible)
		{
			Evtero.Actions.AbstractAction hideAnimation = default(Evtero.Actions.AbstractAction);
			// Always waits on the button's hide animation, whatever _type currently holds.
			Evtero.Actions.Interval.AbstractIntervalAction this1 = this.buttonHideAnimation();
			hideAnimation = ((Evtero.Actions.AbstractAction) (this1) );
			// The callback captures confirm and this so it can pick the new face after the
			// animation.
			haxe.lang.Function __temp_onHideAnimationFinished1154 = new lorvinor.presenters.PokerActionButtonControl_setConfirmButtonState_190__Fun_0(confirm, _gthis);
			System.Action[] action = new System.Action[1];
			action[0] =  new lorvinor.presenters.PokerActionButtonControl_setConfirmButtonState_190__Fun(hideAnimation, __temp_onHideAnimationFinished1154, action).Delegate;
			System.Action[] __temp_action1155 = action;
			// Subscribed before hideButton sends "hide", so Done cannot be missed; the handler
			// removes itself after one run.
			hideAnimation.Done += __temp_action1155[0];
			// A null force means false, so "hide" is sent rather than "empty", and the button is
			// disabled until showButton runs in the callback.
			this.hideButton(default(haxe.lang.Null<bool>));
		}
		
	}
	
	
	public virtual   bool get_visible()
	{
		return this.@_visible;
	}
	
	
	/// <summary>
	/// Acts only when the flag changes, so repeated calls with the same value send no duplicate
	/// show or hide events.
	/// </summary>
	public virtual   bool set_visible(bool visible)
	{
		// The flag is updated even when _type is NONE, in which case no control receives an event.
		if (this.@_visible != visible)
		{
			this.@_visible = visible;
			// For BUTTON, showing also re-enables the button and hiding disables it through
			// showButton and hideButton.
			if (this.@_type == lorvinor.presenters.ControlType.BUTTON)
			{
				if (visible)
				{
					this.showButton();
				}
				else
				{
					this.hideButton(default(haxe.lang.Null<bool>));
				}
				
			}
			else
			{
				if (this.@_type == lorvinor.presenters.ControlType.CHECKBOX)
				{
					if (visible)
					{
						this.showCheckBox();
					}
					else
					{
						this.hideCheckBox(default(haxe.lang.Null<bool>));
					}
					
				}
				
			}
			
		}
		
		// Returns the requested value, matching the property setter contract used by the dynamic
		// setter.
		return visible;
	}
	
	
	/// <summary>
	/// Shows or hides the button control directly and toggles Disabled to match, bypassing
	/// _visible, _type and the state machines; the checkbox control is left alone.
	/// </summary>
	public virtual   bool set_seeable(bool value)
	{
		((Evtero.Components.GameComponent) (this.@_buttonControl) ).Visible = value;
		this.@_button.Disabled = ( ! (value) );
		return value;
	}
	
	
	/// <summary>
	/// Reads the id straight from the model, so it reflects the latest setActionType call even
	/// while a hide animation is still running.
	/// </summary>
	public virtual   int get_actionId()
	{
		return this.@_model.actionId;
	}
	
	
	/// <summary>
	/// Sets the tick directly; whether this raises Clicked and so a selection signal depends on the
	/// checkbox widget.
	/// </summary>
	public virtual   void selectDelayedAction(bool select)
	{
		this.@_checkBox.Checked = select;
	}
	
	
	/// <summary>
	/// Sends this presenter along with the model's id and amount so listeners can tell which slot
	/// was pressed.
	/// </summary>
	public virtual   void buttonClicked()
	{
		this.actionClicked.emit(this, this.@_model.actionId, this.@_model.actionAmount);
	}
	
	
	/// <summary>
	/// Reads the tick at the time of the click: a ticked box raises actionSelected with id and
	/// amount, an unticked one raises actionUnselected with the id only.
	/// </summary>
	public virtual   void checkboxClicked()
	{
		if (this.@_checkBox.Checked)
		{
			this.actionSelected.emit(this.@_model.actionId, this.@_model.actionAmount);
		}
		else
		{
			this.actionUnselected.emit(this.@_model.actionId);
		}
		
	}
	
	
	/// <summary>
	/// Detaches the click handlers added in the constructor; the signals, model and state-machine
	/// subscriptions are left as they are.
	/// </summary>
	public virtual   void dispose()
	{
		Evtero.Scene.V3.Widgets.ButtonNode this1 = this.@_button;
		// Removal works with a new delegate because C# delegates over the same target and method
		// compare equal.
		this1.Clicked -= new System.Action(this.buttonClicked);
		Evtero.Scene.V3.Widgets.CheckBoxNode this2 = this.@_checkBox;
		this2.Clicked -= new System.Action(this.checkboxClicked);
	}
	
	
	/// <summary>
	/// Raised with the action id when the checkbox ends up unticked after a click.
	/// </summary>
	public  momo.signals.SignalBase1<int> actionUnselected;
	
	/// <summary>
	/// Raised with the action id and amount when the checkbox ends up ticked after a click.
	/// </summary>
	public  momo.signals.SignalBase2<int, double> actionSelected;
	
	/// <summary>
	/// Raised with the presenter, action id and amount when the enabled button is clicked.
	/// </summary>
	public  momo.signals.SignalBase3<object, int, double> actionClicked;
	
	/// <summary>
	/// Outer control whose state machine takes the show, hide and empty events for the button face.
	/// </summary>
	public  Evtero.Scene.V3.ControlNode _buttonControl;
	
	/// <summary>
	/// Outer control whose state machine takes the show, hide and empty events for the checkbox
	/// face.
	/// </summary>
	public  Evtero.Scene.V3.ControlNode _checkboxControl;
	
	/// <summary>
	/// Inner widget found by id "action"; its own state machine takes the "up_" events and its
	/// Clicked drives buttonClicked.
	/// </summary>
	public  Evtero.Scene.V3.Widgets.ButtonNode _button;
	
	/// <summary>
	/// Inner checkbox widget found by id "action"; its Checked value decides which selection signal
	/// fires.
	/// </summary>
	public  Evtero.Scene.V3.Widgets.CheckBoxNode _checkBox;
	
	/// <summary>
	/// Text node "btnName" inside the button, rewritten on every setButtonState and confirm switch.
	/// </summary>
	public  Evtero.Scene.V3.BitmapTextNode _btnLabel;
	
	public  Evtero.Scene.V3.BitmapTextNode _chkLabel;
	
	public  lorvinor.models.PokerActionModel _model;
	
	/// <summary>
	/// Tracks whether the active control should be shown; set_visible keeps it in step with the
	/// events sent.
	/// </summary>
	public  bool _visible;
	
	/// <summary>
	/// Decides which control set_visible and setActionType work on; written by setControlType.
	/// </summary>
	public  lorvinor.presenters.ControlType _type;
	
	/// <summary>
	/// Builds an instance through the empty constructor, with null controls and no handlers
	/// attached.
	/// </summary>
	public static new   object __hx_createEmpty()
	{
		return new lorvinor.presenters.PokerActionButtonControl(((haxe.lang.EmptyObject) (haxe.lang.EmptyObject.EMPTY) ));
	}
	
	/// <summary>
	/// Expects the button control at index 0 and the checkbox control at index 1.
	/// </summary>
	public static new   object __hx_create(Array arr)
	{
		return new lorvinor.presenters.PokerActionButtonControl(((Evtero.Scene.V3.ControlNode) (arr[0]) ), ((Evtero.Scene.V3.ControlNode) (arr[1]) ));
	}
	
	
	/// <summary>
	/// Writes a field chosen by name hash; a failed cast for a mismatched value type will throw.
	/// </summary>
	public override   object __hx_setField(string @field, int hash, object value, bool handleProperties)
	{
		switch (hash)
		{
			case 2021675274:
			{
				this.actionUnselected = ((momo.signals.SignalBase1<int>) (momo.signals.SignalBase1<object>.__hx_cast<int>(((momo.signals.SignalBase1) (value) ))) );
				return value;
			}
			
			
			case 1916323889:
			{
				this.actionSelected = ((momo.signals.SignalBase2<int, double>) (momo.signals.SignalBase2<object, object>.__hx_cast<int, double>(((momo.signals.SignalBase2) (value) ))) );
				return value;
			}
			
			
			case 1881269649:
			{
				this.actionClicked = ((momo.signals.SignalBase3<object, int, double>) (momo.signals.SignalBase3<object, object, object>.__hx_cast<object, int, double>(((momo.signals.SignalBase3) (value) ))) );
				return value;
			}
			
			
			// The "visible" property goes through set_visible so show and hide events fire, while
			// the "_visible" case below writes the raw flag with no events.
			case 589592690:
			{
				bool visible = global::haxe.lang.Runtime.toBool(value);
				this.set_visible(visible);
				return value;
			}
			
			
			case 1707673:
			{
				this.@_type = ((lorvinor.presenters.ControlType) (value) );
				return value;
			}
			
			
			case 1557975539:
			{
				this.@_visible = global::haxe.lang.Runtime.toBool(value);
				return value;
			}
			
			
			case 138373866:
			{
				this.@_model = ((lorvinor.models.PokerActionModel) (value) );
				return value;
			}
			
			
			case 366768461:
			{
				this.@_chkLabel = ((Evtero.Scene.V3.BitmapTextNode) (value) );
				return value;
			}
			
			
			case 45983063:
			{
				this.@_btnLabel = ((Evtero.Scene.V3.BitmapTextNode) (value) );
				return value;
			}
			
			
			case 1953726850:
			{
				this.@_checkBox = ((Evtero.Scene.V3.Widgets.CheckBoxNode) (value) );
				return value;
			}
			
			
			case 1213690769:
			{
				this.@_button = ((Evtero.Scene.V3.Widgets.ButtonNode) (value) );
				return value;
			}
			
			
			case 925770203:
			{
				this.@_checkboxControl = ((Evtero.Scene.V3.ControlNode) (value) );
				return value;
			}
			
			
			case 1982997452:
			{
				this.@_buttonControl = ((Evtero.Scene.V3.ControlNode) (value) );
				return value;
			}
			
			
			// Unmatched hashes fall through to the base object's handling.
			default:
			{
				return base.__hx_setField(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Method names return closures bound to this instance, field names return their current
	/// values, and "actionId" and "visible" go through their getters.
	/// </summary>
	public override   object __hx_getField(string @field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash)
		{
			case 994869407:
			{
				return new haxe.lang.Closure(this, "dispose", 994869407);
			}
			
			
			case 754576036:
			{
				return new haxe.lang.Closure(this, "checkboxClicked", 754576036);
			}
			
			
			case 411778773:
			{
				return new haxe.lang.Closure(this, "buttonClicked", 411778773);
			}
			
			
			case 787854172:
			{
				return new haxe.lang.Closure(this, "selectDelayedAction", 787854172);
			}
			
			
			case 372181306:
			{
				return new haxe.lang.Closure(this, "get_actionId", 372181306);
			}
			
			
			case 142095824:
			{
				return new haxe.lang.Closure(this, "set_seeable", 142095824);
			}
			
			
			case 864804757:
			{
				return new haxe.lang.Closure(this, "set_visible", 864804757);
			}
			
			
			case 689887369:
			{
				return new haxe.lang.Closure(this, "get_visible", 689887369);
			}
			
			
			case 665690593:
			{
				return new haxe.lang.Closure(this, "setConfirmButtonState", 665690593);
			}
			
			
			case 669471724:
			{
				return new haxe.lang.Closure(this, "setCheckBoxState", 669471724);
			}
			
			
			case 2037674557:
			{
				return new haxe.lang.Closure(this, "setButtonState", 2037674557);
			}
			
			
			case 972503093:
			{
				return new haxe.lang.Closure(this, "setControlType", 972503093);
			}
			
			
			case 2113283029:
			{
				return new haxe.lang.Closure(this, "onHideAnimationFinished", 2113283029);
			}
			
			
			case 2043128786:
			{
				return new haxe.lang.Closure(this, "setActionType", 2043128786);
			}
			
			
			case 278453695:
			{
				return new haxe.lang.Closure(this, "checkBoxHideAnimation", 278453695);
			}
			
			
			case 1703022736:
			{
				return new haxe.lang.Closure(this, "buttonHideAnimation", 1703022736);
			}
			
			
			case 1843596549:
			{
				return new haxe.lang.Closure(this, "hideCheckBox", 1843596549);
			}
			
			
			case 1483399232:
			{
				return new haxe.lang.Closure(this, "showCheckBox", 1483399232);
			}
			
			
			case 1902512212:
			{
				return new haxe.lang.Closure(this, "hideButton", 1902512212);
			}
			
			
			case 1129645775:
			{
				return new haxe.lang.Closure(this, "showButton", 1129645775);
			}
			
			
			case 2021675274:
			{
				return this.actionUnselected;
			}
			
			
			case 1916323889:
			{
				return this.actionSelected;
			}
			
			
			case 1881269649:
			{
				return this.actionClicked;
			}
			
			
			// "actionId" has no backing field here and is read from the model through
			// get_actionId.
			case 1628788017:
			{
				return this.get_actionId();
			}
			
			
			case 589592690:
			{
				return this.get_visible();
			}
			
			
			case 1707673:
			{
				return this.@_type;
			}
			
			
			case 1557975539:
			{
				return this.@_visible;
			}
			
			
			case 138373866:
			{
				return this.@_model;
			}
			
			
			case 366768461:
			{
				return this.@_chkLabel;
			}
			
			
			case 45983063:
			{
				return this.@_btnLabel;
			}
			
			
			case 1953726850:
			{
				return this.@_checkBox;
			}
			
			
			case 1213690769:
			{
				return this.@_button;
			}
			
			
			case 925770203:
			{
				return this.@_checkboxControl;
			}
			
			
			case 1982997452:
			{
				return this.@_buttonControl;
			}
			
			
			// Unmatched hashes fall through to the base object's handling.
			default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Numeric read path: only "actionId" is handled here, widened from int to double.
	/// </summary>
	public override   double __hx_getField_f(string @field, int hash, bool throwErrors, bool handleProperties)
	{
		if (hash == 1628788017)
		{
			return ((double) (this.get_actionId()) );
		}
		
		return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
	}
	
	
	/// <summary>
	/// Calls a method chosen by name hash, converting each dynamic argument to the parameter's
	/// type.
	/// </summary>
	public override   object __hx_invokeField(string @field, int hash, Array dynargs)
	{
		switch (hash)
		{
			case 994869407:
			{
				this.dispose();
				break;
			}
			
			
			case 754576036:
			{
				this.checkboxClicked();
				break;
			}
			
			
			case 411778773:
			{
				this.buttonClicked();
				break;
			}
			
			
			case 787854172:
			{
				this.selectDelayedAction(global::haxe.lang.Runtime.toBool(dynargs[0]));
				break;
			}
			
			
			case 372181306:
			{
				return this.get_actionId();
			}
			
			
			case 142095824:
			{
				return this.set_seeable(global::haxe.lang.Runtime.toBool(dynargs[0]));
			}
			
			
			case 864804757:
			{
				return this.set_visible(global::haxe.lang.Runtime.toBool(dynargs[0]));
			}
			
			
			case 689887369:
			{
				return this.get_visible();
			}
			
			
			case 665690593:
			{
				this.setConfirmButtonState(global::haxe.lang.Runtime.toBool(dynargs[0]));
				break;
			}
			
			
			case 669471724:
			{
				this.setCheckBoxState();
				break;
			}
			
			
			case 2037674557:
			{
				this.setButtonState();
				break;
			}
			
			
			case 972503093:
			{
				this.setControlType(((lorvinor.presenters.ControlType) (dynargs[0]) ));
				break;
			}
			
			
			case 2113283029:
			{
				this.onHideAnimationFinished();
				break;
			}
			
			
			case 2043128786:
			{
				// The amount argument becomes a nullable double, so a null or missing value
				// reaches setActionType as no value and is read as 0.0.
				return this.setActionType(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ), ((haxe.lang.Null<double>) (global::haxe.lang.Null<object>.ofDynamic<double>(dynargs[1])) ), global::haxe.lang.Runtime.toBool(dynargs[2]));
			}
			
			
			case 278453695:
			{
				return this.checkBoxHideAnimation();
			}
			
			
			case 1703022736:
			{
				return this.buttonHideAnimation();
			}
			
			
			case 1843596549:
			{
				this.hideCheckBox(global::haxe.lang.Null<object>.ofDynamic<bool>(dynargs[0]));
				break;
			}
			
			
			case 1483399232:
			{
				this.showCheckBox();
				break;
			}
			
			
			case 1902512212:
			{
				this.hideButton(global::haxe.lang.Null<object>.ofDynamic<bool>(dynargs[0]));
				break;
			}
			
			
			case 1129645775:
			{
				this.showButton();
				break;
			}
			
			
			default:
			{
				return base.__hx_invokeField(field, hash, dynargs);
			}
			
		}
		
		// Methods with no return value land here and yield null.
		return null;
	}
	
	
	/// <summary>
	/// Lists field and property names, including "actionId" and "visible", which have no backing
	/// field, before the base adds its own.
	/// </summary>
	public override   void __hx_getFields(Array<object> baseArr)
	{
		baseArr.push("actionUnselected");
		baseArr.push("actionSelected");
		baseArr.push("actionClicked");
		baseArr.push("actionId");
		baseArr.push("visible");
		baseArr.push("_type");
		baseArr.push("_visible");
		baseArr.push("_model");
		baseArr.push("_chkLabel");
		baseArr.push("_btnLabel");
		baseArr.push("_checkBox");
		baseArr.push("_button");
		baseArr.push("_checkboxControl");
		baseArr.push("_buttonControl");
		{
			base.__hx_getFields(baseArr);
		}
		
	}
	
	
}

/// <summary>
/// One-shot Done handler for setActionType: runs the stored listener, then removes itself from the
/// action's Done.
/// </summary>
public class PokerActionButtonControl_setActionType_116__Fun : haxe.lang.Function
{
	public PokerActionButtonControl_setActionType_116__Fun(Evtero.Actions.AbstractAction this1, haxe.lang.Function listener, System.Action[] action) : base(0, 0)
	{
		this.this1 = this1;
		this.listener = listener;
		this.action = action;
	}
	
	
	public  Evtero.Actions.AbstractAction this1;
	
	public  haxe.lang.Function listener;
	
	public  System.Action[] action;
	
	public override   object __hx_invoke0_o()
	{
		this.Delegate();
		return null;
	}
	
	/// <summary>
	/// The listener runs first, then the unsubscription, so the callback runs once per subscription
	/// even if the action fires Done again.
	/// </summary>
	public void Delegate()
	{
		this.listener.__hx_invoke0_o();
		// action[0] holds this very delegate, filled in right after construction, which is what
		// lets it remove itself.
		this.this1.Done -= this.action[0];
	}
	
}

/// <summary>
/// Completion callback for setConfirmButtonState, carrying the confirm flag and the presenter it
/// acts on.
/// </summary>
public class PokerActionButtonControl_setConfirmButtonState_190__Fun_0 : haxe.lang.Function
{
	public PokerActionButtonControl_setConfirmButtonState_190__Fun_0(bool confirm, lorvinor.presenters.PokerActionButtonControl _g) : base(0, 0)
	{
		this.confirm = confirm;
		this._g = _g;
	}
	
	
	public  bool confirm;
	
	public  lorvinor.presenters.PokerActionButtonControl _g;
	
	/// <summary>
	/// Checks visibility again at completion, so a slot hidden while the animation ran is left
	/// blank.
	/// </summary>
	public override   object __hx_invoke0_o()
	{
		// In the confirm branch the label and state are set by hand to "CONFIRM" and "up_confirm";
		// otherwise setButtonState restores the model's face before showButton re-enables and
		// shows the button.
		if (this._g.get_visible())
		{
			if (this.confirm)
			{
				((Evtero.Scene.V3.TextRendererNode) (this._g._btnLabel) ).EditedLine.Text = "CONFIRM";
				((Evtero.Fsm.BaseState) (((Evtero.Fsm.BaseState) (this._g._button.StateMachine) )) ).SendEvent(((Evtero.Events.Event) (((Evtero.Events.Event) (new Evtero.Events.ParamEvent<string>("up_confirm")) )) ));
				this._g.showButton();
			}
			else
			{
				this._g.setButtonState();
				this._g.showButton();
			}
			
		}
		
		return null;
	}
	
}

/// <summary>
/// Same self-removing Done handler as the setActionType one, used for the confirm switch.
/// </summary>
public class PokerActionButtonControl_setConfirmButtonState_190__Fun : haxe.lang.Function
{
	public PokerActionButtonControl_setConfirmButtonState_190__Fun(Evtero.Actions.AbstractAction this1, haxe.lang.Function listener, System.Action[] action) : base(0, 0)
	{
		this.this1 = this1;
		this.listener = listener;
		this.action = action;
	}
	
	
	public  Evtero.Actions.AbstractAction this1;
	
	public  haxe.lang.Function listener;
	
	public  System.Action[] action;
	
	public override   object __hx_invoke0_o()
	{
		this.Delegate();
		return null;
	}
	
	/// <summary>
	/// Runs the confirm callback, then detaches itself through the shared array slot.
	/// </summary>
	public void Delegate()
	{
		this.listener.__hx_invoke0_o();
		this.this1.Done -= this.action[0];
	}
	
}
