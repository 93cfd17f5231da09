namespace sydenor.common.controllers.infra
{
	/// <summary>
	/// A controller that only tells that it finished.
	/// </summary>
	public class ControllerWithResultBase : global::sydenor.common.controllers.infra.ControllerWithResultBase1<global::Unit>
	{
		public ControllerWithResultBase() : base()
		{
		}
		
		
		public virtual void complete(object result)
		{
			base.complete(global::Unit.NOTHING);
		}
		
		
	}
}
