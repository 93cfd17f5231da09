/*
 * Animates a number from one value to another in either direction and reports each intermediate
 * value through the value-changed callback of the ProgressAnimator base. animateFrom disposes any
 * running animator, fires the start callback, and then drives a fresh Animator over the
 * non-negative distance between the two values. A per-call closure turns progress along that
 * distance back into a value by adding it to, or subtracting it from, the start, and a shared
 * closure does the linear blend in float precision. When the two values are equal, the target is
 * reported at once and the end callback fires without an animator.
 */
using System;
namespace momo.ext
{
	public class ReversibleProgressAnimator : global::evtero.ext.utils.ProgressAnimator
	{
		public ReversibleProgressAnimator(global::haxe.lang.EmptyObject empty) : base(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ))
		{
		}
		
		
		/// <summary>
		/// The frame pulse, the initial value and the callbacks are stored by the base class's
		/// constructor body, which the static helper below calls.
		/// </summary>
		public ReversibleProgressAnimator(global::Evtero.IFramePulse framePulse, double initialValue, global::haxe.lang.Function valueChangedAction, global::haxe.lang.Function onStart, global::haxe.lang.Function onEnd) : base(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ))
		{
			global::momo.ext.ReversibleProgressAnimator.__hx_ctor_momo_ext_ReversibleProgressAnimator(this, framePulse, initialValue, valueChangedAction, onStart, onEnd);
		}
		
		
		public static  void __hx_ctor_momo_ext_ReversibleProgressAnimator(global::momo.ext.ReversibleProgressAnimator __temp_me120, global::Evtero.IFramePulse framePulse, double initialValue, global::haxe.lang.Function valueChangedAction, global::haxe.lang.Function onStart, global::haxe.lang.Function onEnd)
		{
			global::evtero.ext.utils.ProgressAnimator.__hx_ctor_evtero_ext_utils_ProgressAnimator(__temp_me120, framePulse, initialValue, valueChangedAction, onStart, onEnd);
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::momo.ext.ReversibleProgressAnimator(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			return new global::momo.ext.ReversibleProgressAnimator(((global::Evtero.IFramePulse) (arr[0]) ), global::haxe.lang.Runtime.toDouble(((object) (arr[1]) )), ((global::haxe.lang.Function) (arr[2]) ), ((global::haxe.lang.Function) (arr[3]) ), ((global::haxe.lang.Function) (arr[4]) ));
		}
		
		
		public override  void animateFrom(double from, double to, double time)
		{
			global::momo.ext.ReversibleProgressAnimator _gthis = this;
			
			// The previous animator is disposed and dropped before a new one is built, so a second
			// call replaces the animation in progress.
			if (((this._animator != null)))
			{
				this._animator.Dispose();
				this._animator = null;
			}
			
			if (((this._onStart != null)))
			{
				this._onStart.__hx_invoke0_o();
			}
			
			// The sign of delta picks the branch, and the animator always runs from 0 up to the
			// absolute distance. For example, going from 0.2 to 0.8 gives delta 0.6 and the rising
			// closure, while going from 0.8 to 0.2 gives -0.6, an end of 0.6 and the falling
			// closure.
			double delta = ((double) (( (to - from) )) );
			
			if (( delta > 0.0 ))
			{
				// The start is captured as a plain double, so the closure keeps this value even if
				// fields change later.
				double last = ((double) (from) );
				this._animator = new global::evtero.ext.utils.Animator(this._framePulse);
				
				// The interpolation closure is one instance shared by every animator through its
				// static __hx_current field and is created on first use. The update closure is new
				// for each call because it captures the target, the start and this instance.
				this._animator.interpolation<double>(time, ((double) (0.0) ), delta, ((global::haxe.lang.Function) (new global::momo.ext.ReversibleProgressAnimator_animateFrom_31__Fun(to, last, _gthis)) ), ((global::haxe.lang.Function) (( (global::momo.ext.ReversibleProgressAnimator_animateFrom_37__Fun.__hx_current != null) ) ? (global::momo.ext.ReversibleProgressAnimator_animateFrom_37__Fun.__hx_current) : (global::momo.ext.ReversibleProgressAnimator_animateFrom_37__Fun.__hx_current = new global::momo.ext.ReversibleProgressAnimator_animateFrom_37__Fun())) ), null, null);
			}
			else
			{
				if (( delta < 0.0 ))
				{
					double last1 = ((double) (from) );
					this._animator = new global::evtero.ext.utils.Animator(this._framePulse);
					
					// Negating delta keeps the animated range positive; the falling closure
					// subtracts progress instead of adding it.
					this._animator.interpolation<double>(time, ((double) (0.0) ), ((double) (( - (delta) )) ), ((global::haxe.lang.Function) (new global::momo.ext.ReversibleProgressAnimator_animateFrom_45__Fun(to, last1, _gthis)) ), ((global::haxe.lang.Function) (( (global::momo.ext.ReversibleProgressAnimator_animateFrom_51__Fun.__hx_current != null) ) ? (global::momo.ext.ReversibleProgressAnimator_animateFrom_51__Fun.__hx_current) : (global::momo.ext.ReversibleProgressAnimator_animateFrom_51__Fun.__hx_current = new global::momo.ext.ReversibleProgressAnimator_animateFrom_51__Fun())) ), null, null);
				}
				else
				{
					// Zero distance: the target is reported once and the end callback fires
					// straight away, with no animator created.
					this._valueChangedAction.__hx_invoke1_o(to, global::haxe.lang.Runtime.undefined);
					
					if (((this._onEnd != null)))
					{
						this._onEnd.__hx_invoke0_o();
					}
				}
			}
			
			// Set to the target as soon as the animation starts, not when it finishes.
			this._lastValue = to;
		}
		
		
		/// <summary>
		/// Exposes animateFrom to reflective lookups as a bound closure; other names go to the base
		/// class.
		/// </summary>
		public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1289818283:
				{
					return new global::haxe.lang.Closure(this, "animateFrom", 1289818283);
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
	}
	
	
	/// <summary>
	/// Update callback for a rising value: turns progress along 0 to distance into from + progress.
	/// </summary>
	public class ReversibleProgressAnimator_animateFrom_31__Fun : global::haxe.lang.Function
	{
		public ReversibleProgressAnimator_animateFrom_31__Fun(double to, double last, global::momo.ext.ReversibleProgressAnimator _g) : base(1, 0)
		{
			this.to = to;
			this.last = last;
			this._g = _g;
		}
		
		
		public override  object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			double progress = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			
			// Example: going from 0.2 to 0.8, a progress of 0.3 gives 0.5 and a progress of 0.6
			// gives 0.8, the target.
			double current = ( this.last + progress );
			
			this._g._valueChangedAction.__hx_invoke1_o(current, global::haxe.lang.Runtime.undefined);
			
			// Compares with a 0.001 tolerance instead of exact equality. The check runs on every
			// update, so every update that lands within that range of the target fires the end
			// callback.
			if (( ( this._g._onEnd != null ) && ( global::System.Math.Abs(( current - this.to )) < 0.001 ) ))
			{
				this._g._onEnd.__hx_invoke0_o();
			}
			
			return null;
		}
		
		
		public  double to;
		
		public  double last;
		
		public  global::momo.ext.ReversibleProgressAnimator _g;
	}
	
	
	/// <summary>
	/// Linear interpolation handed to the animator for the rising direction.
	/// </summary>
	public class ReversibleProgressAnimator_animateFrom_37__Fun : global::haxe.lang.Function
	{
		public ReversibleProgressAnimator_animateFrom_37__Fun() : base(3, 1)
		{
		}
		
		
		public static  global::momo.ext.ReversibleProgressAnimator_animateFrom_37__Fun __hx_current;
		
		public override  double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			// Each argument arrives either as a raw double or boxed; Runtime.undefined in the
			// boxed slot means the double slot holds the value.
			double amount = ( (( __fn_dyn3 == global::haxe.lang.Runtime.undefined )) ? (__fn_float3) : (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) );
			
			double end = ( (( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? (__fn_float2) : (global::haxe.lang.Runtime.toDouble(__fn_dyn2)) );
			
			double start = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			
			// All three inputs are narrowed to float, so the result has float precision of about
			// seven significant digits.
			return global::Evtero.Utils.MathHelper.LinearFloatInterpolationDelegate.Invoke(((float) (start) ), ((float) (end) ), ((float) (amount) ));
		}
	}
	
	
	/// <summary>
	/// Update callback for a falling value: from - progress, so going from 0.8 to 0.2, a progress
	/// of 0.3 gives 0.5.
	/// </summary>
	public class ReversibleProgressAnimator_animateFrom_45__Fun : global::haxe.lang.Function
	{
		public ReversibleProgressAnimator_animateFrom_45__Fun(double to, double last1, global::momo.ext.ReversibleProgressAnimator _g) : base(1, 0)
		{
			this.to = to;
			this.last1 = last1;
			this._g = _g;
		}
		
		
		public override  object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			double progress = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			
			double current = ( this.last1 - progress );
			
			this._g._valueChangedAction.__hx_invoke1_o(current, global::haxe.lang.Runtime.undefined);
			
			// Same 0.001 tolerance as the rising closure, checked on every update.
			if (( ( this._g._onEnd != null ) && ( global::System.Math.Abs(( current - this.to )) < 0.001 ) ))
			{
				this._g._onEnd.__hx_invoke0_o();
			}
			
			return null;
		}
		
		
		public  double to;
		
		public  double last1;
		
		public  global::momo.ext.ReversibleProgressAnimator _g;
	}
	
	
	/// <summary>
	/// Interpolation for the falling direction, with its own shared static instance.
	/// </summary>
	public class ReversibleProgressAnimator_animateFrom_51__Fun : global::haxe.lang.Function
	{
		public ReversibleProgressAnimator_animateFrom_51__Fun() : base(3, 1)
		{
		}
		
		
		public static  global::momo.ext.ReversibleProgressAnimator_animateFrom_51__Fun __hx_current;
		
		public override  double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			double amount = ( (( __fn_dyn3 == global::haxe.lang.Runtime.undefined )) ? (__fn_float3) : (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) );
			
			double end = ( (( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? (__fn_float2) : (global::haxe.lang.Runtime.toDouble(__fn_dyn2)) );
			
			double start = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			
			return global::Evtero.Utils.MathHelper.LinearFloatInterpolationDelegate.Invoke(((float) (start) ), ((float) (end) ), ((float) (amount) ));
		}
	}
}
