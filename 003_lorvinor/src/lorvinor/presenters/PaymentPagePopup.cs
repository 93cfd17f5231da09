/*
 * Shows a payment page popup. The constructor wires the page sounds and a scrolling item list into
 * scene nodes that initializeComponents looks up by id. setupData hands in the items and the
 * league benefit, and onShow fills the texts, subscribes to item selection and the close button,
 * and plays the show-panel animation. Picking an item closes the popup at once with a Selected
 * result. The close button first runs the hide-panel animation and closes with a Closed result
 * only when that animation's action reports Done, while Dispose undoes the subscriptions and
 * releases the sounds.
 */
using System;
using haxe.lang;
using Object = System.Object;
using sydenor.common.ui.controls;
using momo.signals;
using sm.shared;
using Evtero;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Components;
using Evtero.Content;
using Evtero.Events;
using Evtero.Fsm;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using lorvinor.log;
using lorvinor.models;
using lorvinor.sound;
using lorvinor.data.providers;
using lorvinor.presenters.popup;
using lorvinor.presenters;
namespace lorvinor.presenters{
	/// <summary>
	/// Results are PaymentPagePopupResult values, delivered through doClose from either
	/// onItemSelected or closePopup.
	/// </summary>
	public class PaymentPagePopup : BasePopup<PaymentPagePopupResult> {
		
		public static object __meta__;
		public PaymentItemsListView _itemsList;
		public UserDataProvider _userDataProvider;
		public PaymentBenefit _benefit;
		public string _leagueName;
		public SoundController _soundController;
		public PaymentPageSounds _sounds;
		public ControlNode _panel;
		public ButtonNode _btnClose;
		public BitmapTextNode _benefits;
		public BitmapTextNode _benefitsTitle;
		public BitmapTextNode _level;
		public ContainerNode _contItems;
		public RenderStatesNode _shadowSide;
		public ControlNode _arrowRight;
		public ControlNode _arrowLeft;
		public ContainerNode _arrowRightarrow;
		public ContainerNode _arrowLeftarrow;
		public ButtonNode _arrowRightarrowbtnArrow;
		public ButtonNode _arrowLeftarrowbtnArrow;
		/// <summary>
		/// Builds the class metadata once per type, holding the scene asset path inside a nested
		/// dynamic object.
		/// </summary>
		static PaymentPagePopup() {
			{
				object metaDataObject = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Popups/PaymentPage/scenePaymentPage@.object"})}, new int[0], new double[0]);
				PaymentPagePopup.__meta__ = new DynamicObject(new int[]{5541879}, new object[]{metaDataObject}, new int[0], new double[0]);
			}
		}
		public PaymentPagePopup(ContainerNode rootSceneObject, IHierarchicContentManager contentManager, SoundController soundController, UIFactory uiFactory, UserDataProvider userDataProvider) : base(((ContainerNode) (rootSceneObject) ), ((IHierarchicContentManager) (contentManager) ), ((SoundController) (soundController) )) {
			this._userDataProvider = userDataProvider;
			this._soundController = soundController;
			// The sounds must be initialized before getPaymentPageSounds is read; the returned
			// node is added as a child, and Dispose later releases it through
			// disposePaymentPageSounds.
			this._soundController.initializePaymentPageSounds();
			this._sounds = this._soundController.getPaymentPageSounds();
			this.AddChild(((AbstractNode) (this._sounds) ));
			// Lazily creates one shared function instance that does nothing, and reuses it for all
			// four hover callbacks of the list's arrow buttons.
			if ((PaymentPagePopup_new_67__Fun.__hx_current == null)) {
				PaymentPagePopup_new_67__Fun.__hx_current = new PaymentPagePopup_new_67__Fun();
			}
			Function onHoverIn = PaymentPagePopup_new_67__Fun.__hx_current;
			// Both arrow buttons start hidden; the list view receives them together with their
			// callbacks.
			this._arrowLeftarrowbtnArrow.Visible = false;
			this._arrowRightarrowbtnArrow.Visible = false;
			// The list is sized from the contItems container's bounding rect, so contItems must
			// already have been found.
			this._itemsList = new PaymentItemsListView(((Evtero.Game) (this.Game) ), ((UIFactory) (uiFactory) ), ((Evtero.Size) (this._contItems.BoundingRect.Size) ), ((ButtonNode) (this._arrowRightarrowbtnArrow) ), ((Function) (onHoverIn) ), ((Function) (onHoverIn) ), ((ButtonNode) (this._arrowLeftarrowbtnArrow) ), ((Function) (onHoverIn) ), ((Function) (onHoverIn) ));
			this._contItems.AddChild(((AbstractNode) (this._itemsList) ));
			// Removes the shadowSide node from the container holding it and disposes it, so it is
			// no longer part of the scene.
			ContainerNode shadowSideParent = null;
			shadowSideParent = ((AbstractNode) (this._shadowSide) ).Parent as ContainerNode;
			shadowSideParent.RemoveChild(((AbstractNode) (this._shadowSide) ), ComponentRemoveMode.Dispose);
		}
		/// <summary>
		/// Logs the choice and closes immediately with a Selected result; unlike onClose, no hide
		/// animation is awaited.
		/// </summary>
		public virtual void onItemSelected(string productId, double price) {
			PFLog.LOGS.push(((("[" + "TalleNo") + "] ") + ((("Item selected " + productId) + "; price ") + Runtime.toString(price))));
			// Keeps the shared log at 150 entries: pushing the 151st entry drops the oldest one.
			if ((PFLog.LOGS.length > 150)) {
				PFLog.LOGS.shift();
			}
			this.doClose(new PaymentPagePopupResult(PaymentPageResultType.Selected, ((string) (productId) ), new Null<double>(price, true)));
		}
		/// <summary>
		/// Must run before onShow, which reads _benefit and _leagueName; the items, focused index
		/// and image cache go straight to the list view.
		/// </summary>
		public virtual void setupData(Array<object> items, PaymentBenefit benefit, string leagueName, int focusedItemIndex, IWebImageCache imageCache, bool cacheReady) {
			PaymentItemsListView _g = ((PaymentItemsListView) (this._itemsList) );
			_g.setupData(((Array<object>) (items) ), ((int) (focusedItemIndex) ), ((IWebImageCache) (imageCache) ), ((bool) (cacheReady) ));
			this._benefit = ((PaymentBenefit) (benefit) );
			this._leagueName = ((string) (leagueName) );
		}
		public override void onShow() {
			base.onShow();
			// For example, userLevel 7 gives "LEVEL 7", leagueName "gold" gives "GOLD LEAGUE
			// BENEFITS: ", and the benefit percentage is shown after an "x".
			string levelStr = ((string) (("LEVEL " + Std.@string(this._userDataProvider.userLevel))) );
			this._level.EditedLine.Text = levelStr;
			string leagueStr = ((string) (((this._leagueName.ToUpperInvariant()) + " LEAGUE BENEFITS: ") ));
			this._benefitsTitle.EditedLine.Text = leagueStr;
			string benefitsStr = ((string) (("x" + Std.@string(this._benefit.get_percentage()))) );
			this._benefits.EditedLine.Text = benefitsStr;
			SignalBase2<object, double> itemSelected = this._itemsList.itemSelected;
			// The listener reaches onItemSelected by name through a closure on this popup.
			Function itemSelectedListener = new Closure(((object) (this) ), ((string) ("onItemSelected") ), ((int) (1065735757) ));
			// With no slots, the listener becomes the single slot; with a single slot present,
			// that slot moves into a new array and the listener is appended; with an array, the
			// listener is simply appended.
			if ((itemSelected._slots == null)) {
				if ((itemSelected._singleSlot == null)) {
					itemSelected._singleSlot = new SignalSlot<object>(((object) (itemSelectedListener) ), false);
				}
				else {
					itemSelected._slots = new Array<object>(new object[]{itemSelected._singleSlot});
					itemSelected._singleSlot = null;
				}
			}
			if ((itemSelected._slots != null)) {
				itemSelected._slots.push(new SignalSlot<object>(((object) (itemSelectedListener) ), false));
			}
			// Dispose removes a delegate built from the same method and target, which compares
			// equal, so this subscription is undone there.
			this._btnClose.Clicked += (new System.Action(this.onClose));
			// The list is shown and the item sound played before the show_panel event starts the
			// panel animation.
			this._itemsList.show();
			this._sounds.playItemSound();
			this.panel_ShowPanel();
			PFLog.LOGS.push(((("[" + "TalleNo") + "] ") + "Payment Page | onShow"));
			if ((PFLog.LOGS.length > 150)) {
				PFLog.LOGS.shift();
			}
		}
		/// <summary>
		/// Replaces the base popup's show sound with the payment page's appear sound.
		/// </summary>
		public override void playShowSound() {
			this._sounds.playPopupAppearSound();
		}
		/// <summary>
		/// Closing waits for the hide animation: this finds the hide_panel state, hooks its enter
		/// action's Done event, then sends hide_panel.
		/// </summary>
		public virtual void onClose() {
			PFLog.LOGS.push(((("[" + "TalleNo") + "] ") + "Payment Page | onClose"));
			if ((PFLog.LOGS.length > 150)) {
				PFLog.LOGS.shift();
			}
			{
				AbstractState state = ((AbstractState) (this._panel.StateMachine) ).FindStateById(((string) ("hide_panel") ));
				AbstractAction onComplete = ((AbstractAction) (state.EnterAction) );
				Function listener = new Closure(((object) (this) ), ((string) ("closePopup") ), ((int) (292972372) ));
				// The one-element array lets the handler reach its own delegate, so when Done
				// fires it calls closePopup and then unsubscribes itself, running at most once.
				System.Action[] action = new System.Action[1];
				action[0] = ((System.Action) (new PaymentPagePopup_onClose_113__Fun(((AbstractAction) (onComplete) ), ((Function) (listener) ), ((System.Action[]) (action) )).Delegate) );
				System.Action n = ((System.Action) (action[0]) );
				// Subscribing before sending hide_panel puts the handler in place even if the
				// action finishes during SendEvent.
				onComplete.Done += n;
				this.panel_HidePanel();
			}
		}
		/// <summary>
		/// Closed results carry a null product id and an empty price, which PaymentPagePopupResult
		/// stores as 0.
		/// </summary>
		public virtual void closePopup() {
			PFLog.LOGS.push(((("[" + "TalleNo") + "] ") + "Payment Page closed"));
			if ((PFLog.LOGS.length > 150)) {
				PFLog.LOGS.shift();
			}
			this.doClose(new PaymentPagePopupResult(PaymentPageResultType.Closed, ((string) (null) ), default(Null<double>)));
		}
		protected override void Dispose(bool disposing) {
			// Teardown runs only while the popup is not yet disposed; base.Dispose is called
			// either way.
			if ((!(this.IsDisposed) )) {
				// Removes a closure built the same way as the one added in onShow.
				this._itemsList.itemSelected.@remove(new Closure(((object) (this) ), ((string) ("onItemSelected") ), ((int) (1065735757) )));
				this._btnClose.Clicked -= (new System.Action(this.onClose));
				this._soundController.disposePaymentPageSounds();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Looks up each scene node by id under panel. Each arrow button sits under arrowRight or
		/// arrowLeft, then arrow, then btnArrow. The constructor body reads these fields, so they
		/// must be set before it runs.
		/// </summary>
		public override void initializeComponents() {
			this._panel = this._sceneObject.FindById<ControlNode>("panel");
			this._btnClose = ((AbstractNode) (this._panel) ).FindById<ButtonNode>("btnClose");
			this._benefits = ((AbstractNode) (this._panel) ).FindById<BitmapTextNode>("benefits");
			this._benefitsTitle = ((AbstractNode) (this._panel) ).FindById<BitmapTextNode>("benefitsTitle");
			this._level = ((AbstractNode) (this._panel) ).FindById<BitmapTextNode>("level");
			this._contItems = ((AbstractNode) (this._panel) ).FindById<ContainerNode>("contItems");
			this._shadowSide = ((AbstractNode) (this._panel) ).FindById<RenderStatesNode>("shadowSide");
			this._arrowRight = ((AbstractNode) (this._panel) ).FindById<ControlNode>("arrowRight");
			this._arrowLeft = ((AbstractNode) (this._panel) ).FindById<ControlNode>("arrowLeft");
			{
				this._arrowRightarrow = ((AbstractNode) (this._arrowRight) ).FindById<ContainerNode>("arrow");
				this._arrowLeftarrow = ((AbstractNode) (this._arrowLeft) ).FindById<ContainerNode>("arrow");
				this._arrowRightarrowbtnArrow = ((AbstractNode) (this._arrowRightarrow) ).FindById<ButtonNode>("btnArrow");
				this._arrowLeftarrowbtnArrow = ((AbstractNode) (this._arrowLeftarrow) ).FindById<ButtonNode>("btnArrow");
			}
			base.initializeComponents();
		}
		/// <summary>
		/// Both helpers drive the panel's state machine with a string event naming the target
		/// state.
		/// </summary>
		public virtual void panel_ShowPanel() {
			this._panel.StateMachine.SendEvent(((Event) (new ParamEvent<string>(((string) ("show_panel") ))) ));
		}
		public virtual void panel_HidePanel() {
			this._panel.StateMachine.SendEvent(((Event) (new ParamEvent<string>(((string) ("hide_panel") ))) ));
		}
	}
	/// <summary>
	/// One-shot Done handler used by onClose: invoking it calls listener, then removes action[0],
	/// the registered delegate, from this1's Done event.
	/// </summary>
	public class PaymentPagePopup_onClose_113__Fun : Function {
		public PaymentPagePopup_onClose_113__Fun(AbstractAction this1, Function listener, Action[] action) : base(0, 0) {
			this.this1 = this1;
			this.listener = listener;
			this.action = action;
		}
		public AbstractAction this1;
		public Function listener;
		public Action[] action;
		public override object __hx_invoke0_o() {
			this.Delegate();
			return null;
		}
		public void Delegate() {
			{
				this.listener.__hx_invoke0_o();
				this.this1.Done -= action[0];
			}
		}
	}
	/// <summary>
	/// Function object whose invocation does nothing and returns null; __hx_current holds the one
	/// shared instance.
	/// </summary>
	public class PaymentPagePopup_new_67__Fun : Function {
		public PaymentPagePopup_new_67__Fun() : base(0, 0) {
		}
		public static PaymentPagePopup_new_67__Fun __hx_current;
		public override object __hx_invoke0_o() {
			return null;
		}
	}
}namespace lorvinor.presenters{
	/// <summary>
	/// Two-case haxe.lang enum for how the payment page ended; getTag returns the case name by
	/// index, Selected at 0 and Closed at 1.
	/// </summary>
	public class PaymentPageResultType : global::haxe.lang.Enum {
		public PaymentPageResultType(int index) : base(index){
			
		}
		public override string getTag() { return __hx_constructs[this.index]; }
		public static readonly String[] __hx_constructs = new String[]{"Selected", "Closed"};
		public static readonly PaymentPageResultType Selected = new PaymentPageResultType(((int) (0) ));
		public static readonly PaymentPageResultType Closed = new PaymentPageResultType(((int) (1) ));
	}
}namespace lorvinor.presenters{
	/// <summary>
	/// Result returned by the popup: its type, the chosen product id and the price.
	/// </summary>
	public class PaymentPagePopupResult : HxObject {
		public PaymentPagePopupResult(EmptyObject empty) {
		}
		public PaymentPagePopupResult(PaymentPageResultType type, string productId, Null<double> price) {
			PaymentPagePopupResult.__hx_ctor_pf_presenters_PaymentPagePopupResult(this, type, productId, price);
		}
		public static void __hx_ctor_pf_presenters_PaymentPagePopupResult(PaymentPagePopupResult __temp_me391, PaymentPageResultType type, string productId, Null<double> price) {
			// A missing price becomes 0: closePopup passes default Null<double>, so hasValue is
			// false and 0 is stored, while onItemSelected's value has hasValue true and is kept.
			Null<double> __temp_price390 = ( ( !(price.hasValue) ) ? (new Null<double>(0, true)) : (price) );
			__temp_me391.type = ((PaymentPageResultType) (type) );
			__temp_me391.productId = ((string) (productId) );
			__temp_me391.price = ((double) (__temp_price390.value) );
		}
		public static new object __hx_createEmpty() {
			return new PaymentPagePopupResult(((EmptyObject) (EmptyObject.EMPTY) ));
		}
		/// <summary>
		/// Rebuilds a result from an array ordered as type, productId, price.
		/// </summary>
		public static new object __hx_create(Array arr) {
			return new PaymentPagePopupResult(((PaymentPageResultType) (arr[0]) ), global::haxe.lang.Runtime.toString(arr[1]), Null<object>.ofDynamic<double>(arr[2]));
		}
		/// <summary>
		/// Dynamic field access dispatches on the field name's hash. The float variants handle only
		/// price, the object variants also cover productId and type, and unknown hashes fall
		/// through to the base class.
		/// </summary>
		public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
			switch (hash) {
				case 1217089161:{
					this.price = ((double) (value) );
					return value;
				}
				
				default:{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
			switch (hash) {
				case 1217089161:{
					this.price = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				case 1698535658:{
					this.productId = global::haxe.lang.Runtime.toString(value);
					return value;
				}
				
				case 1292432058:{
					this.type = ((PaymentPageResultType) (value) );
					return value;
				}
				
				default:{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
			switch (hash) {
				case 1217089161:{
					return this.price;
				}
				
				case 1698535658:{
					return this.productId;
				}
				
				case 1292432058:{
					return this.type;
				}
				
				default:{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
			switch (hash) {
				case 1217089161:{
					return this.price;
				}
				
				default:{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		/// <summary>
		/// Lists this class's three field names before the base class adds its own.
		/// </summary>
		public override void __hx_getFields(Array<object> baseArr) {
			baseArr.push("price");
			baseArr.push("productId");
			baseArr.push("type");
			{
				base.__hx_getFields(baseArr);
			}
		}
		public PaymentPageResultType type;
		public string productId;
		public double price;
	}
}namespace lorvinor.presenters{
	/// <summary>
	/// Three-case haxe.lang enum, with BUTTON, CHECKBOX and NONE at indices 0 to 2 and getTag
	/// giving each name.
	/// </summary>
	public class ControlType : global::haxe.lang.Enum {
		public ControlType(int index) : base(index){
			
		}
		public override string getTag() { return __hx_constructs[this.index]; }
		public static readonly String[] __hx_constructs = new String[]{"BUTTON", "CHECKBOX", "NONE"};
		public static readonly ControlType BUTTON = new ControlType(((int) (0) ));
		public static readonly ControlType CHECKBOX = new ControlType(((int) (1) ));
		public static readonly ControlType NONE = new ControlType(((int) (2) ));
	}
}
