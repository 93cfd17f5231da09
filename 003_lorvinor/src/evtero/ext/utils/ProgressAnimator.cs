/*
 * Animates one numeric progress value toward a target over time and reports each intermediate
 * value through a callback. animate and animateFrom both end in animateFrom. It disposes any
 * running Animator and calls onStart. It then either starts a new Animator that runs from 0 to the
 * distance and adds the start back each frame, or jumps straight to a target that is not above the
 * start. _lastValue keeps the last target so animate can continue from it. The reflection
 * overrides let Haxe dynamic code read, set and invoke these fields and methods.
 */
using Evtero.Utils;

namespace evtero.ext.utils
{
	public class ProgressAnimator : global::haxe.lang.HxObject, System.IDisposable
	{
		/// <summary>
		/// Leaves every field at its default; __hx_createEmpty uses it.
		/// </summary>
		public    ProgressAnimator(global::haxe.lang.EmptyObject empty){
		}
		
		
		public    ProgressAnimator(Evtero.IFramePulse framePulse, double initialValue, global::haxe.lang.Function valueChangedAction, global::haxe.lang.Function onStart, global::haxe.lang.Function onEnd) {
			global::evtero.ext.utils.ProgressAnimator.__hx_ctor_evtero_ext_utils_ProgressAnimator(this, framePulse, initialValue, valueChangedAction, onStart, onEnd);
		}
		
		
		/// <summary>
		/// valueChangedAction must be non-null because animateFrom calls it without a check;
		/// onStart and onEnd may be null. _lastValue is set to 0.0 and then to initialValue.
		/// </summary>
		public static   void __hx_ctor_evtero_ext_utils_ProgressAnimator(global::evtero.ext.utils.ProgressAnimator __temp_me119, Evtero.IFramePulse framePulse, double initialValue, global::haxe.lang.Function valueChangedAction, global::haxe.lang.Function onStart, global::haxe.lang.Function onEnd) {
			__temp_me119._lastValue = 0.0;
			__temp_me119._framePulse = framePulse;
			__temp_me119._lastValue = initialValue;
			__temp_me119._valueChangedAction = valueChangedAction;
			__temp_me119._onStart = onStart;
			__temp_me119._onEnd = onEnd;
		}
		
		
		public static   object __hx_createEmpty() {
			return new global::evtero.ext.utils.ProgressAnimator(global::haxe.lang.EmptyObject.EMPTY);
		}
		
		
		/// <summary>
		/// Builds an instance from a dynamic array in constructor order: pulse, initial value,
		/// value callback, onStart and onEnd.
		/// </summary>
		public static   object __hx_create(global::Array arr) {
			return new global::evtero.ext.utils.ProgressAnimator(((global::Evtero.IFramePulse) (arr[0]) ), ((double) (global::haxe.lang.Runtime.toDouble(arr[1]) )), ((global::haxe.lang.Function) (arr[2]) ), ((global::haxe.lang.Function) (arr[3]) ), ((global::haxe.lang.Function) (arr[4]) ));
		}
		
		
		public global:: Evtero.IFramePulse _framePulse;
		
		public global:: haxe.lang.Function _valueChangedAction;
		
		public global:: haxe.lang.Function _onStart;
		
		public global:: haxe.lang.Function _onEnd;
		
		/// <summary>
		/// The target of the latest animateFrom call, not the value currently shown; it is set as
		/// soon as an animation starts.
		/// </summary>
		public   double _lastValue = default(double);
		
		/// <summary>
		/// Null until the first increase is animated; each animateFrom disposes it before doing
		/// anything else.
		/// </summary>
		public global:: evtero.ext.utils.Animator _animator;
		
		/// <summary>
		/// Continues from the last target. Calling animate(80, t) twice in a row gives the second
		/// call a delta of 0, so it reports 80 at once and fires onEnd.
		/// </summary>
		public virtual   void animate(double to, double time) {
			this.animateFrom(this._lastValue, to, time);
		}
		
		
		public virtual   void animateFrom(double from, double to, double time) {
			global::evtero.ext.utils.ProgressAnimator _gthis = this;
			// Stops the previous animation before a new one is set up.
			if (( this._animator != null )) {
				this._animator.Dispose();
				this._animator = default(global::evtero.ext.utils.Animator);
			}
			// onStart runs on every call, including the immediate-jump branch below.
			if (( this._onStart != null )) {
				this._onStart.__hx_invoke0_o();
			}
			double delta = ( to - from );
			// Only an increase is animated. Example: going from 20 to 50 gives a delta of 30, so
			// the Animator runs from 0 to 30. The callback adds 20 back, so a frame value of 15 is
			// reported as 35 and the final 30 as 50.
			if (( delta > 0 )) {
				this._animator = new global::evtero.ext.utils.Animator(this._framePulse);
				global::evtero.ext.utils.Animator _g = this._animator;
				double _g1 = time;
				double _g2 = 0;
				double _g3 = delta;
				global::evtero.ext.utils.ProgressAnimator_animateFrom_55__Fun _g4;
				// Reuses one state-free linear function, created on first use, for every
				// ProgressAnimator.
				if (( global::evtero.ext.utils.ProgressAnimator_animateFrom_55__Fun.__hx_current != null )) {
					_g4 = global::evtero.ext.utils.ProgressAnimator_animateFrom_55__Fun.__hx_current;
				}
				else {
					_g4 = new global::evtero.ext.utils.ProgressAnimator_animateFrom_55__Fun();
					global::evtero.ext.utils.ProgressAnimator_animateFrom_55__Fun.__hx_current = _g4;
				}
				// No time function and no onDone are passed; the value callback detects the end by
				// comparing with to.
				_g.interpolation<double>(_g1, _g2, _g3, new global::evtero.ext.utils.ProgressAnimator_animateFrom_49__Fun(to, from, _gthis), _g4, null, null);
			}
			else {
				// A decrease or no change skips the animation: the target is reported once and
				// onEnd fires right away. Example: going from 50 to 20 reports 20 immediately.
				this._valueChangedAction.__hx_invoke1_o(to, global::haxe.lang.Runtime.undefined);
				if (( this._onEnd != null )) {
					this._onEnd.__hx_invoke0_o();
				}
			}
			// Recorded before any frame runs, so animate called mid-animation starts from this
			// target, not from the value on screen.
			this._lastValue = to;
		}
		
		
		/// <summary>
		/// Stops a running animation; _animator keeps its reference, and a later animateFrom calls
		/// Dispose on it again before replacing it.
		/// </summary>
		public virtual   void Dispose() {
			if (( this._animator != null )) {
				this._animator.Dispose();
			}
		}
		
		
		/// <summary>
		/// Handles dynamic field writes by hash. Each case stores the value into the field its body
		/// names, with a cast, and any other hash goes to the base class.
		/// </summary>
		public override   object __hx_setField(string field, int hash, object value, bool handleProperties){
			switch (hash) {
				case 1351119558:
				{
					this._animator = ((global::evtero.ext.utils.Animator) (value) );
					return value;
				}
				
				
				case 1510484220:
				{
					this._lastValue = global::haxe.lang.Runtime.toDouble(value);
					return value;
				}
				
				
				case 776724285:
				{
					this._onEnd = ((global::haxe.lang.Function) (value) );
					return value;
				}
				
				
				case 1409379396:
				{
					this._onStart = ((global::haxe.lang.Function) (value) );
					return value;
				}
				
				
				case 1253134776:
				{
					this._valueChangedAction = ((global::haxe.lang.Function) (value) );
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
		/// Unboxed write path for numbers; _lastValue is the only double field here, and everything
		/// else goes to the base class.
		/// </summary>
		public override   double __hx_setField_f(string field, int hash, double value, bool handleProperties){
			if (( hash == 1510484220 )) {
				this._lastValue = value;
				return value;
			}
			
			return base.__hx_setField_f(field, hash, value, handleProperties);
		}
		
		
		/// <summary>
		/// Handles dynamic reads by hash. Method cases return a Closure bound to this instance, so
		/// the method can be called later through dynamic code. Field cases return the stored
		/// value, with _lastValue boxed.
		/// </summary>
		public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties){
			switch (hash) {
				case 144550015:
				{
					return new global::haxe.lang.Closure(this, "Dispose", 144550015);
				}
				
				
				case 1289818283:
				{
					return new global::haxe.lang.Closure(this, "animateFrom", 1289818283);
				}
				
				
				case 2051857057:
				{
					return new global::haxe.lang.Closure(this, "animate", 2051857057);
				}
				
				
				case 1351119558:
				{
					return this._animator;
				}
				
				
				case 1510484220:
				{
					return this._lastValue;
				}
				
				
				case 776724285:
				{
					return this._onEnd;
				}
				
				
				case 1409379396:
				{
					return this._onStart;
				}
				
				
				case 1253134776:
				{
					return this._valueChangedAction;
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
		
		
		/// <summary>
		/// Unboxed read path that matches __hx_setField_f for _lastValue.
		/// </summary>
		public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties){
			if (( hash == 1510484220 )) {
				return this._lastValue;
			}
			
			return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
		}
		
		
		public override   object __hx_invokeField(string field, int hash, global::Array dynargs){
			switch (hash) {
				case 144550015:
				{
					this.Dispose();
					break;
				}
				
				
				case 1289818283:
				{
					this.animateFrom(global::haxe.lang.Runtime.toDouble(dynargs[0]), global::haxe.lang.Runtime.toDouble(dynargs[1]), global::haxe.lang.Runtime.toDouble(dynargs[2]));
					break;
				}
				
				
				case 2051857057:
				{
					this.animate(global::haxe.lang.Runtime.toDouble(dynargs[0]), global::haxe.lang.Runtime.toDouble(dynargs[1]));
					break;
				}
				
				
				default:
				{
					return base.__hx_invokeField(field, hash, dynargs);
				}
				
			}
			
			return default(object);
		}
		
		
		/// <summary>
		/// Adds this class's field names first, then lets the base class append its own.
		/// </summary>
		public override   void __hx_getFields(global::Array<object> baseArr){
			baseArr.push("_animator");
			baseArr.push("_lastValue");
			baseArr.push("_onEnd");
			baseArr.push("_onStart");
			baseArr.push("_valueChangedAction");
			baseArr.push("_framePulse");
			{
				base.__hx_getFields(baseArr);
			}
			
		}
		
		
	}
}
