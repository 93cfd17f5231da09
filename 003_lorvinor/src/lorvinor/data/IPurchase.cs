/*
 * Describes a purchase exposing receipt and signature strings, initiated and completed queries,
 * and a finish step.
 */
namespace lorvinor.data {
	public interface IPurchase : global::haxe.lang.IHxObject {
		
		string get_receipt();
		
		string get_signature();
		
		void finish();
		
		bool isCompleted();
		
		bool isInitiated();
		
	}
}
