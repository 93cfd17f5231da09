/*
 * Keeps the balance as a double that starts at zero. setRealBalance replaces it and
 * increaseBalance adds to it. A negative delta lowers it, and nothing here stops it from going
 * below zero.
 */
namespace sm.shared.common.model
{
	/// <summary>
	/// The player's balance, one for the whole game (registered as a single instance).
	/// </summary>
	public class Balance : global::haxe.lang.HxObject, global::sm.shared.common.model.IBalance
	{
		/// <summary>
		/// This constructor skips the zeroing, but a double field already defaults to 0.
		/// </summary>
		public Balance(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public Balance()
		{
			global::sm.shared.common.model.Balance.__hx_ctor_sm_shared_common_model_Balance(this);
		}
		
		
		public static void __hx_ctor_sm_shared_common_model_Balance(global::sm.shared.common.model.Balance __temp_me1)
		{
			__temp_me1._realBalance = ((double) (0) );
		}
		
		
		public double _realBalance;
		
		public virtual double get_realBalance()
		{
			return this._realBalance;
		}
		
		
		public virtual void setRealBalance(double realBalance)
		{
			this._realBalance = realBalance;
		}
		
		
		public virtual void increaseBalance(double delta)
		{
			this._realBalance += delta;
		}
		
		
	}
}
