/*
 * Creates a new SignalBase3 for types A, B and C on each call to _new.
 */
namespace momo.signals._Signal3
{
	public sealed class Signal3_Impl_
	{
		public Signal3_Impl_()
		{
		}
		
		
		public static  global::momo.signals.SignalBase3<A, B, C> _new<A, B, C>()
		{
			return new global::momo.signals.SignalBase3<A, B, C>();
		}
	}
}
