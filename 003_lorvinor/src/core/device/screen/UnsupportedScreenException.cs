namespace core.device.screen
{
	/// <summary>
	/// Thrown when the screen fits none of the supported aspects.
	/// </summary>
	public class UnsupportedScreenException : global::momo.cs.errors.CsException
	{
		public UnsupportedScreenException(string message, global::momo.cs.errors.CsException innerException) : base(message, innerException)
		{
		}
		
		
	}
}
