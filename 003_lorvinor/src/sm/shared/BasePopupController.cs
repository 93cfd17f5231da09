namespace sm.shared
{
	/// <summary>
	/// Shows one popup while started and completes with the popup's result; a cancelled or
	/// failed popup ends the controller's result the same way.
	/// </summary>
	public class BasePopupController<T, P> : global::sydenor.common.controllers.infra.ControllerWithResultBase1<T>
	{
		public BasePopupController(global::Evtero.Game game, global::sm.shared.UIFactory uiFactory) : base()
		{
			this._game = game;
			this._uiFactory = uiFactory;
		}
		
		
		public global::Evtero.Game _game;
		
		public global::sm.shared.UIFactory _uiFactory;
		
		public P _popup;
		
		public new global::sydenor.common.ui.IViewContext get_viewContext()
		{
			return ((global::sydenor.common.ui.IViewContext) (base.get_viewContext()) );
		}
		
		
		public virtual P createPopupInstance()
		{
			return this._uiFactory.createAndInitialize<P>(typeof(P));
		}
		
		
		public override void onInitialize()
		{
			if (( ((object) (this._popup) ) == null ))
			{
				this._popup = this.createPopupInstance();
			}
			
		}
		
		
		/// <summary>
		/// Shows the popup in the view context; the task ends with the chosen value and is
		/// cancelled when the popup is closed without one.
		/// </summary>
		public virtual global::hxasync.Task<T> show()
		{
			global::hxasync.TaskCompletionSource<T> tcs = new global::hxasync.TaskCompletionSource<T>(((global::hxasync.cancellation.CancellationTokenSource) (null) ));
			global::hxasync.Task<global::core.OperationResult<T>> shown = this.get_viewContext().show<T>(((global::sydenor.common.ui.Popup<T>) (((object) (this._popup) )) ), this.get_stopToken(), null);
			shown.continueWith<object>(delegate (global::hxasync.Task<global::core.OperationResult<T>> t)
			{
				if (( t.get_isFaulted() || t.get_isCancelled() ))
				{
					tcs.trySetError(t.get_error());
				}
				else if (t.getResult().isSucceeded())
				{
					tcs.trySetResult(t.getResult().option);
				}
				else if (( t.getResult().error != null ))
				{
					tcs.trySetError(t.getResult().error);
				}
				else
				{
					tcs.trySetCancelled(null);
				}
				
				return null;
			}, null, null);
			return tcs.task;
		}
		
		
		/// <summary>
		/// Starting shows the popup; its outcome completes the controller.
		/// </summary>
		public override void onStart()
		{
			global::sm.shared.BasePopupController<T, P> _gthis = this;
			this.show().continueWith<object>(delegate (global::hxasync.Task<T> t)
			{
				if (( t.get_isFaulted() || t.get_isCancelled() ))
				{
					_gthis._resultSource.trySetError(t.get_error());
				}
				else
				{
					_gthis.complete(t.getResult());
				}
				
				return null;
			}, null, null);
		}
		
		
		public override void onStop()
		{
		}
		
		
		public override void onDispose()
		{
		}
		
		
	}
}
