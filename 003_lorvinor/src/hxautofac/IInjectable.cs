namespace hxautofac
{
	/// <summary>
	/// A class the container builds from its generated TypeInfo.
	/// </summary>
	public interface IInjectable
	{
	}
}
