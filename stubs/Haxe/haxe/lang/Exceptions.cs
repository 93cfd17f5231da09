// Stands in for haxe.lang.HaxeException and haxe.lang.Exceptions of the Haxe C# runtime: a thrown Haxe value travels
// wrapped in a HaxeException; Exceptions.exception holds the last caught C# exception (for haxe.CallStack).
using System;

namespace haxe.lang
{
	public class HaxeException : Exception
	{
		public object obj;

		public HaxeException(object obj) : base(Runtime.toString(obj))
		{
			this.obj = obj;
		}

		public object getObject()
		{
			return this.obj;
		}

		public override string ToString()
		{
			return "Haxe Exception: " + Runtime.toString(this.obj);
		}

		/// <summary>The exception to throw for a Haxe value: C# exceptions as they are, anything else wrapped.</summary>
		public static Exception wrap(object obj)
		{
			if (obj is Exception e) return e;
			return new HaxeException(obj);
		}
	}

	public class Exceptions
	{
		[ThreadStatic]
		public static Exception exception;
	}
}
