namespace momo.system.controllers
{
	/// <summary>
	/// A controller whose work can be cancelled by its owner.
	/// </summary>
	public interface ICancelable
	{
		void safeCancel();
		
	}
}
