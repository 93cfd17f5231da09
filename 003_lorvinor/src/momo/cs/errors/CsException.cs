/*
 * The momo library's exceptions all derive from CsException, which hands the message and inner
 * exception to System.Exception. The subclasses only fix the inner exception to null or add a
 * parameter name.
 */
namespace momo.cs.errors
{
	/// <summary>
	/// Base of the library's exceptions: a message and an optional inner exception.
	/// </summary>
	public class CsException : global::System.Exception
	{
		public CsException(string message, global::System.Exception innerException) : base(message, innerException)
		{
		}
		
		
	}
	
	
	public class InvalidOperationException : global::momo.cs.errors.CsException
	{
		public InvalidOperationException(string message) : base(message, null)
		{
		}
		
		
	}
	
	
	public class NotSupportedException : global::momo.cs.errors.CsException
	{
		public NotSupportedException(string message) : base(message, null)
		{
		}
		
		
	}
	
	
	public class ArgumentNullException : global::momo.cs.errors.CsException
	{
		/// <summary>
		/// The base constructor takes only a message and an inner exception, so the parameter name
		/// is kept in a field of its own.
		/// </summary>
		public ArgumentNullException(string message, string paramName, global::System.Exception innerException) : base(message, innerException)
		{
			this.paramName = paramName;
		}
		
		
		public string paramName;
		
	}
}
