/*
 * Per-holder handle for a resource counted by Counter: Counter.retain creates one, and its Dispose
 * gives the hold back through release. The generic interface and cast method let a handle be
 * viewed under another type argument.
 */
namespace sydenor.common.resources{
	[global::haxe.lang.GenericInterface(typeof(global::sydenor.common.resources.OwnedResource<object>))]
	public interface OwnedResource : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject {
		
		object sf_common_resources_OwnedResource_cast<T_c>();
		void Dispose();
		
	}

}

namespace sydenor.common.resources{
	/// <summary>
	/// One owner's hold on a shared resource; disposing it gives the hold back to the counter
	/// once.
	/// </summary>
	public class OwnedResource<T> : global::haxe.lang.HxObject, global::sydenor.common.resources.OwnedResource, global::System.IDisposable {
		
		public OwnedResource(global::haxe.lang.EmptyObject empty) {
		}
		
		
		/// <summary>
		/// Caches counter.resource at construction, so a later change to the counter's field is not
		/// seen through this handle.
		/// </summary>
		public OwnedResource(global::sydenor.common.resources.Counter<T> counter) {
			this._counter = counter;
			this.resource = counter.resource;
		}
		
		
		public static object __hx_cast<T_c_c>(global::sydenor.common.resources.OwnedResource me) {
			return ( (( me != null )) ? (me.sf_common_resources_OwnedResource_cast<T_c_c>()) : default(object) );
		}
		
		
		public virtual object sf_common_resources_OwnedResource_cast<T_c>() {
			if (( this is global::sydenor.common.resources.OwnedResource<T_c> )) {
				return this;
			}
			
			global::sydenor.common.resources.OwnedResource<T_c> new_me = new global::sydenor.common.resources.OwnedResource<T_c>(global::haxe.lang.EmptyObject.EMPTY);
			new_me.resource = global::haxe.lang.Runtime.genericCast<T_c>(this.resource);
			// The counter is converted through Counter's cast helper; if this handle was already
			// disposed, _counter is null, the helper returns null, and the copy stays disposed.
			new_me._counter = ((global::sydenor.common.resources.Counter<T_c>) (global::sydenor.common.resources.Counter<object>.__hx_cast<T_c>(this._counter)) );
			return new_me;
		}
		
		
		public T resource;
		
		public global::sydenor.common.resources.Counter<T> _counter;
		
		public virtual void Dispose() {
			if (( this._counter != null )) {
				this._counter.release();
				// Nulling _counter makes a second Dispose a no-op, so one handle never decrements
				// the shared count twice.
				this._counter = null;
			}
			
		}
		
		
	}
}
