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
		
		protected override void Dispose(bool disposing) {
			if (( disposing && ( this._genericSounds != null ) )) {
				this._genericSounds.disposeButtonsSound(((global::Evtero.Scene.V3.ContainerNode) (this._sceneObject) ));
			}
			
			base.Dispose(disposing);
		}
		
		
	}
}
