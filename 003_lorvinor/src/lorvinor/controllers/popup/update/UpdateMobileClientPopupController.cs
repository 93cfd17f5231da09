namespace lorvinor.controllers.popup.update {
	/// <summary>
	/// Tells the player a newer client is out. Its button starts the update; only an optional
	/// update can be closed.
	/// </summary>
	public class UpdateMobileClientPopupController : sm.shared.BasePopupController<lorvinor.presenters.SystemPopupResult, lorvinor.presenters.SystemPopup> {
		public UpdateMobileClientPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory, lorvinor.events.EventDispatcher eventDispatcher) : base(game, uiFactory) {
			this._eventDispatcher = eventDispatcher;
		}
		
		
		public lorvinor.events.EventDispatcher _eventDispatcher;
		
		public bool isOptional;
		
		public override void onStart() {
			this._popup.setData(new lorvinor.presenters.SystemPopupData("UPDATE AVAILABLE", ( this.isOptional ? "A new version of the game is available." : "Please update the game to continue playing." ), "UPDATE", (string) (null)));
			this._popup.btnContainer_OneBtn();
			if (!this.isOptional) {
				this._popup.hideCloseButton();
			}
			
			base.onStart();
		}
		
		
		/// <summary>
		/// The update button opens the store.
		/// </summary>
		public override void complete(lorvinor.presenters.SystemPopupResult result) {
			if (( ( result != null ) && ( result.selectedButtonId == 1 ) )) {
				this._eventDispatcher.dispatchEvent("UPDATE_CLIENT_INITIALIZED", null);
			}
			
			base.complete(result);
		}
		
		
	}
}
