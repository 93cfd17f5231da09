namespace sydenor.common.controllers.infra
{
	/// <summary>
	/// A controller that finishes with a result: complete hands it to whoever waits on get_result.
	/// Only the first completion counts until _resultSource is replaced; disposing a controller
	/// that has not finished cancels its result.
	/// </summary>
	public class ControllerWithResultBase1<T> : global::sydenor.common.controllers.infra.ControllerBase
	{
		public ControllerWithResultBase1() : base()
		{
			this._resultSource = new global::hxasync.TaskCompletionSource<T>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
		}
		
		
		public global::hxasync.TaskCompletionSource<T> _resultSource;
		
		public virtual global::hxasync.Task<T> get_result()
		{
			return this._resultSource.task;
		}
		
		
		public virtual void complete(T result)
		{
			this._resultSource.trySetResult(result);
		}
		
		
		public override void Dispose()
		{
			base.Dispose();
			this._resultSource.trySetCancelled(null);
		}
		
		
	}
}
