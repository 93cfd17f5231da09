/*
 * Extends the core view context over container nodes with disposal and an asynchronous show for
 * typed popups, taking a cancellation token and a showing behavior.
 */
namespace sydenor.common.ui {
	public interface IViewContext : global::core.ui.IViewContext<global::Evtero.Scene.V3.ContainerNode>, global::System.IDisposable {
		
		global::hxasync.Task<core.OperationResult<T>> show<T>(global::sydenor.common.ui.Popup<T> popup, global::hxasync.cancellation.CancellationToken cancellationToken, global::sydenor.common.ui.IShowingBehavior showingBehavior);
		
	}
}
