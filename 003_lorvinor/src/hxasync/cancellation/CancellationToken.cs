/*
 * Keeps a flag and a list of callback Functions. register either queues a callback or, once the
 * token is cancelled, runs it on the spot; cancel sets the flag once and runs the queued callbacks
 * in registration order. CancellationRegistration keeps the token and the callback so Dispose can
 * take the callback back out of the queue.
 */
namespace hxasync.cancellation
{
	/// <summary>
	/// Tells work that its source was cancelled. Callbacks registered after the cancellation run
	/// at once; the token from none() is never cancelled.
	/// </summary>
	public class CancellationToken : global::haxe.lang.HxObject
	{
		public CancellationToken(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public CancellationToken()
		{
			global::hxasync.cancellation.CancellationToken.__hx_ctor_hxasync_cancellation_CancellationToken(this);
		}
		
		
		public static void __hx_ctor_hxasync_cancellation_CancellationToken(global::hxasync.cancellation.CancellationToken __temp_me1)
		{
			__temp_me1._callbacks = new global::Array<object>(new object[]{});
			__temp_me1._isCancellationRequested = false;
		}
		
		
		/// <summary>
		/// Each call builds a new token, so callbacks registered on one none() token are never
		/// shared with another.
		/// </summary>
		public static global::hxasync.cancellation.CancellationToken none()
		{
			return new global::hxasync.cancellation.CancellationToken();
		}
		
		
		public bool _isCancellationRequested;
		
		public global::Array<object> _callbacks;
		
		public virtual bool get_isCancellationRequested()
		{
			return this._isCancellationRequested;
		}
		
		
		/// <summary>
		/// Disposing the returned handle unregisters the callback.
		/// </summary>
		public virtual global::System.IDisposable register(global::haxe.lang.Function callback)
		{
			if (this._isCancellationRequested)
			{
				// Runs synchronously on the caller's thread; a handle is still returned, but its
				// Dispose finds nothing to remove.
				callback.__hx_invoke0_o();
			}
			else
			{
				this._callbacks.push(callback);
			}
			
			return new global::hxasync.cancellation.CancellationRegistration(this, callback);
		}
		
		
		public virtual void cancel()
		{
			// A second call returns here, so no callback runs twice.
			if (this._isCancellationRequested)
			{
				return;
			}
			
			this._isCancellationRequested = true;
			global::Array<object> callbacks = this._callbacks;
			// The list is swapped out before the loop, so a Dispose made by a running callback
			// edits the new empty list, not the one being walked; callbacks registered meanwhile
			// see the flag set and run at once.
			this._callbacks = new global::Array<object>(new object[]{});
			int i = 0;
			while (( i < callbacks.length ))
			{
				((global::haxe.lang.Function) (callbacks[i]) ).__hx_invoke0_o();
				 ++ i;
			}
			
		}
		
		
	}
	
	
	public class CancellationRegistration : global::System.IDisposable
	{
		public CancellationRegistration(global::hxasync.cancellation.CancellationToken token, global::haxe.lang.Function callback)
		{
			this.token = token;
			this.callback = callback;
		}
		
		
		public global::hxasync.cancellation.CancellationToken token;
		
		public global::haxe.lang.Function callback;
		
		public void Dispose()
		{
			// After cancel the callback is already gone from the fresh list, so disposing then
			// does nothing; Haxe Array.remove drops only the first match, so a callback registered
			// twice needs two disposals.
			this.token._callbacks.@remove(this.callback);
		}
		
		
	}
}
