/*
 * Keeps an operation's outcome in three public fields that the constructor and fail fill.
 * isSucceeded reads only hasOption, and get_isCancelled is true only when there is neither a value
 * nor an error. So fail(null) makes a result that reads as cancelled, not failed.
 */
namespace core
{
	/// <summary>
	/// The outcome of a UI operation: a value when it succeeded, an error when it failed, neither
	/// when it was cancelled.
	/// </summary>
	public class OperationResult<T> : global::haxe.lang.HxObject
	{
		public OperationResult(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		public OperationResult(global::haxe.lang.Null<T> option)
		{
			global::core.OperationResult<object>.__hx_ctor_core_OperationResult<T>(this, option);
		}
		
		
		public static void __hx_ctor_core_OperationResult<T_c>(global::core.OperationResult<T_c> __temp_me1, global::haxe.lang.Null<T_c> option)
		{
			__temp_me1.hasOption = option.hasValue;
			// With no value, option gets T's default, and hasOption tells that apart from a real
			// default value.
			__temp_me1.option = ( (option.hasValue) ? (option.@value) : (default(T_c)) );
		}
		
		
		public static global::core.OperationResult<T_c> fail<T_c>(object error)
		{
			// A default Null carries no value, so hasOption starts false before the error is set.
			global::core.OperationResult<T_c> result = new global::core.OperationResult<T_c>(default(global::haxe.lang.Null<T_c>));
			result.error = error;
			return result;
		}
		
		
		public T option;
		
		public bool hasOption;
		
		public object error;
		
		public virtual bool isSucceeded()
		{
			return this.hasOption;
		}
		
		
		public virtual bool get_isCancelled()
		{
			return ( ( ! (this.hasOption) ) && ( this.error == null ) );
		}
		
		
		public virtual T get_result()
		{
			return this.option;
		}
		
		
	}
}
