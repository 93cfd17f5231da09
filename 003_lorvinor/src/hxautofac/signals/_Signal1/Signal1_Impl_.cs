namespace hxautofac.signals._Signal1
{
	/// <summary>
	/// Factory for the injection library's one-value signals.
	/// </summary>
	public sealed class Signal1_Impl_
	{
		public Signal1_Impl_()
		{
		}
		
		
		public static global::hxautofac.signals.SignalBase1<A> _new<A>()
		{
			return new global::hxautofac.signals.SignalBase1<A>();
		}
	}
}
