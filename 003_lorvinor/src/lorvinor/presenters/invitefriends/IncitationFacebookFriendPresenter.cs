/*
 * Renders one row of the invite-friends scroll list: a friend's first and last name, a reward
 * value, a selection checkbox and a web-loaded avatar. IScrollItem is served by a views list
 * holding only this control and by an item size taken from the scene's bounding rect, both fixed
 * in the constructor. setupCache must run before set_data, because set_data hides the avatar and
 * subscribes to its loaded signal. A friend whose id is "-1" hides the whole row instead.
 */
using Evtero;
using Evtero.Actions;
using Evtero.Components;
using Evtero.MVC;
using Evtero.Scene.V3;
using Evtero.Scene.V3.Widgets;
using Evtero.Utils;
using lorvinor.facebook;
using lorvinor.sound;
using lorvinor.utils;
using sydenor.common.network;
using sydenor.common.ui;
using sydenor.common.ui.controls;
using System;
using System.Collections.Generic;

namespace lorvinor.presenters.invitefriends
{
	public class IncitationFacebookFriendPresenter : UIControl, IScrollItem, System.IDisposable
	{
		/// <summary>
		/// Metadata naming the scene asset "Popups/InviteFriends/inviteFriendsItem1.object"
		/// together with a second value, 0.
		/// </summary>
		public new static Object __meta__ = new haxe.lang.DynamicObject(new int[]{5541879},new Object[]{((Object) (new haxe.lang.DynamicObject(new int[]{68505250},new Object[]{new global::Array<object>(new Object[]{"Popups/InviteFriends/inviteFriendsItem1.object", 0})},new int[]{}, new double[]{})))},new int[]{}, new double[]{});
		/// <summary>
		/// Button sounds come from the "POPUP" group. prepareProperties runs last and reads the
		/// scene's bounding rect.
		/// </summary>
		public IncitationFacebookFriendPresenter(Evtero.Scene.V3.ContainerNode rootSceneObject, Evtero.Content.IHierarchicContentManager contentManager, sydenor.common.network.WebImageLoader webImageLoader, lorvinor.sound.SoundController soundController):base(rootSceneObject, contentManager){
			unchecked
			{
				this._soundController = soundController;
				this._webImageLoader = webImageLoader;
				this._rightLanguageText = new lorvinor.utils.RightLanguageText();
				lorvinor.sound.GenericSounds genericSounds = this._soundController.getGenericSound("POPUP");
				genericSounds.initButtonsSound(this);
				this.prepareProperties();
			}
		}
		
		
		/// <summary>
		/// Returns the size captured from the bounding rect at construction time.
		/// </summary>
		public Evtero.Size ItemSize{
			get{
				return this._get_ItemSize();
			}
		}
		
		
		/// <summary>
		/// Returns a list that holds just this control.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<Evtero.Components.GameComponent> Views{
			get{
				return this._get_Views();
			}
		}
		
		
		public System.Collections.Generic.List<Evtero.Components.GameComponent> _views;
		
		
		public Evtero.Size _itemSize;
		
		
		public lorvinor.sound.SoundController _soundController;
		
		
		public lorvinor.facebook.FacebookFriend data;
		
		
		public sydenor.common.ui.controls.WebImageSceneObject _webImageView;
		
		
		public sydenor.common.network.WebImageLoader _webImageLoader;
		
		
		public lorvinor.utils.RightLanguageText _rightLanguageText;
		
		
		public Evtero.Scene.V3.ControlNode _inviteFriendsItem;
		
		
		public Evtero.Scene.V3.Widgets.CheckBoxNode _switcher;
		
		
		public Evtero.Scene.V3.ControlNode _userImage;
		
		
		public Evtero.Scene.V3.TtfTextNode _txtName0;
		
		
		public Evtero.Scene.V3.TtfTextNode _txtName1;
		
		
		public Evtero.Scene.V3.BitmapTextNode _txtBonusValueGlow;
		
		
		public Evtero.Scene.V3.BitmapTextNode _txtBonusValue;
		
		
		/// <summary>
		/// Creates the avatar node inside _userImage using the given cache. set_data dereferences
		/// _webImageView, so this call must come first.
		/// </summary>
		public virtual  void setupCache(sydenor.common.ui.controls.IWebImageCache cache){
			unchecked
			{
				this._webImageView = new global::sydenor.common.ui.controls.WebImageSceneObject(((global::Evtero.Game) (base.Game) ),((global::sydenor.common.network.WebImageLoader) (this._webImageLoader) ),((global::sydenor.common.ui.controls.IWebImageCache) (cache) ));
				this._userImage.AddChild(((global::Evtero.Scene.V3.AbstractNode) (this._webImageView) ));
			}
		}
		
		
		/// <summary>
		/// The same reward string goes to the main and glow text layers, keeping them identical.
		/// </summary>
		public virtual  void setupReward(string reward){
			unchecked
			{
				((global::Evtero.Scene.V3.TextRendererNode) (this._txtBonusValue) ).EditedLine.Text = reward;
				((global::Evtero.Scene.V3.TextRendererNode) (this._txtBonusValueGlow) ).EditedLine.Text = reward;
			}
		}
		
		
		/// <summary>
		/// An id of "-1" hides the row without touching its texts, image or checkbox. data is
		/// stored in both cases.
		/// </summary>
		public virtual  lorvinor.facebook.FacebookFriend set_data(lorvinor.facebook.FacebookFriend value){
			if (!global::System.String.Equals(value.id, "-1")) {
				string firstName = this.formatName(value.firstName);
				((global::Evtero.Scene.V3.TextRendererNode) (this._txtName0) ).EditedLine.Text = firstName;
				string lastName = this.formatName(value.lastName);
				((global::Evtero.Scene.V3.TextRendererNode) (this._txtName1) ).EditedLine.Text = lastName;
				this._webImageView.Visible = false;
				{
					// Adds onImageLoaded by editing the signal's slots directly. An empty signal
					// takes it as its single slot. A signal with one slot has that slot moved into
					// a new list, and the handler is appended to the list.
					global::momo.signals.SignalBase1<bool> loadedSignal = this._webImageView.loaded;
					global::haxe.lang.Function handler = new global::haxe.lang.Closure(this, "onImageLoaded", 60387041);
					if ((loadedSignal._slots == null)) {
						if ((loadedSignal._singleSlot == null)) {
							loadedSignal._singleSlot = new global::momo.signals.SignalSlot<object>((object) handler, true);
						}
						else {
							loadedSignal._slots = new global::Array<object>(new object[]{loadedSignal._singleSlot});
							loadedSignal._singleSlot = default(global::momo.signals.SignalSlot<object>);
						}
					}
					if ((loadedSignal._slots != null)) {
						loadedSignal._slots.push(new global::momo.signals.SignalSlot<object>((object) handler, true));
					}
				}
				// The avatar stays hidden until onImageLoaded runs. The checkbox then mirrors
				// value.selected.
				this._webImageView.set_url(((string) (value.imageUrl) ));
				((global::Evtero.Scene.V3.Widgets.WidgetNode) (this._switcher) ).Checked = value.selected;
				base.Visible = true;
			}
			else {
				base.Visible = false;
			}
			return this.data = value;
		}
		
		
		/// <summary>
		/// Names over 9 characters keep their first 8 and gain "...". For example, "Alexandrina"
		/// (11) becomes "Alexandr...", while a 9-character name stays whole. The result then passes
		/// through _rightLanguageText.
		/// </summary>
		public virtual  string formatName(string name){
			unchecked
			{
				string fittedName = default(string);
				if ((name.Length > 9)) {
					fittedName = global::haxe.lang.Runtime.concat(global::haxe.lang.StringExt.substr(name, 0, new global::haxe.lang.Null<int>(8, true)), "...");
				}
				else {
					fittedName = ((string) (name) );
				}
				return this._rightLanguageText.set(fittedName).toString();
			}
		}
		
		
		/// <summary>
		/// Shows the avatar only when loading succeeded.
		/// </summary>
		public virtual  void onImageLoaded(bool loaded){
			this._webImageView.Visible = loaded;
		}
		
		
		/// <summary>
		/// Disposes the loaded signal only on an explicit dispose, and only if setupCache created
		/// the image view.
		/// </summary>
		protected override void Dispose(bool disposing){
			unchecked
			{
				if (disposing && (object)(this._webImageView) != null) {
					this._webImageView.loaded.dispose();
				}
				base.Dispose(disposing);
			}
		}
		
		
		/// <summary>
		/// Builds the one-element views list and reads the item size once; later changes to the
		/// bounding rect are not reflected.
		/// </summary>
		public virtual  void prepareProperties(){
			this._views = new global::System.Collections.Generic.List<global::Evtero.Components.GameComponent>();
			this._views.Add(((global::Evtero.Components.GameComponent) (this) ));
			global::Evtero.Rectangle boundingRect = this._sceneObject.BoundingRect;
			this._itemSize = boundingRect.Size;
		}
		
		
		private System.Collections.Generic.List<Evtero.Components.GameComponent> _get_Views(){
			return this._views;
		}
		
		
		private Evtero.Size _get_ItemSize(){
			return this._itemSize;
		}
		
		
		/// <summary>
		/// The item root is found first, because every other node is looked up inside it.
		/// base.initializeComponents runs after all fields are set.
		/// </summary>
		public override  void initializeComponents(){
			unchecked
			{
				this._inviteFriendsItem = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("inviteFriendsItem");
				this._switcher = ((global::Evtero.Scene.V3.Widgets.CheckBoxNode) (((global::Evtero.Scene.V3.AbstractNode) (this._inviteFriendsItem) ).FindById<global::Evtero.Scene.V3.Widgets.CheckBoxNode>(((string) ("switcher")) )) );
				this._userImage = ((global::Evtero.Scene.V3.ControlNode) (((global::Evtero.Scene.V3.AbstractNode) (this._inviteFriendsItem) ).FindById<global::Evtero.Scene.V3.ControlNode>(((string) ("userImage")) )) );
				this._txtName0 = ((global::Evtero.Scene.V3.TtfTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._inviteFriendsItem) ).FindById<global::Evtero.Scene.V3.TtfTextNode>(((string) ("txtName0")) )) );
				this._txtName1 = ((global::Evtero.Scene.V3.TtfTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._inviteFriendsItem) ).FindById<global::Evtero.Scene.V3.TtfTextNode>(((string) ("txtName1")) )) );
				this._txtBonusValueGlow = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._inviteFriendsItem) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>(((string) ("txtBonusValueGlow")) )) );
				this._txtBonusValue = ((global::Evtero.Scene.V3.BitmapTextNode) (((global::Evtero.Scene.V3.AbstractNode) (this._inviteFriendsItem) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>(((string) ("txtBonusValue")) )) );
				base.initializeComponents();
			}
		}
	}
}
