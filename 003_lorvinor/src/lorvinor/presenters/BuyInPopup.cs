/*
 * Shows a buy-in popup where a slide bar picks an amount between a minimum and a maximum. The
 * balance, bet and bar visuals switch between an affordable state and an overpriced state as the
 * chosen amount or the chip balance changes. setupBuyIns builds the bar values and picks the
 * starting one. updateAvailableChips and the slide bar's onChange both update the shared
 * _overpriced and _lastValue fields, and showOverpriced or showNormal send state events to the
 * scene nodes and play a sound. The buy-in button emits onSelectedBuyIn with the bar's current
 * value, while the close button ends the popup with a Closed result.
 */
using Evtero.Content;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.utils;
using sm.shared;
using System;

namespace lorvinor.presenters
{
	public class BuyInPopup : global::lorvinor.presenters.popup.BasePopup<global::lorvinor.presenters.BuyInPopupResult>
	{
		/// <summary>
		/// Scene metadata: a nested DynamicObject whose innermost value is an array holding the
		/// popup's scene path, built once in the static constructor.
		/// </summary>
		public static object __meta__;

		static BuyInPopup()
		{
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/sceneBuyInPopup@.object"})}, new int[]{}, new double[]{});
			__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{});
		}

		/// <summary>
		/// Raised by onBuyIn with the slide bar's current value; that path does not close the
		/// popup.
		/// </summary>
		public global::momo.signals.SignalBase1<double> onSelectedBuyIn;

		public global::lorvinor.presenters.SlideBarControl _slideBar;

		/// <summary>
		/// Chip balance compared against bar values; updateAvailableChips sets it, and setupBuyIns
		/// reads it to pick the starting bar value.
		/// </summary>
		public double _availableChips;

		/// <summary>
		/// True while the overpriced visuals are shown. Every switch checks it first, so
		/// showOverpriced and showNormal, with their sounds, run only on a real change of state.
		/// </summary>
		public bool _overpriced;

		public global::sm.shared.ControllerFactory _controllerFactory;

		public global::lorvinor.sound.SoundController _soundController;

		public global::lorvinor.sound.BuyInPopupSounds _sounds;

		/// <summary>
		/// Last bar value seen. updateAvailableChips treats 0 as unset, and onChangeBuyIn plays the
		/// move sound only when the new value differs from it.
		/// </summary>
		public double _lastValue;

		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;

		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnBuyIn;

		public global::Evtero.Scene.V3.ControlNode _balance;

		public global::Evtero.Scene.V3.ControlNode _bet;

		public global::Evtero.Scene.V3.Widgets.ProgressBarNode _scaleBar;

		public global::Evtero.Scene.V3.BitmapTextNode _btnName;

		public global::Evtero.Scene.V3.BitmapTextNode _chipsBalance;

		public global::Evtero.Scene.V3.BitmapTextNode _titleTxt;

		public global::Evtero.Scene.V3.BitmapTextNode _label1;

		public global::Evtero.Scene.V3.BitmapTextNode _label2;

		public global::Evtero.Scene.V3.BitmapTextNode _label3;

		public global::Evtero.Scene.V3.ControlNode _scaleBarColor;

		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnValue;

		public BuyInPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController, global::sm.shared.ControllerFactory controllerFactory) : base(rootSceneObject, contentManager, soundController)
		{
			this._lastValue = default(double);
			this._availableChips = default(double);
			this.onSelectedBuyIn = global::momo.signals._Signal1.Signal1_Impl_._new<double>();
			this._soundController = soundController;
			// The popup sounds are initialised before they are fetched, then added as a child
			// node; Dispose releases them through the same controller.
			this._soundController.initializeBuyInPopupSounds();
			this._sounds = this._soundController.getBuyInPopupSounds();
			base.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._sounds) ));
			// The slide bar gets this popup as its owner; its onChange signal is wired to
			// onChangeBuyIn by hand below.
			this._slideBar = new global::lorvinor.presenters.SlideBarControl(((global::lorvinor.presenters.BuyInPopup) (this) ));
			global::momo.signals.SignalBase1<double> onChange = this._slideBar.onChange;
			global::haxe.lang.Function onChangeHandler = new global::haxe.lang.Closure(this, "onChangeBuyIn", 1134995036);
			// A signal keeps one handler in _singleSlot until a second handler arrives. Then the
			// single slot moves into a new _slots array, and the check below pushes the new
			// handler. With no slots at all, the handler only becomes the single slot, because
			// _slots stays null.
			if (onChange._slots == null){
				if (onChange._singleSlot == null){
					onChange._singleSlot = new global::momo.signals.SignalSlot<object>(((object) (onChangeHandler) ), false);
				}
				else {
					onChange._slots = new global::Array<object>(new object[]{onChange._singleSlot});
					onChange._singleSlot = null;
				}
			}
			if (onChange._slots != null) {
				((global::Array<object>) (onChange._slots) ).push(new global::momo.signals.SignalSlot<object>(((object) (onChangeHandler) ), false));
			}
			this._controllerFactory = controllerFactory;
		}

		public override void onShow()
		{
			base.onShow();
			this._btnBuyIn.Clicked += new global::System.Action(this.onBuyIn);
			this._closeBtn.Clicked += new global::System.Action(this.onClose);
			// The balance uses the long amount format, while the bar labels and the title use the
			// short one.
			string chips = global::lorvinor.utils.TextUtils.amountToString(this._availableChips, default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine chipsLine = this._chipsBalance.EditedLine;
			chipsLine.Text = chips;
			// The visual state picked here comes from _overpriced as setupBuyIns or
			// updateAvailableChips left it.
			if (this._overpriced) {
				this.showOverpriced();
			}
			else {
				this.showNormal();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Teardown runs only while the popup is not yet disposed; the base Dispose call after
			// it runs every time.
			if (!base.IsDisposed) {
				this._soundController.disposeBuyInPopupSounds();
				this._btnBuyIn.Clicked -= new global::System.Action(this.onBuyIn);
				this._closeBtn.Clicked -= new global::System.Action(this.onClose);
				this._slideBar.onChange.@remove(((global::haxe.lang.Function) (new global::haxe.lang.Closure(this, "onChangeBuyIn", 1134995036)) ));
				this._slideBar.dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Labels the bar with min, middle and max and sets the title to min, then builds the
		/// stepped value list and the starting index. step must be positive, or i never reaches max
		/// and the loop never ends.
		/// </summary>
		public virtual void setupBuyIns(double min, double max, double step)
		{
			string minString = global::lorvinor.utils.TextUtils.amountToShortString(min, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine label1Line = this._label1.EditedLine;
			label1Line.Text = minString;
			// The middle label shows the value at the middle of the bar: min 100 and max 500 give
			// 300.
			string midString = global::lorvinor.utils.TextUtils.amountToShortString(min + global::Math.round(max - min) / 2d, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine label2Line = this._label2.EditedLine;
			label2Line.Text = midString;
			string maxString = global::lorvinor.utils.TextUtils.amountToShortString(max, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine label3Line = this._label3.EditedLine;
			label3Line.Text = maxString;
			string titleString = global::lorvinor.utils.TextUtils.amountToShortString(min, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine titleLine = this._titleTxt.EditedLine;
			titleLine.Text = titleString;
			// Values start at min, go up by step and always end with max, even when the last step
			// overshoots. The index counts steps whose next value is still within the balance.
			// Example: min 100, max 500, step 150 and balance 300 give values 100, 250, 400, 500
			// and index 1, so the bar starts at 250.
			global::Array<double> values = new global::Array<double>(new double[]{});
			double i = min;
			int firstGrayValueIndex = 0;
			while (i < max) {
				((global::Array<double>) (values) ).push(i);
				i += step;
				if (this._availableChips >= i) {
					firstGrayValueIndex++;
				}
				if (i >= max) {
					((global::Array<double>) (values) ).push(max);
					break;
				}
			}
			this._lastValue = values[firstGrayValueIndex];
			this._slideBar.show(values, new global::haxe.lang.Null<int>(firstGrayValueIndex, true));
			// The flag is only ever set here, when the balance is below min; a false value is left
			// alone, and onShow then applies the matching visuals.
			if (this._availableChips < min) {
				this._overpriced = true;
			}
		}

		/// <summary>
		/// Updates the balance text and switches visuals when the balance crosses _lastValue.
		/// Example: with _lastValue 250, a balance falling from 300 to 200 turns the popup
		/// overpriced; a rise back to 250 restores normal, because an equal balance counts as
		/// affordable.
		/// </summary>
		public virtual void updateAvailableChips(double availableChips)
		{
			this._availableChips = availableChips;
			string chips = global::lorvinor.utils.TextUtils.amountToString(this._availableChips, default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine chipsLine = this._chipsBalance.EditedLine;
			chipsLine.Text = chips;
			// While _lastValue is 0, only the balance text changes.
			if (this._lastValue != default(double)) {
				if (this._availableChips < this._lastValue && ! this._overpriced) {
					this.showOverpriced();
					this._overpriced = true;
				}
				else {
					if (this._availableChips >= this._lastValue && this._overpriced) {
						this.showNormal();
						this._overpriced = false;
					}
				}
			}
		}

		/// <summary>
		/// Handles slide bar moves: it shows the value in the title and switches state when the
		/// value crosses the balance. A value equal to the balance stays in the normal state.
		/// </summary>
		public virtual void onChangeBuyIn(double value)
		{
			string titleString = global::lorvinor.utils.TextUtils.amountToShortString(value, default(global::haxe.lang.Null<bool>), default(global::haxe.lang.Null<bool>));
			global::Evtero.Utils.EditedLine titleLine = this._titleTxt.EditedLine;
			titleLine.Text = titleString;
			// The flag is captured before any switch so the move sound can be skipped on a state
			// change; showOverpriced or showNormal have already played their own sound.
			bool tempOverpriced = this._overpriced;
			if (value > this._availableChips) {
				if (! this._overpriced) {
					this.showOverpriced();
					this._overpriced = true;
				}
			}
			else {
				if (this._overpriced) {
					this.showNormal();
					this._overpriced = false;
				}
			}
			// _lastValue only advances on moves that keep the state; a move that crosses the
			// balance leaves it at the previous value.
			if (this._lastValue != value && tempOverpriced == this._overpriced) {
				this._lastValue = value;
				this._sounds.playMoveSound();
			}
		}

		/// <summary>
		/// Sends the overpriced event to the balance, bar colour and bet nodes and plays the
		/// balance glow sound; callers guard it with _overpriced.
		/// </summary>
		public virtual void showOverpriced()
		{
			this.balance_Overpriced();
			this.scaleBarColor_Overpriced();
			this.bet_Overpriced();
			this._sounds.playBalanceGlowSound();
		}

		/// <summary>
		/// The counterpart of showOverpriced: it sends the default and available events and plays
		/// the sound for moving into an affordable amount.
		/// </summary>
		public virtual void showNormal()
		{
			this.balance_Default();
			this.scaleBarColor_Available();
			this.bet_Available();
			this._sounds.playMoveToAffordableSound();
		}

		public virtual void onClose()
		{
			this._genericSounds.playPopupAppearSound();
			// A Closed result carries a null buy-in amount.
			this.doClose(new global::lorvinor.presenters.BuyInPopupResult(global::lorvinor.presenters.BuyInPopupResultType.Closed, default(global::haxe.lang.Null<double>)));
		}

		public virtual void onBuyIn()
		{
			// Reads the bar's live value, not _lastValue, which can lag behind after a move that
			// crossed the balance.
			double val = this._slideBar.get_currentValue();
			this.onSelectedBuyIn.emit(((double) (val) ));
		}

		/// <summary>
		/// Overridden with an empty body, so hiding this popup plays no sound from here.
		/// </summary>
		public override void playHideSound()
		{
		}

		/// <summary>
		/// Finds scene nodes by id. The later lookups search inside nodes found first (the buy-in
		/// button, balance, bet and scale bar), so those nodes have to be found before their
		/// children. The base call comes last.
		/// </summary>
		public override void initializeComponents()
		{
			this._closeBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("CloseBtn");
			this._btnBuyIn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnBuyIn");
			this._balance = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("balance");
			this._bet = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("bet");
			this._scaleBar = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ProgressBarNode>("scaleBar");
			this._btnName = this._btnBuyIn.FindById<global::Evtero.Scene.V3.BitmapTextNode>("btnName");
			this._chipsBalance = this._balance.FindById<global::Evtero.Scene.V3.BitmapTextNode>("chipsBalance");
			this._titleTxt = this._bet.FindById<global::Evtero.Scene.V3.BitmapTextNode>("titleTxt");
			this._label1 = this._scaleBar.FindById<global::Evtero.Scene.V3.BitmapTextNode>("label1");
			this._label2 = this._scaleBar.FindById<global::Evtero.Scene.V3.BitmapTextNode>("label2");
			this._label3 = this._scaleBar.FindById<global::Evtero.Scene.V3.BitmapTextNode>("label3");
			this._scaleBarColor = this._scaleBar.FindById<global::Evtero.Scene.V3.ControlNode>("scaleBarColor");
			this._btnValue = this._scaleBar.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnValue");
			base.initializeComponents();
		}

		/// <summary>
		/// Each helper from here on wraps one event name in a ParamEvent and sends it to one node's
		/// state machine.
		/// </summary>
		public virtual void balance_Overpriced()
		{
			global::Evtero.Fsm.BaseState stateMachine = this._balance.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("overpriced");
			stateMachine.SendEvent(stateEvent);
		}

		public virtual void balance_Default()
		{
			global::Evtero.Fsm.BaseState stateMachine = this._balance.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("default");
			stateMachine.SendEvent(stateEvent);
		}

		public virtual void bet_Available()
		{
			global::Evtero.Fsm.BaseState stateMachine = this._bet.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("available");
			stateMachine.SendEvent(stateEvent);
		}

		public virtual void bet_Overpriced()
		{
			global::Evtero.Fsm.BaseState stateMachine = this._bet.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("overpriced");
			stateMachine.SendEvent(stateEvent);
		}

		public virtual void scaleBarColor_Available()
		{
			global::Evtero.Fsm.BaseState stateMachine = this._scaleBarColor.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("available");
			stateMachine.SendEvent(stateEvent);
		}

		public virtual void scaleBarColor_Overpriced()
		{
			global::Evtero.Fsm.BaseState stateMachine = this._scaleBarColor.StateMachine;
			global::Evtero.Events.Event stateEvent = new global::Evtero.Events.ParamEvent<string>("overpriced");
			stateMachine.SendEvent(stateEvent);
		}
	}
}
