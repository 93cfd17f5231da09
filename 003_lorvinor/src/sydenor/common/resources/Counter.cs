/*
 * Reference counting for a shared resource: Counter tracks holders, and OwnedResource is the
 * per-holder handle whose Dispose calls release. The non-generic Counter interface and the cast
 * method let an instance be viewed under a different type argument.
 */
namespace sydenor.common.resources{
	[global::haxe.lang.GenericInterface(typeof(global::sydenor.common.resources.Counter<object>))]
	public interface Counter : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject {
		
		object sf_common_resources_Counter_cast<T_c>();
	}

}

namespace sydenor.common.resources{
	/// <summary>
	/// A resource shared by several owners: retain counts an owner in and hands it an
	/// OwnedResource, release counts one out, and the last release passes the resource to onFree.
	/// </summary>
	public class Counter<T> : global::haxe.lang.HxObject, global::sydenor.common.resources.Counter {
		
		/// <summary>
		/// Leaves every field at its default; the cast method below uses it and fills the fields
		/// right after.
		/// </summary>
		public Counter(global::haxe.lang.EmptyObject empty) {
		}
		
		
		/// <summary>
		/// Count starts at 0, so the resource has no holders until the first retain.
		/// </summary>
		public Counter(T resource, global::haxe.lang.Function onFree) {
			this.resource = resource;
			this.count = 0;
			this._onFree = onFree;
		}
		
		
		public static object __hx_cast<T_c_c>(global::sydenor.common.resources.Counter me) {
			return ( (( me != null )) ? (me.sf_common_resources_Counter_cast<T_c_c>()) : default(object) );
		}
		
		
		/// <summary>
		/// If this is already a Counter&lt;T_c&gt;, it returns itself; otherwise it copies the
		/// converted resource, the count and the callback into a new instance.
		/// </summary>
		public virtual object sf_common_resources_Counter_cast<T_c>() {
			if (( this is global::sydenor.common.resources.Counter<T_c> )) {
				return this;
			}
			
			global::sydenor.common.resources.Counter<T_c> new_me = new global::sydenor.common.resources.Counter<T_c>(global::haxe.lang.EmptyObject.EMPTY);
			new_me.resource = global::haxe.lang.Runtime.genericCast<T_c>(this.resource);
			new_me.count = this.count;
			new_me._onFree = this._onFree;
			return new_me;
		}
		
		
		public T resource;
		
		public int count;
		
		public global::haxe.lang.Function _onFree;
		
		public virtual global::sydenor.common.resources.OwnedResource<T> retain() {
			this.count++;
			return new global::sydenor.common.resources.OwnedResource<T>(this);
		}
		
		
		public virtual void release() {
			this.count--;
			// Example: two retains give count 2; the first release leaves 1, the second reaches 0
			// and hands the resource to onFree. With a null onFree, reaching zero does nothing
			// further.
			if (( ( this.count == 0 ) && ( this._onFree != null ) )) {
				this._onFree.__hx_invoke1_o(0.0, this.resource);
			}
			
		}
		
		
	}
}
