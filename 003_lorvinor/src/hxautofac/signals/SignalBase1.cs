namespace hxautofac.signals
{
	/// <summary>
	/// The injection library's one-value signal; it is the momo signal under this name.
	/// </summary>
	public class SignalBase1<T1> : global::momo.signals.SignalBase1<T1>, global::hxautofac.signals.SignalBase1
	{
		public SignalBase1(global::haxe.lang.EmptyObject empty) : base(global::haxe.lang.EmptyObject.EMPTY)
		{
		}
		
		
		public SignalBase1() : base()
		{
		}
		
		
		public static new object __hx_cast<T1_c_c>(global::momo.signals.SignalBase1 me)
		{
			return global::momo.signals.SignalBase1<object>.__hx_cast<T1_c_c>(me);
		}
		
		
	}
	
	
	public interface SignalBase1 : global::momo.signals.SignalBase1
	{
	}
}
