/*
 * Creates a new SignalBase0 on each call to _new.
 */
namespace momo.signals._Signal0
{
	public sealed class Signal0_Impl_
	{
		public Signal0_Impl_()
		{
		}
		
		
		public static  global::momo.signals.SignalBase0 _new()
		{
			return new global::momo.signals.SignalBase0();
		}
	}
}
