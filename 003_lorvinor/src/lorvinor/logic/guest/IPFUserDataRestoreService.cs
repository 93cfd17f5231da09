/*
 * Declares attempts to restore a numeric user id and an integer player mode.
 */
namespace lorvinor.logic.guest {
	public interface IPFUserDataRestoreService : global::haxe.lang.IHxObject {
		
		double TryRestoreUserId();
		
		int TryRestorePlayerMode();
		
	}
}
