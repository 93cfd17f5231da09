namespace momo.signals
{
	/// <summary>
	/// One listener of a signal; a once-slot is removed by the first emit that reaches it.
	/// </summary>
	public class SignalSlot<T> : global::haxe.lang.HxObject
	{
		public SignalSlot(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public SignalSlot(T listener, bool isOnce)
		{
			global::momo.signals.SignalSlot<object>.__hx_ctor_momo_signals_SignalSlot<T>(this, listener, isOnce);
		}
		
		
		public static void __hx_ctor_momo_signals_SignalSlot<T_c>(global::momo.signals.SignalSlot<T_c> __temp_me2, T_c listener, bool isOnce)
		{
			__temp_me2.listener = listener;
			__temp_me2.isOnce = isOnce;
		}
		
		
		public T listener;
		
		public bool isOnce;
		
		/// <summary>
		/// Slots of a higher priority are called first; the default is 0.
		/// </summary>
		public int priority;
		
	}
}
