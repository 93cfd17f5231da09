/*
 * setItems and setHeader both fill the contItems container that initializeComponents finds, so
 * that container must be set before either is called. The close handler is attached in the
 * constructor and detached in Dispose.
 */
namespace lorvinor.presenters.popup.settings {
	/// <summary>
	/// The app settings as switches under the Facebook header: row i of the scene (item0, item1, ...)
	/// shows the name and state of the i-th SettingsItemModel, and toggling its switch hands the new
	/// state to the model's onActiveChanged. The header's connect or sign-out closes it with
	/// "fbConnect" or "signOut", the close button with null.
	/// </summary>
	public class SettingsPopup : global::lorvinor.presenters.popup.BasePopup<string> {
		static SettingsPopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"Popups/Settings/sceneSettings@.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.settings.SettingsPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		/// <summary>
		/// Relies on initializeComponents having set _closeBtn before this body runs.
		/// </summary>
		public SettingsPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			this._closeBtn.Clicked += new global::System.Action(this.onCloseClicked);
		}
		
		
		public static object __meta__;
		
		public global::Evtero.Scene.V3.ContainerNode _contItems;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		public virtual void setItems(global::Array<object> items) {
			int index = 0;
			// Rows are looked up by index starting at 0, so the third item goes to "item2", and
			// the scene needs one row for each item.
			while (( index < items.length )) {
				global::lorvinor.models.SettingsItemModel item = ((global::lorvinor.models.SettingsItemModel) (items[index]) );
				global::Evtero.Scene.V3.ControlNode row = ((global::Evtero.Scene.V3.AbstractNode) (this._contItems) ).FindById<global::Evtero.Scene.V3.ControlNode>(global::haxe.lang.Runtime.concat("item", global::Std.@string(index)));
				((global::Evtero.Scene.V3.TextRendererNode) (((global::Evtero.Scene.V3.AbstractNode) (row) ).FindById<global::Evtero.Scene.V3.BitmapTextNode>("txtName")) ).EditedLine.Text = item.name;
				global::Evtero.Scene.V3.Widgets.CheckBoxNode switcher = ((global::Evtero.Scene.V3.AbstractNode) (row) ).FindById<global::Evtero.Scene.V3.Widgets.CheckBoxNode>("switcher");
				switcher.Checked = item.isActive;
				// item and switcher are declared inside the loop, so each handler sees its own
				// row. Calling setItems again adds a second handler to the same switches, and both
				// run on a click.
				switcher.Clicked += delegate () {
					item.isActive = switcher.Checked;
					// With no callback set, the click only updates isActive.
					if (( item.onActiveChanged != null )) {
						item.onActiveChanged.__hx_invoke1_o(0.0, item.isActive);
					}
					
				};
				index++;
			}
			
		}
		
		
		public virtual void setHeader(global::lorvinor.presenters.popup.settings.SettingsHeaderView header, object model) {
			this._contItems.AddChild(((global::Evtero.Scene.V3.AbstractNode) (header) ));
			header.setData(model);
		}
		
		
		public virtual void onConnectClicked() {
			this.doClose("fbConnect");
		}
		
		
		public virtual void onSignOutClicked() {
			this.doClose("signOut");
		}
		
		
		/// <summary>
		/// A null result tells callers the popup was simply closed, as distinct from "fbConnect"
		/// and "signOut".
		/// </summary>
		public virtual void onCloseClicked() {
			this.doClose(default(string));
		}
		
		
		public override void initializeComponents() {
			this._contItems = this._sceneObject.FindById<global::Evtero.Scene.V3.ContainerNode>("contItems");
			this._closeBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("closeBtn");
			base.initializeComponents();
		}
		
		
		/// <summary>
		/// The guard stops a repeat dispose from unsubscribing again, while base.Dispose runs every
		/// time.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (!( this.IsDisposed )) {
				this._closeBtn.Clicked -= new global::System.Action(this.onCloseClicked);
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
