namespace lorvinor.controllers {
	/// <summary>
	/// Shows a player's profile popup until it is closed. safeCancel ends it at once, as when the
	/// table the player sat at goes away.
	/// </summary>
	public class ProfilePopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.ProfilePopup>, momo.system.controllers.ICancelable {
		public ProfilePopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public global::lorvinor.data.dto.PlayerProfileDTO _profile;
		
		/// <summary>
		/// May be called before or after the popup is made; the popup shows the latest profile.
		/// </summary>
		public virtual void setProfile(global::lorvinor.data.dto.PlayerProfileDTO profile) {
			this._profile = profile;
			if (( this._popup != null )) {
				this._popup.setProfile(profile);
			}
			
		}
		
		public override void onInitialize() {
			base.onInitialize();
			if (( this._profile != null )) {
				this._popup.setProfile(this._profile);
			}
			
		}
		
		public virtual void safeCancel() {
			this.complete(null);
		}
	}
}
