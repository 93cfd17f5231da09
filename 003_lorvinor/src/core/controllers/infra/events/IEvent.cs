namespace core.controllers.infra.events
{
	/// <summary>
	/// An event sent down the controller tree.
	/// </summary>
	public interface IEvent
	{
	}
}
