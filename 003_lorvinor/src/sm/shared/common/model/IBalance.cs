/*
 * Holds a real balance that can be read, set outright, or changed by a delta.
 */
namespace sm.shared.common.model {
	public interface IBalance : global::haxe.lang.IHxObject {
		
		double get_realBalance();
		
		void setRealBalance(double realBalance);
		
		void increaseBalance(double delta);
		
	}
}
