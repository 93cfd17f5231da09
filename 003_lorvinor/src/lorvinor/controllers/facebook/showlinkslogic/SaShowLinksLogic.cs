namespace lorvinor.controllers.facebook.showlinkslogic {
	/// <summary>
	/// The app has no page links to show.
	/// </summary>
	public class SaShowLinksLogic : global::haxe.lang.HxObject, global::lorvinor.controllers.facebook.showlinkslogic.IShowLinksLogic {
		public SaShowLinksLogic() {
		}
		
		
		public virtual void showLinks() {
		}
		
		
	}
}
