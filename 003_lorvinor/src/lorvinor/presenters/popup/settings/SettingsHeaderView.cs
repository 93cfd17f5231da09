/*
 * Drives the header row of a settings list, switching its scene between a plain title, a connect
 * prompt and a signed-in view with a name and photo. The constructor attaches a web image to the
 * user image container, captures the scene's children and size for the scroll item, and subscribes
 * to both buttons. setData picks the state from the model's type and connection flag and stores
 * the callbacks that the button handlers later invoke. Dispose removes the subscriptions, clears
 * the callbacks and disposes the image.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lorvinor.presenters.popup.settings {
	public class SettingsHeaderView : global::sydenor.common.ui.UIControl, global::Evtero.MVC.IScrollItem, global::System.IDisposable {
		
		public static object __meta__;
		/// <summary>
		/// Filled once by prepareProperties at construction and exposed through Views and ItemSize.
		/// </summary>
		public global::System.Collections.Generic.List<global::Evtero.Components.GameComponent> _views;
		public global::Evtero.Size _itemSize;
		public global::sydenor.common.ui.controls.WebImageSceneObject _image;
		/// <summary>
		/// Callbacks supplied by the model in setData. Both stay null until a model provides them,
		/// and Dispose clears them.
		/// </summary>
		public global::haxe.lang.Function _connectBtnListener;
		public global::haxe.lang.Function _signOutBtnListener;
		public global::Evtero.Scene.V3.ControlNode _settingsItemTitle;
		public global::Evtero.Scene.V3.ContainerNode _content;
		public global::Evtero.Scene.V3.ContainerNode _userImage;
		public global::Evtero.Scene.V3.TtfTextNode _name;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnSignOut;
		public global::Evtero.Scene.V3.Widgets.ButtonNode _btnConnect;
		public global::Evtero.Scene.V3.BitmapTextNode _txt_title;
		
		static SettingsHeaderView() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/settingsItemTitle.object", 0})}, new int[]{}, new double[]{});
			global::lorvinor.presenters.popup.settings.SettingsHeaderView.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[]{}, new double[]{});
		}
		
		/// <summary>
		/// _userImage and both buttons are assigned only in initializeComponents, so they must
		/// already be resolved when the base constructor returns.
		/// </summary>
		public SettingsHeaderView(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, sydenor.common.network.WebImageLoader webImageLoader) : base(rootSceneObject, contentManager) {
			
			// The Game comes from the root scene object passed in, and the image is added under
			// the user image container.
			this._image = new sydenor.common.ui.controls.WebImageSceneObject(((global::Evtero.Components.GameComponent)rootSceneObject).Game, webImageLoader, null);
			this._userImage.AddChild(((global::Evtero.Scene.V3.AbstractNode)(this._image)));
			this.prepareProperties();
			// Handlers are subscribed once here and removed in Dispose. The callbacks they forward
			// to can change with each setData.
			this._btnConnect.Clicked += this.onConnectButtonClicked;
			this._btnSignOut.Clicked += this.onSignOutButtonClicked;
		}
		
		/// <summary>
		/// Returns the size captured at construction; later size changes of the scene are not
		/// reflected.
		/// </summary>
		public global::Evtero.Size ItemSize {
			get {
				return ((global::Evtero.Size)(this._get_ItemSize()));
			}
		}
		
		public global::System.Collections.Generic.IReadOnlyList<global::Evtero.Components.GameComponent> Views {
			get {
				return ((global::System.Collections.Generic.IReadOnlyList<global::Evtero.Components.GameComponent>)(this._get_Views()));
			}
		}
		
		/// <summary>
		/// Each lookup searches under a node found earlier, from settingsItemTitle down to content
		/// and then its children.
		/// </summary>
		public override void initializeComponents() {
			this._settingsItemTitle = this._sceneObject.FindById<global::Evtero.Scene.V3.ControlNode>("settingsItemTitle");
			this._content = ((global::Evtero.Scene.V3.AbstractNode)this._settingsItemTitle).FindById<global::Evtero.Scene.V3.ContainerNode>("content");
			this._userImage = ((global::Evtero.Scene.V3.AbstractNode)this._content).FindById<global::Evtero.Scene.V3.ContainerNode>("userImage");
			this._name = ((global::Evtero.Scene.V3.AbstractNode)this._content).FindById<global::Evtero.Scene.V3.TtfTextNode>("name");
			this._btnSignOut = ((global::Evtero.Scene.V3.AbstractNode)this._content).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnSignOut");
			this._btnConnect = ((global::Evtero.Scene.V3.AbstractNode)this._content).FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("btnConnect");
			this._txt_title = ((global::Evtero.Scene.V3.AbstractNode)this._content).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txt_title");
			base.initializeComponents();
		}
		
		public virtual void settingsItemTitle_SignOut() {
			this._settingsItemTitle.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("signOut"));
		}
		
		public virtual void settingsItemTitle_FbConnect() {
			this._settingsItemTitle.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("fbConnect"));
		}
		
		public virtual void settingsItemTitle_Title() {
			this._settingsItemTitle.StateMachine.SendEvent(new global::Evtero.Events.ParamEvent<string>("title"));
		}
		
		/// <summary>
		/// Switches the header by model type, testing SettingsFBHeaderModel first. A model of any
		/// other type leaves the view unchanged.
		/// </summary>
		public virtual void setData(object model) {
			if (model is global::lorvinor.models.SettingsFBHeaderModel) {
				global::lorvinor.models.SettingsFBHeaderModel fbModel = null;
				fbModel = ((global::lorvinor.models.SettingsFBHeaderModel)(model));
				if (fbModel.isConnected) {
					this.settingsItemTitle_SignOut();
					string name = fbModel.name;
					((global::Evtero.Scene.V3.TextRendererNode)(this._name)).EditedLine.Text = name;
					global::Evtero.Size size = default(global::Evtero.Size);
					// The image URL is built for the user image container's current bounding size.
					size = ((global::Evtero.Scene.V3.AbstractNode)(this._userImage)).BoundingRect.Size;
					 this._image.set_url(((string)(global::lorvinor.utils.NetworkUtils.getPlayerImageUri(fbModel.imageUrl, null, size))));
					// A null callback keeps any listener stored by an earlier call, so a reused
					// row can still invoke an old callback.
					if ((fbModel.onSignOutClicked) != null) {
						this._signOutBtnListener = fbModel.onSignOutClicked;
					}
				} else {
					this.settingsItemTitle_FbConnect();
					if ((fbModel.onConnectClicked) != null) {
						this._connectBtnListener = fbModel.onConnectClicked;
					}
				}
			} else if (model is global::lorvinor.models.SettingsHeaderModel) {
				global::lorvinor.models.SettingsHeaderModel headerModel = null;
				headerModel = ((global::lorvinor.models.SettingsHeaderModel)(model));
				// Title mode only sets the state and the title text; stored button listeners are
				// left as they were.
				this.settingsItemTitle_Title();
				string name1 = headerModel.name;
				((global::Evtero.Scene.V3.TextRendererNode)(this._txt_title)).EditedLine.Text = name1;
			}
		}
		
		/// <summary>
		/// The IsDisposed guard makes the cleanup run only once, but base.Dispose is called on
		/// every call.
		/// </summary>
		protected  override void Dispose(bool disposing) {
			if (!(this.IsDisposed)) {
				this._btnConnect.Clicked -= this.onConnectButtonClicked;
				this._btnSignOut.Clicked -= this.onSignOutButtonClicked;
				this._connectBtnListener = default(global::haxe.lang.Function);
				this._signOutBtnListener = default(global::haxe.lang.Function);
				// Removing the image with Dispose mode also disposes the image created in the
				// constructor.
				this._userImage.RemoveChild(((global::Evtero.Scene.V3.AbstractNode)(this._image)), global::Evtero.Components.ComponentRemoveMode.Dispose);
			}
			base.Dispose(((bool)(disposing)));
		}
		
		/// <summary>
		/// Clicks before a callback is set, or after Dispose, do nothing.
		/// </summary>
		public virtual void onConnectButtonClicked() {
			if ((this._connectBtnListener) != null) {
				this._connectBtnListener.__hx_invoke0_o();
			}
		}
		
		public virtual void onSignOutButtonClicked() {
			if ((this._signOutBtnListener) != null) {
				this._signOutBtnListener.__hx_invoke0_o();
			}
		}
		
		/// <summary>
		/// Takes a snapshot of the scene's direct children with ToList and walks it through the
		/// Haxe iterator wrapper. Each child is cast to GameComponent, so a child of any other type
		/// would throw an InvalidCastException.
		/// </summary>
		public virtual void prepareProperties() {
			this._views = new global::System.Collections.Generic.List<global::Evtero.Components.GameComponent>();
			object iterator = global::wrappers._CsList.CsList_Impl_.iterator<global::Evtero.Scene.V3.AbstractNode>(global::System.Linq.Enumerable.ToList<global::Evtero.Scene.V3.AbstractNode>((global::System.Collections.Generic.IEnumerable<global::Evtero.Scene.V3.AbstractNode>)this._sceneObject.Children));
			while (global::haxe.lang.Runtime.toBool(global::haxe.lang.Runtime.callField(iterator, "hasNext", 407283053, ((global::Array)(null))))) {
				global::Evtero.Scene.V3.AbstractNode child = ((global::Evtero.Scene.V3.AbstractNode)(global::haxe.lang.Runtime.callField(iterator, "next", 1224901875, ((global::Array)(null)))));
				this._views.Add(((global::Evtero.Components.GameComponent)(child)));
			}
			// The item size is the scene's bounding size at this moment, which ItemSize keeps
			// returning afterwards.
			this._itemSize = this._sceneObject.BoundingRect.Size;
		}
		
		private global::System.Collections.Generic.List<global::Evtero.Components.GameComponent> _get_Views() {
			return this._views;
		}
		
		private global::Evtero.Size _get_ItemSize() {
			return this._itemSize;
		}
	}
}
