namespace hxasync.cancellation
{
	/// <summary>
	/// Owns a token and cancels it; cancelling twice does nothing more.
	/// </summary>
	public class CancellationTokenSource : global::haxe.lang.HxObject
	{
		public CancellationTokenSource(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public CancellationTokenSource(global::hxasync.cancellation.CancellationType type)
		{
			global::hxasync.cancellation.CancellationTokenSource.__hx_ctor_hxasync_cancellation_CancellationTokenSource(this, type);
		}
		
		
		public static void __hx_ctor_hxasync_cancellation_CancellationTokenSource(global::hxasync.cancellation.CancellationTokenSource __temp_me1, global::hxasync.cancellation.CancellationType type)
		{
			__temp_me1._token = new global::hxasync.cancellation.CancellationToken();
		}
		
		
		/// <summary>
		/// Generated callers pass an absent optional source as a null Null value.
		/// </summary>
		public static explicit operator global::hxasync.cancellation.CancellationTokenSource(global::haxe.lang.Null<global::haxe.lang.EmptyObject> value)
		{
			return null;
		}
		
		
		public global::hxasync.cancellation.CancellationToken _token;
		
		public virtual global::hxasync.cancellation.CancellationToken get_token()
		{
			return this._token;
		}
		
		
		public virtual bool get_isCancellationRequested()
		{
			return this._token.get_isCancellationRequested();
		}
		
		
		public virtual void cancel()
		{
			this._token.cancel();
		}
		
		
	}
}
