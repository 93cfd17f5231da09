/*
 * Counts from zero up to a given whole number over time and calls an update action with each
 * rounded count as an Animator steps on the frame pulse. startCount replaces any running animator
 * and sets the duration to the per-step time multiplied by the count. It then hands the animator a
 * shared integer interpolation closure and a new update closure. The update closure keeps the last
 * reported count in a one-element array and reports only counts that have not fallen below it. The
 * remaining members read and write the four fields by name.
 */
using System;
namespace momo.ext
{
	public class TimerAnimator : global::haxe.lang.HxObject
	{
		public TimerAnimator(global::haxe.lang.EmptyObject empty)
		{
		}
		
		
		/// <summary>
		/// updateFreq is multiplied by the count in startCount, so it acts as the time given to
		/// each counted step.
		/// </summary>
		public TimerAnimator(global::Evtero.IFramePulse framePulse, double updateFreq, global::haxe.lang.Function updateAction)
		{
			global::momo.ext.TimerAnimator.__hx_ctor_momo_ext_TimerAnimator(this, framePulse, updateFreq, updateAction);
		}
		
		
		public static  void __hx_ctor_momo_ext_TimerAnimator(global::momo.ext.TimerAnimator __temp_me121, global::Evtero.IFramePulse framePulse, double updateFreq, global::haxe.lang.Function updateAction)
		{
			__temp_me121._framePulse = framePulse;
			__temp_me121._updateFreq = updateFreq;
			__temp_me121._updateAction = updateAction;
		}
		
		
		public static new object __hx_createEmpty()
		{
			return new global::momo.ext.TimerAnimator(((global::haxe.lang.EmptyObject) (global::haxe.lang.EmptyObject.EMPTY) ));
		}
		
		
		public static new object __hx_create(global::Array arr)
		{
			return new global::momo.ext.TimerAnimator(((global::Evtero.IFramePulse) (arr[0]) ), global::haxe.lang.Runtime.toDouble(((object) (arr[1]) )), ((global::haxe.lang.Function) (arr[2]) ));
		}
		
		
		public  global::Evtero.IFramePulse _framePulse;
		
		public  global::haxe.lang.Function _updateAction;
		
		public  double _updateFreq;
		
		/// <summary>
		/// Animator for the count in progress; null until startCount runs.
		/// </summary>
		public  global::evtero.ext.utils.Animator _animator;
		
		public virtual  void startCount(int countTo)
		{
			global::momo.ext.TimerAnimator _gthis = this;
			
			// Any previous count is disposed and cleared first, so a new startCount replaces one
			// in progress.
			if (( this._animator != null ))
			{
				this._animator.Dispose();
				this._animator = null;
			}
			
			// Example: an updateFreq of 1000 with countTo 5 gives a duration of 5000, and a
			// countTo of 0 gives a duration of 0.
			double delta = ((double) (( this._updateFreq * countTo )) );
			
			// A one-element array lets the update closure change the last count in place; each
			// startCount begins with a fresh array holding 0.
			int[] last = new int[]{0};
			
			this._animator = new global::evtero.ext.utils.Animator(this._framePulse);
			
			// Runs the count as integers from 0 to countTo; the interpolation closure is one
			// shared static instance, and the update closure is new for each call.
			this._animator.interpolation<int>(delta, 0, countTo, ((global::haxe.lang.Function) (new global::momo.ext.TimerAnimator_startCount_27__Fun(last, _gthis)) ), ((global::haxe.lang.Function) (( (global::momo.ext.TimerAnimator_startCount_32__Fun.__hx_current != null) ) ? (global::momo.ext.TimerAnimator_startCount_32__Fun.__hx_current) : (global::momo.ext.TimerAnimator_startCount_32__Fun.__hx_current = new global::momo.ext.TimerAnimator_startCount_32__Fun())) ), null, null);
		}
		
		
		/// <summary>
		/// Float-path setter that handles only _updateFreq; other names go to the base class.
		/// </summary>
		public override  double __hx_setField_f(string field, int hash, double value, bool handleProperties)
		{
			switch (hash)
			{
				case 1325487232:
				{
					this._updateFreq = ((double) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField_f(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Reflective setter for the four fields, chosen by the hash argument; assigning _animator
		/// here does not dispose the animator it replaces.
		/// </summary>
		public override  object __hx_setField(string field, int hash, object value, bool handleProperties)
		{
			switch (hash)
			{
				case 1351119558:
				{
					this._animator = ((global::evtero.ext.utils.Animator) (value) );
					return value;
				}
				
				
				case 1325487232:
				{
					this._updateFreq = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 2021160318:
				{
					this._updateAction = ((global::haxe.lang.Function) (value) );
					return value;
				}
				
				
				case 3754187:
				{
					this._framePulse = ((global::Evtero.IFramePulse) (value) );
					return value;
				}
				
				
				default:
				{
					return base.__hx_setField(field, hash, value, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Reflective getter: startCount comes back as a bound closure, and the fields as their
		/// current values.
		/// </summary>
		public override  object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
		{
			switch (hash)
			{
				case 1719278861:
				{
					return new global::haxe.lang.Closure(this, "startCount", 1719278861);
				}
				
				
				case 1351119558:
				{
					return this._animator;
				}
				
				
				case 1325487232:
				{
					return this._updateFreq;
				}
				
				
				case 2021160318:
				{
					return this._updateAction;
				}
				
				
				case 3754187:
				{
					return this._framePulse;
				}
				
				
				default:
				{
					return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
				}
				
			}
		}
		
		
		public override  double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
		{
			switch (hash)
			{
				case 1325487232:
				{
					return this._updateFreq;
				}
				
				
				default:
				{
					return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
				}
				
			}
		}
		
		
		/// <summary>
		/// Dynamic call entry; the count argument goes through Runtime.toInt before startCount
		/// runs, and the result is null.
		/// </summary>
		public override  object __hx_invokeField(string field, int hash, global::Array dynargs)
		{
			switch (hash)
			{
				case 1719278861:
				{
					this.startCount(((int) (global::haxe.lang.Runtime.toInt(dynargs[0])) ));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return null;
		}
		
		
		public override  void __hx_getFields(global::Array<object> baseArr)
		{
			baseArr.push("_animator");
			baseArr.push("_updateFreq");
			baseArr.push("_updateAction");
			baseArr.push("_framePulse");
			base.__hx_getFields(baseArr);
		}
	}
	
	
	/// <summary>
	/// Update closure for startCount; it reports rounded counts and never moves the reported count
	/// below the last one.
	/// </summary>
	public class TimerAnimator_startCount_27__Fun : global::haxe.lang.Function
	{
		public TimerAnimator_startCount_27__Fun(int[] last, global::momo.ext.TimerAnimator _g) : base(1, 0)
		{
			this.last = last;
			this._g = _g;
		}
		
		
		public override  object __hx_invoke1_o(double __fn_float1, object __fn_dyn1)
		{
			double count = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (__fn_float1) : (global::haxe.lang.Runtime.toDouble(__fn_dyn1)) );
			
			// Skips zero and any count below the last reported value. Example: with last at 2, a
			// count of 2.6 passes and stores round(2.6) = 3; a later count of 2.8 is below 3 and
			// is skipped.
			if (( ( count > 0.0 ) && ( count >= this.last[0] ) ))
			{
				this.last[0] = global::Math.round(count);
				// The action receives the rounded count as a double, not the raw interpolated
				// value.
				this._g._updateAction.__hx_invoke1_o(((double) (this.last[0]) ), global::haxe.lang.Runtime.undefined);
			}
			
			return null;
		}
		
		
		public  int[] last;
		
		public  global::momo.ext.TimerAnimator _g;
	}
	
	
	/// <summary>
	/// Integer interpolation for the count; values that arrive in the double slots are truncated
	/// toward zero by the int cast.
	/// </summary>
	public class TimerAnimator_startCount_32__Fun : global::haxe.lang.Function
	{
		public TimerAnimator_startCount_32__Fun() : base(3, 1)
		{
		}
		
		
		public static  global::momo.ext.TimerAnimator_startCount_32__Fun __hx_current;
		
		public override  double __hx_invoke3_f(double __fn_float1, object __fn_dyn1, double __fn_float2, object __fn_dyn2, double __fn_float3, object __fn_dyn3)
		{
			double amount = ( (( __fn_dyn3 == global::haxe.lang.Runtime.undefined )) ? (__fn_float3) : (global::haxe.lang.Runtime.toDouble(__fn_dyn3)) );
			
			int end = ( (( __fn_dyn2 == global::haxe.lang.Runtime.undefined )) ? (((int) (__fn_float2) )) : (global::haxe.lang.Runtime.toInt(__fn_dyn2)) );
			
			int start = ( (( __fn_dyn1 == global::haxe.lang.Runtime.undefined )) ? (((int) (__fn_float1) )) : (global::haxe.lang.Runtime.toInt(__fn_dyn1)) );
			
			// Only the blend amount is narrowed to float; start and end stay int.
			return global::Evtero.Utils.MathHelper.LinearIntInterpolationDelegate.Invoke(start, end, ((float) (amount) ));
		}
	}
}
