/*
 * Runs a set of loaders as one. add stores each loader and its handler at the same index. load
 * attaches a BatchLoader_load_Fun to every loader and only then starts them all. Each Fun calls
 * its handler, counts the loader as done, and completes the batch when the count reaches the
 * number of loaders. Loaders must be added before load, since load wires only the loaders present
 * at that time.
 */
namespace evtero.platform.mobile.loaders
{
	/// <summary>
	/// Loads several loaders at once: each one's handler gets it when it completes, and the batch
	/// completes when all have. Progress is the mean of theirs. Cancelling cancels the ones still
	/// running.
	/// </summary>
	public class BatchLoader : global::evtero.platform.mobile.loaders.Loader<global::Unit>
	{
		public BatchLoader() : base()
		{
			this._loaders = new global::Array<object>(new object[]{});
			this._handlers = new global::Array<object>(new object[]{});
			this._done = 0;
		}
		
		
		public global::Array<object> _loaders;
		
		public global::Array<object> _handlers;
		
		public int _done;
		
		public virtual void @add<T>(global::evtero.platform.mobile.loaders.Loader loader, global::haxe.lang.Function onLoaded)
		{
			this._loaders.push(loader);
			this._handlers.push(onLoaded);
		}
		
		
		public override void load()
		{
			if (( this._loaders.length == 0 ))
			{
				// An empty batch completes at once, because no Fun would ever reach the count.
				this.complete(global::Unit.NOTHING);
				return;
			}
			
			int i = 0;
			while (( i < this._loaders.length ))
			{
				global::evtero.platform.mobile.loaders.Loader loader = ((global::evtero.platform.mobile.loaders.Loader) (this._loaders[i]) );
				// All listeners are attached before any loader starts. A loader that completes
				// inside its own load, such as a file package or a cache hit, would otherwise
				// finish before anyone is listening.
				loader.get_completed().addOnce(new global::evtero.platform.mobile.loaders.BatchLoader_load_Fun(((global::haxe.lang.Function) (this._handlers[i]) ), this));
				 ++ i;
			}
			
			i = 0;
			while (( i < this._loaders.length ))
			{
				((global::evtero.platform.mobile.loaders.Loader) (this._loaders[i]) ).load();
				 ++ i;
			}
			
		}
		
		
		public override double get_progress()
		{
			if (this.isCompleted)
			{
				return 1.0;
			}
			
			if (( this._loaders.length == 0 ))
			{
				return 0.0;
			}
			
			double sum = 0.0;
			int i = 0;
			while (( i < this._loaders.length ))
			{
				sum += ((global::evtero.platform.mobile.loaders.Loader) (this._loaders[i]) ).get_progress();
				 ++ i;
			}
			
			// For example, with three loaders, one at 1.0 and two at 0.0, the progress is 1/3,
			// about 0.333.
			return ( sum / this._loaders.length );
		}
		
		
		public override void cancel()
		{
			// The flag is set before the loaders are cancelled, so any Fun that still runs returns
			// early without calling its handler or counting.
			base.cancel();
			int i = 0;
			while (( i < this._loaders.length ))
			{
				((global::evtero.platform.mobile.loaders.Loader) (this._loaders[i]) ).cancel();
				 ++ i;
			}
			
		}
		
		
	}
	
	
	public class BatchLoader_load_Fun : global::haxe.lang.Function
	{
		public BatchLoader_load_Fun(global::haxe.lang.Function onLoaded, global::evtero.platform.mobile.loaders.BatchLoader _g) : base(1, 0)
		{
			this.onLoaded = onLoaded;
			this._g = _g;
		}
		
		
		public override object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			if (this._g.isCancelled)
			{
				return null;
			}
			
			if (( this.onLoaded != null ))
			{
				// The payload is whatever the loader's completed signal emits; for a Loader that
				// is the loader itself, so the handler reads result from it.
				this.onLoaded.__hx_invoke1_o(0.0, __fn_dyn1);
			}
			
			this._g._done++;
			// Each loader counts once, because Loader.complete returns early when it has already
			// completed.
			if (( this._g._done == this._g._loaders.length ))
			{
				this._g.complete(global::Unit.NOTHING);
			}
			
			return null;
		}
		
		
		public global::haxe.lang.Function onLoaded;
		
		public global::evtero.platform.mobile.loaders.BatchLoader _g;
	}
}
