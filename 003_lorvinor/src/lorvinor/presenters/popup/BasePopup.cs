namespace lorvinor.presenters.popup {
	/// <summary>
	/// Base of the game's popups: a popup whose buttons click with the shared POPUP sound set,
	/// which the subclasses also use for the appear sound and the background music.
	/// </summary>
	public class BasePopup<T> : global::sydenor.common.ui.Popup<T> {
		public BasePopup(global::Evtero.Scene.V3.ContainerNode rootSceneObject, global::Evtero.Content.IHierarchicContentManager contentManager, global::lorvinor.sound.SoundController soundController) : base(rootSceneObject, contentManager) {
			this._soundController = soundController;
			this._genericSounds = soundController.getGenericSound("POPUP");
			this._genericSounds.initButtonsSound(rootSceneObject);
		}
		
		
		public global::lorvinor.sound.SoundController _soundController;
		
		public global::lorvinor.sound.GenericSounds _genericSounds;
		
		/// <summary>
		/// Showing puts the popup at its draw order and plays its appear sound.
		/// </summary>
		public override void onShow() {
			base.onShow();
			this.changeDrawOrder(default(global::haxe.lang.Null<int>));
			this.playShowSound();
		}
		
		
		/// <summary>
		/// Closing with a result plays the hide sound first.
		/// </summary>
		public override void doClose(T result) {
			this.playHideSound();
			base.doClose(result);
		}
		
		
		/// <summary>
		/// The order the popup draws at; popups that must cover others return a higher one.
		/// </summary>
		public virtual int getDrawOrder() {
			return ((global::Evtero.Components.GameComponent) (this) ).DrawOrder;
		}
		
		
		/// <summary>
		/// Null takes the popup's own getDrawOrder.
		/// </summary>
		public virtual void changeDrawOrder(global::haxe.lang.Null<int> drawOrder) {
			((global::Evtero.Components.GameComponent) (this) ).DrawOrder = ( (drawOrder.hasValue) ? (drawOrder.value) : (this.getDrawOrder()) );
		}
		
		
		public virtual void playShowSound() {
			this._genericSounds.playPopupAppearSound();
		}
		
		
		public virtual void playHideSound() {
			this._genericSounds.playPopupAppearSound();
		}
		
		
		protected override void Dispose(bool disposing) {
			if (( disposing && ( this._genericSounds != null ) )) {
				this._genericSounds.disposeButtonsSound(((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject) ));
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
