/*
 * Exception types for failed product lookups and for devices that cannot make payments.
 */
using System;

namespace VelvaDex.Haxe.Payments.Exceptions
{
	public class ProductRequestException : PurchaseException
	{
		public ProductRequestException(string message) : base(message)
		{
		}
	}

	public class CannotMakePaymentsException : Exception
	{
	}
}
