namespace momo.system.controllers
{
	/// <summary>
	/// A controller as its parent holds it among its children.
	/// </summary>
	public interface IController : global::System.IDisposable
	{
	}
}
