/*
 * Declares one argument-free operation that opens the page for rating the app.
 */
namespace lorvinor.logic.rateapp {
	public interface IRateAppLogic : global::haxe.lang.IHxObject {
		
		void openRateUsPage();
		
	}
}
