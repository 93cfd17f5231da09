namespace lorvinor.presenters.popup {
	/// <summary>
	/// What an in-app popup shows, as the server popup gives it.
	/// </summary>
	public class InAppData : global::haxe.lang.HxObject {
		public InAppData() {
		}
		
		
	}
	
	
	/// <summary>
	/// How an in-app popup was left; closing it is the only way out.
	/// </summary>
	public class InAppPopupResult : global::haxe.lang.HxObject {
		public InAppPopupResult() {
		}
		
		
	}
	
	
	/// <summary>
	/// A server-sent in-app popup: it shows its data and closes with its close button.
	/// </summary>
	public class InAppPopup : global::lorvinor.presenters.popup.BasePopup<global::lorvinor.presenters.popup.InAppPopupResult> {
		static InAppPopup() {
			object sceneMeta = new global::haxe.lang.DynamicObject(new int[]{68505250}, new object[]{new global::Array<object>(new object[]{"CommonPopups/sceneInAppPopup.object"})}, new int[0], new double[0]);
			global::lorvinor.presenters.popup.InAppPopup.__meta__ = new global::haxe.lang.DynamicObject(new int[]{5541879}, new object[]{sceneMeta}, new int[0], new double[0]);
		}
		
		
		public InAppPopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager, soundController) {
			if (( this._closeBtn != null )) {
				this.handleCloseButton(this._closeBtn);
			}
			
		}
		
		
		public static object __meta__;
		
		public global::Evtero.Scene.V3.Widgets.ButtonNode _closeBtn;
		
		public global::lorvinor.presenters.popup.InAppData _data;
		
		public virtual void setupData(global::lorvinor.presenters.popup.InAppData data) {
			this._data = data;
		}
		
		
		public override void initializeComponents() {
			this._closeBtn = this._sceneObject.FindById<global::Evtero.Scene.V3.Widgets.ButtonNode>("closeBtn");
			base.initializeComponents();
		}
		
		
	}
}
