/*
 * Creates a new SignalBase2 for types A and B on each call to _new.
 */
namespace momo.signals._Signal2
{
	public sealed class Signal2_Impl_
	{
		public Signal2_Impl_()
		{
		}
		
		
		public static  global::momo.signals.SignalBase2<A, B> _new<A, B>()
		{
			return new global::momo.signals.SignalBase2<A, B>();
		}
	}
}
