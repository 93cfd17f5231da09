namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// The in-app action "Play now": the lobby is told to seat the player at once.
	/// </summary>
	public class PlayNowInAppController : global::lorvinor.serverpopup.inapp.InAppActionController {
		public PlayNowInAppController() : base() {

		}
		

		public override void procceedAction() {
			this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.PLAY_NOW, null));
		}
	}
}
