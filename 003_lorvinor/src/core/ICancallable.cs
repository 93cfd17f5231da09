namespace core
{
	/// <summary>
	/// Something that can be cancelled by its owner.
	/// </summary>
	public interface ICancallable
	{
		void cancel();
		
	}
}
