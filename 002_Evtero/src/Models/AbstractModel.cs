namespace Evtero.Models
{
	/// <summary>
	/// Base of the per-node models; each model type has its own slot (IntType) in a node's model
	/// array, given by ModelsRegistrator.
	/// </summary>
	public abstract class AbstractModel
	{
	}
}
