using haxe.lang;
namespace lorvinor.controllers.popup {
	/// <summary>
	/// Base of the controllers that show a popup the server sent: the popup controller is created
	/// by its mapped name, gets the popup's data, and ends with what the player did.
	/// </summary>
	public class DynamicPopupController : global::sm.shared.UIControllerWithResultBase1<global::lorvinor.serverpopup.ServerPopupResult> {
		public DynamicPopupController(global::sm.shared.UIFactory uiFactory) : base(uiFactory, null) {
		}
		
		public global::lorvinor.data.dto.ServerPopupDTO _popupData;
		
		public virtual void setupData(global::lorvinor.data.dto.ServerPopupDTO popupData) {
			this._popupData = popupData;
		}
	}
}
