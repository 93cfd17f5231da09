namespace lorvinor.serverpopup.inapp {
	/// <summary>
	/// The in-app action "Like out Facebook page": opens the game's Facebook page (the message's &lt;url&gt;).
	/// </summary>
	public class OpenFacebookAppPageInAppController : global::lorvinor.serverpopup.inapp.InAppActionController {
		public OpenFacebookAppPageInAppController(global::lorvinor.controllers.openurl.IOpenUrlLogic openUrlLogic) : base() {
			this._openUrlLogic = openUrlLogic;
		}
		
		public global::lorvinor.controllers.openurl.IOpenUrlLogic _openUrlLogic;

		public override void procceedAction() {
			string url = global::lorvinor.controllers.popup.DynamicPopupController.readMessageValue(this.popupData.message, "url");
			if (!string.IsNullOrEmpty(url)) {
				this._openUrlLogic.openUrl(url);
			}
			
			this.complete(new global::lorvinor.serverpopup.ServerPopupResult(this, global::lorvinor.serverpopup.ServerPopupResultType.CLOSED, null));
		}
	}
}
