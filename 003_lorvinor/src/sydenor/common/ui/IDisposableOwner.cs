/*
 * Lets disposables be registered or unregistered, each call returning a value of the argument's
 * type.
 */
namespace sydenor.common.ui {
	public interface IDisposableOwner {
		
		T addOwnership<T>(T obj) where T : global::System.IDisposable;
		
		T removeOwnership<T>(T obj) where T : global::System.IDisposable;
		
	}
}
