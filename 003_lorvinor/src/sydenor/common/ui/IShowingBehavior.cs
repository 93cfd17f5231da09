/*
 * Shows a child node within a container view, returning a disposable.
 */
namespace sydenor.common.ui {
	public interface IShowingBehavior : global::haxe.lang.IHxObject {
		
		global::System.IDisposable show(global::Evtero.Scene.V3.ContainerNode view, global::Evtero.Scene.V3.AbstractNode child);
		
	}
}
