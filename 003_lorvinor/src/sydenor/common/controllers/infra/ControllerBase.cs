namespace sydenor.common.controllers.infra
{
	/// <summary>
	/// A game controller: it draws on a scene node (its canvas) and shows popups through its view
	/// context.
	/// </summary>
	public class ControllerBase : global::core.controllers.infra.ControllerBase<global::Evtero.Scene.V3.ContainerNode, object>
	{
		public ControllerBase() : base()
		{
		}
		
		
	}
}
