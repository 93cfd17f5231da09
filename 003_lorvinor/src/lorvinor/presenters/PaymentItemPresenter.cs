/*
 * Drives a single payment item tile: it finds its scene nodes, fills in price and description
 * text, and selects visual states by sending string events to state machines. The construction
 * order matters: the base constructor receives the root scene object, then button sounds are
 * registered, the tile size is measured and the outer node is set to its "default" state.
 * setupWebImage must run before set_paymentItem for the downloaded background to load. When a
 * model arrives, the tile falls back to the default background and switches to the downloaded one
 * only after the image's loaded signal calls onBackLoaded. Dispose unregisters the button sounds
 * that the constructor registered.
 */
using System;
using System.Collections.Generic;
using haxe.lang;
using momo.signals;

namespace lorvinor.presenters {
    public class PaymentItemPresenter : global::sydenor.common.ui.UIControl, global::Evtero.MVC.IScrollItem, IDisposable {
        public static object __meta__;
        public List<global::Evtero.Components.GameComponent> _views;
        public global::Evtero.Size _itemSize;
        public global::lorvinor.sound.SoundController _soundController;
        public global::sydenor.common.ui.controls.WebImageSceneObject _itemBackgroundImage;
        public global::sydenor.common.network.WebImageLoader _webImageLoader;
        public bool _loadBackgrounds;
        public global::lorvinor.models.PaymentItemModel paymentItem;
        public global::Evtero.Scene.V3.ControlNode _sceneItem;
        public global::Evtero.Scene.V3.Widgets.ButtonNode _btnItem;
        public global::Evtero.Scene.V3.ControlNode _item;
        public global::Evtero.Scene.V3.ContainerNode _bgDefault;
        public global::Evtero.Scene.V3.ContainerNode _bgDownloaded;
        public global::Evtero.Scene.V3.BitmapTextNode _txtChipAmount;
        public global::Evtero.Scene.V3.BitmapTextNode _txtChipPrice;
        static PaymentItemPresenter() {
            // The metadata holds the scene resource path "Popups/PaymentPage/sceneItem.object"
            // alongside a 0.
            object fieldMeta = new DynamicObject(new int[]{68505250}, new object[]{new Array<object>(new object[]{"Popups/PaymentPage/sceneItem.object", 0})}, new int[0], new double[0]);
            __meta__ = new DynamicObject(new int[]{5541879}, new object[]{fieldMeta}, new int[0], new double[0]);
        }

        /// <summary>
        /// Background loading stays off until setupWebImage turns it on.
        /// </summary>
        public PaymentItemPresenter(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::lorvinor.sound.SoundController soundController, global::sydenor.common.network.WebImageLoader webImageLoader, global::Evtero.Content.IHierarchicContentManager contentManager) : base(rootSceneObject, contentManager) {
            this._loadBackgrounds = false;
            this._soundController = soundController;
            this._webImageLoader = webImageLoader;
            // The same "POPUP" sound description is fetched again in Dispose to undo this
            // registration, so the two keys must match.
            global::lorvinor.sound.GenericSounds soundDescription = soundController.getGenericSound("POPUP");
            soundDescription.initButtonsSound(this);
            // This reads _sceneObject, so the base constructor must already have set it.
            this.prepareProperties();
            // This relies on initializeComponents having already assigned _sceneItem; otherwise
            // the state machine lookup dereferences null.
            this.sceneItem_Default();
        }

        public global::Evtero.Size ItemSize {
            get {
                return this._get_ItemSize();
            }
        }

        public IReadOnlyList<global::Evtero.Components.GameComponent> Views {
            get {
                return this._get_Views();
            }
        }

        /// <summary>
        /// Each call creates a new WebImageSceneObject and adds it under _bgDownloaded, so a second
        /// call adds a second child. cacheReady decides whether later set_paymentItem calls start a
        /// download.
        /// </summary>
        public virtual void setupWebImage(global::sydenor.common.ui.controls.IWebImageCache cache, bool cacheReady) {
            this._itemBackgroundImage = new global::sydenor.common.ui.controls.WebImageSceneObject(this.Game, this._webImageLoader, cache);
            this._bgDownloaded.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._itemBackgroundImage) ));
            this._loadBackgrounds = cacheReady;
        }

        /// <summary>
        /// The IsDisposed guard prevents the sound registration from being removed twice.
        /// base.Dispose still runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (!this.IsDisposed) {
                global::lorvinor.sound.GenericSounds soundDescription = this._soundController.getGenericSound("POPUP");
                soundDescription.disposeButtonsSound(this);
            }
            base.Dispose(disposing);
        }

        public virtual global::lorvinor.models.PaymentItemModel get_paymentItem() {
            return this.paymentItem;
        }

        public virtual global::lorvinor.models.PaymentItemModel set_paymentItem(global::lorvinor.models.PaymentItemModel paymentItem) {
            // The tile is reset to the default background first, so a tile reused for a new model
            // never shows the previous model's downloaded image.
            this.onBackLoaded(false);
            // With loading disabled, or without setupWebImage, the default background stays
            // visible for this model.
            if (( this._loadBackgrounds && ( this._itemBackgroundImage != null ) )) {
                var loadedSignal = this._itemBackgroundImage.loaded;
                Function onLoaded = ((Function) (new Closure(this, "onBackLoaded", 1866256267)) );
                // This inlines adding a slot to the signal. With no slots and no single slot, the
                // handler becomes the single slot and the push below is skipped. With a single
                // slot already present, that slot moves into a new array, and the handler is then
                // pushed as the second entry. With an existing array, the handler is simply
                // pushed.
                if (( loadedSignal._slots == null )) {
                    if (( loadedSignal._singleSlot == null )) {
                        loadedSignal._singleSlot = new SignalSlot<object>(((object) (onLoaded) ), true);
                    }
                    else {
                        loadedSignal._slots = new Array<object>(new object[]{( loadedSignal._singleSlot )});
                        loadedSignal._singleSlot = null;
                    }

                }

                if (( loadedSignal._slots != null )) {
                    loadedSignal._slots.push(((object) (new SignalSlot<object>(((object) (onLoaded) ), true)) ));
                }

                // The URL is set after the handler is attached, so the handler is already in place
                // when loading starts. This reads the parameter, so paymentItem must not be null
                // here.
                this._itemBackgroundImage.set_url(paymentItem.backUrl);
            }

            this.paymentItem = paymentItem;
            // The price text is amountToString's output with ">" appended; the nullable argument
            // is passed as its default.
            string priceText = global::haxe.lang.Runtime.concat(global::lorvinor.utils.TextUtils.amountToString(this.get_paymentItem().price, default(Null<bool>)), ">");
            this._txtChipPrice.EditedLine.Text = priceText;
            // The description text goes into the _txtChipAmount node.
            string descriptionText = this.get_paymentItem().description;
            this._txtChipAmount.EditedLine.Text = descriptionText;
            var itemType = paymentItem.type;
            // Index 0 maps to "normal", 1 to "great" and 2 to "best". Any other index sends no
            // event, so the item keeps its previous state.
            switch (( itemType.index )) {
                case 0:
                    this.item_Normal();
                    break;
                case 1:
                    this.item_Great();
                    break;
                case 2:
                    this.item_Best();
                    break;
            }

            return this.get_paymentItem();
        }

        /// <summary>
        /// true shows only the downloaded background and false shows only the default one; the two
        /// containers are always toggled as a pair.
        /// </summary>
        public virtual void onBackLoaded(bool loaded) {
            this._bgDefault.Visible = ! (loaded);
            this._bgDownloaded.Visible = loaded;
        }

        /// <summary>
        /// The views list contains only the root scene object. The size comes from its bounding
        /// rect at construction time, and PaymentItemsListView later uses it for column width and
        /// row height.
        /// </summary>
        public virtual void prepareProperties() {
            List<global::Evtero.Components.GameComponent> views = default(List<global::Evtero.Components.GameComponent>);
            views = new List<global::Evtero.Components.GameComponent>();
            this._views = views;
            this._views.Add(( (global::Evtero.Components.GameComponent) (this._sceneObject) ));
            global::Evtero.Rectangle bounds = this._sceneObject.BoundingRect;
            this._itemSize = bounds.Size;
        }

        private List<global::Evtero.Components.GameComponent> _get_Views() {
            return this._views;
        }

        private global::Evtero.Size _get_ItemSize() {
            return this._itemSize;
        }

        /// <summary>
        /// Each lookup searches within the node found by the previous one (sceneItem, then btnItem,
        /// then item, then item's children), so the order of these lines cannot change. The base
        /// implementation runs after the fields are assigned.
        /// </summary>
        public override void initializeComponents() {
            this._sceneItem = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("sceneItem");
            this._btnItem = this._sceneItem.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnItem");
            this._item = this._btnItem.FindById<global::Evtero.Scene.V3.ControlNode>("item");
            this._bgDefault = this._item.FindById<global::Evtero.Scene.V3.ContainerNode>("bgDefault");
            this._bgDownloaded = this._item.FindById<global::Evtero.Scene.V3.ContainerNode>("bgDownloaded");
            this._txtChipAmount = this._item.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtChipAmount");
            this._txtChipPrice = this._item.FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtChipPrice");
            base.initializeComponents();
        }

        /// <summary>
        /// The three sceneItem_ methods send "empty", "show" or "default" to the outer node's state
        /// machine. PaymentItemsListView.show uses "empty" and then "show" to reveal items.
        /// </summary>
        public virtual void sceneItem_Empty() {
            global::Evtero.Fsm.BaseState stateMachine = this._sceneItem.StateMachine;
            global::Evtero.Events.Event stateEvent = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("empty")) );
            stateMachine.SendEvent(stateEvent);
        }

        public virtual void sceneItem_Show() {
            global::Evtero.Fsm.BaseState stateMachine = this._sceneItem.StateMachine;
            global::Evtero.Events.Event stateEvent = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("show")) );
            stateMachine.SendEvent(stateEvent);
        }

        public virtual void sceneItem_Default() {
            global::Evtero.Fsm.BaseState stateMachine = this._sceneItem.StateMachine;
            global::Evtero.Events.Event stateEvent = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("default")) );
            stateMachine.SendEvent(stateEvent);
        }

        /// <summary>
        /// The three item_ methods send events to the inner item node's state machine, not the
        /// outer one, so tier state and show state are independent.
        /// </summary>
        public virtual void item_Normal() {
            global::Evtero.Fsm.BaseState stateMachine = this._item.StateMachine;
            global::Evtero.Events.Event stateEvent = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("normal")) );
            stateMachine.SendEvent(stateEvent);
        }

        public virtual void item_Best() {
            global::Evtero.Fsm.BaseState stateMachine = this._item.StateMachine;
            global::Evtero.Events.Event stateEvent = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("best")) );
            stateMachine.SendEvent(stateEvent);
        }

        public virtual void item_Great() {
            global::Evtero.Fsm.BaseState stateMachine = this._item.StateMachine;
            global::Evtero.Events.Event stateEvent = ((global::Evtero.Events.Event) (new global::Evtero.Events.ParamEvent<string>("great")) );
            stateMachine.SendEvent(stateEvent);
        }
    }
}
