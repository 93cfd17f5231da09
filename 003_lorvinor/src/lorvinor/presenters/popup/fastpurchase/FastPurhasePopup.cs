/*
 * Shows one store item in a popup and closes with that item's product id when the item is bought;
 * the base handles the close button. The constructor builds a DefaultFastPurchaseItem view, puts
 * it into the contItem container and looks up the item's texts and buy button. setupItem fills
 * those texts and stores the item, and onBuyClicked reads the stored item back, so setupItem must
 * run before the buy button can be tapped.
 */
namespace lorvinor.presenters.popup.fastpurchase {
	/// <summary>
	/// Offers one store item (its chips, description and price, shown in the fast-purchase item
	/// scene); the buy button closes it with the item's product id, the close button cancels it.
	/// </summary>
	public class FastPurhasePopup : global::lorvinor.presenters.popup.BasePopup<string> {
		/// <summary>
		/// Puts the popup's scene asset path into __meta__, nested in dynamic objects; a static
		/// constructor runs once, before the first instance is built or __meta__ is read.
		/// </summary>
		static FastPurhasePopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/FastPurchase/sceneFastPurchase@.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.fastpurchase.FastPurhasePopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		/// <summary>
		/// The body reads _contItem and _closeBtn, which initializeComponents sets, so that
		/// override must already have run when these lines execute.
		/// </summary>
		public FastPurhasePopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController, global::sm.shared.UIFactory uiFactory) : base(rootSceneObject, contentManager, soundController) {
			this._itemView = uiFactory.createAndInitialize<global::lorvinor.presenters.popup.fastpurchase.DefaultFastPurchaseItem>(typeof(global::lorvinor.presenters.popup.fastpurchase.DefaultFastPurchaseItem));
			this._contItem.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._itemView) ));
			// These lookups search the item view's _contItems, not the popup scene, so the item
			// scene must hold nodes with these ids.
			this._txtChips = ((global::Evtero.Scene.V3.AbstractNode) (this._itemView._contItems) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtChips");
			this._txtDescription = ((global::Evtero.Scene.V3.AbstractNode) (this._itemView._contItems) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtDescription");
			this._txtPrice = ((global::Evtero.Scene.V3.AbstractNode) (this._itemView._contItems) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtPrice");
			this._btnBuy = ((global::Evtero.Scene.V3.AbstractNode) (this._itemView._contItems) ).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnBuy");
			this.handleCloseButton(this._closeBtn);
			this._btnBuy.Clicked += new global::System.Action(this.onBuyClicked);
		}
		
		
		public static object __meta__;
		
		public global::lorvinor.presenters.popup.fastpurchase.DefaultFastPurchaseItem _itemView;
		
		public global::lorvinor.data.dto.StoreItemDTO _item;
		
		public global::Evtero.Scene.V3.ContainerNode _contItem;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtChips;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtDescription;
		
		public global::Evtero.Scene.V3.BitmapTextNode _txtPrice;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnBuy;
		
		/// <summary>
		/// The chip amount goes through TextUtils.amountToString, the description is copied as is,
		/// and the price gets a "$" prefix, so a price of 4.99 shows as "$4.99".
		/// </summary>
		public virtual void setupItem(global::lorvinor.data.dto.StoreItemDTO item) {
			this._item = item;
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtChips) ).EditedLine.Text = global::lorvinor.utils.TextUtils.amountToString(item.chipsAmout, default(global::haxe.lang.Null<bool>));
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtDescription) ).EditedLine.Text = item.Description;
			((global::Evtero.Scene.V3.TextRendererNode) (this._txtPrice) ).EditedLine.Text = global::haxe.lang.Runtime.concat("$", global::Std.@string(item.Price));
		}
		
		
		/// <summary>
		/// Closes with the ProductId of the item last passed to setupItem.
		/// </summary>
		public virtual void onBuyClicked() {
			this.doClose(this._item.ProductId);
		}
		
		
		public override void initializeComponents() {
			this._contItem = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("contItem");
			this._closeBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("closeBtn");
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// The guard detaches the buy handler and disposes the item view only once, while
		/// base.Dispose runs every time. Unsubscribing with a new delegate works because delegates
		/// to the same method on the same instance compare equal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!( this.IsDisposed )) {
				this._btnBuy.Clicked -= new global::System.Action(this.onBuyClicked);
				this._contItem.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._itemView) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
