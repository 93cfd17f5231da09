namespace VelvaDex.Haxe.Payments.Exceptions
{
	/// <summary>
	/// The user left the purchase without paying.
	/// </summary>
	public class UserCanceledException : PurchaseException
	{
		public UserCanceledException(string message) : base(message)
		{
		}
	}
}
