namespace rtdti
{
	/// <summary>
	/// A class that carries a generated TypeInfo in its static typeInfo field.
	/// </summary>
	public interface IDescribable
	{
	}
}
