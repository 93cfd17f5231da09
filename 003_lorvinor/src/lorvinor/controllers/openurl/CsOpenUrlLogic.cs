namespace lorvinor.controllers.openurl {
	/// <summary>
	/// Opens links with the platform's browser.
	/// </summary>
	public class CsOpenUrlLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.openurl.IOpenUrlLogic {
		public CsOpenUrlLogic() {
		}
		
		
		public virtual void openUrl(string url) {
			global::VelvaDex.Haxe.OpenUrl.OpenUrlLogic.OpenUrl(url);
		}
		
		
	}
}
