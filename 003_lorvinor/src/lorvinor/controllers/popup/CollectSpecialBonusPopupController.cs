namespace lorvinor.controllers.popup {
	/// <summary>
	/// Shows the collected hourly and special bonus; when the player collects, the special bonus is
	/// handed to balanceUpdateListener (which adds it to the balance) and the controller completes.
	/// </summary>
	public class CollectSpecialBonusPopupController : sm.shared.BasePopupController<global::Unit, global::lorvinor.presenters.popup.CollectSpecialBonusPopup> {
		public CollectSpecialBonusPopupController(Evtero.Game game, sm.shared.UIFactory uiFactory) : base(game, uiFactory) {
		}
		
		public global::haxe.lang.Function balanceUpdateListener;
		
		public double _specialBonusAmount;
		
		public virtual void setup(double hourlyBonusAmount, double hourlyBonusMultiplier, double specialBonusAmount, double totalChips, int divisionNumber) {
			this._specialBonusAmount = specialBonusAmount;
			this._popup.setup(hourlyBonusAmount, hourlyBonusMultiplier, specialBonusAmount, totalChips, divisionNumber);
		}
		
		public virtual void setUserData(global::lorvinor.data.providers.UserInfo userInfo) {
			this._popup.setUserData(userInfo);
		}
		
		public override void onStart() {
			this.show().continueWith<object>(delegate (global::hxasync.Task<global::Unit> t) {
				if (( t.get_isFaulted() || t.get_isCancelled() )) {
					this._resultSource.trySetError(t.get_error());
				}
				else {
					if (( this.balanceUpdateListener != null )) {
						this.balanceUpdateListener.__hx_invoke1_o(this._specialBonusAmount, global::haxe.lang.Runtime.undefined);
					}
					
					this.complete(t.getResult());
				}
				
				return null;
			}, null, null);
		}
	}
}
