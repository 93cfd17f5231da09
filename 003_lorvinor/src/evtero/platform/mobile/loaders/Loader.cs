/*
 * Base of every loader. Loader<T> keeps the result and the two state flags and emits completed
 * with itself as the payload. Subclasses override load to start their work and call complete when
 * it is done. cancel only sets the flag, so subclasses override it to stop their own work. The
 * non-generic Loader interface lets a batch hold loaders of different result types.
 */
namespace evtero.platform.mobile.loaders
{
	/// <summary>
	/// Something loaded in the background: load starts it, complete stores the result, marks it
	/// completed and tells completed (with the loader). A cancelled loader never completes.
	/// </summary>
	public class Loader<T> : global::haxe.lang.HxObject, global::evtero.platform.mobile.loaders.Loader
	{
		public Loader(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public Loader()
		{
			this.isCompleted = false;
			this.isCancelled = false;
			this.completed = global::momo.signals._Signal1.Signal1_Impl_._new<object>();
		}
		
		
		public static object __hx_cast<T_c_c>(global::evtero.platform.mobile.loaders.Loader me)
		{
			return ( (( me != null )) ? (me.evtero_platform_mobile_loaders_Loader_cast<T_c_c>()) : default(object) );
		}
		
		
		public virtual object evtero_platform_mobile_loaders_Loader_cast<T_c>()
		{
			// A loader that already has the asked-for type is returned unchanged.
			if (( this is global::evtero.platform.mobile.loaders.Loader<T_c> ))
			{
				return this;
			}
			
			global::evtero.platform.mobile.loaders.Loader<T_c> new_me = new global::evtero.platform.mobile.loaders.Loader<T_c>(global::haxe.lang.EmptyObject.EMPTY);
			new_me.result = global::haxe.lang.Runtime.genericCast<T_c>(this.result);
			new_me.isCompleted = this.isCompleted;
			new_me.isCancelled = this.isCancelled;
			// The copy shares the completed signal, so listeners added through either view hear
			// the same emit.
			new_me.completed = this.completed;
			return new_me;
		}
		
		
		public T result;
		
		public bool isCompleted;
		
		public bool isCancelled;
		
		public global::momo.signals.SignalBase1<object> completed;
		
		public virtual global::momo.signals.SignalBase1<object> get_completed()
		{
			return this.completed;
		}
		
		
		public virtual void load()
		{
		}
		
		
		public virtual void complete(T result)
		{
			// A second complete, or a complete after cancel, is ignored. For example, a response
			// that arrives after cancel leaves result unset.
			if (( this.isCompleted || this.isCancelled ))
			{
				return;
			}
			
			this.result = result;
			this.isCompleted = true;
			this.completed.emit(this);
		}
		
		
		public virtual void cancel()
		{
			// Cancelling does not notify listeners; they simply never hear completed.
			this.isCancelled = true;
		}
		
		
		public virtual double get_progress()
		{
			// The base progress is all or nothing; BatchLoader overrides it with a mean.
			return ( (this.isCompleted) ? (1.0) : (0.0) );
		}
		
		
		public virtual void dispose()
		{
			this.completed.dispose();
		}
		
		
	}
	
	
	public interface Loader : global::haxe.lang.IHxObject, global::haxe.lang.IGenericObject
	{
		object evtero_platform_mobile_loaders_Loader_cast<T_c>();
		
		void load();
		
		void cancel();
		
		double get_progress();
		
		global::momo.signals.SignalBase1<object> get_completed();
		
	}
}
