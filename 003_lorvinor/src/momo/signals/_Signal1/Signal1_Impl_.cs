/*
 * Creates a new SignalBase1 for type argument A on each call to _new.
 */
namespace momo.signals._Signal1
{
	public sealed class Signal1_Impl_
	{
		public Signal1_Impl_()
		{
		}
		
		
		public static  global::momo.signals.SignalBase1<A> _new<A>()
		{
			return new global::momo.signals.SignalBase1<A>();
		}
	}
}
