using System;

namespace VelvaDex.Haxe.Payments.Exceptions
{
	/// <summary>
	/// Thrown when a purchase or a product request fails.
	/// </summary>
	public class PurchaseException : Exception
	{
		public PurchaseException()
		{
		}

		public PurchaseException(string message) : base(message)
		{
		}
	}
}
