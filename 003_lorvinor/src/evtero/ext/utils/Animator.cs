/*
 * Runs interpolations on a frame pulse by giving InterpolateIntervalAction objects to one
 * ActionActivator. Each call builds a new action from a duration, a start value and an end value.
 * It then wraps the caller's Haxe functions into the .NET delegates the action expects, assigns
 * the action to the activator and starts it. linearInterpolation uses the engine's linear float
 * interpolation, while interpolation takes any value type and a caller-supplied interpolation
 * function. Both accept an optional time function, and Dispose stops the activator.
 */
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Utils;
using System;

namespace evtero.ext.utils
{
	public class Animator : IDisposable
	{
		/// <summary>
		/// Created once per Animator; each call assigns a new action to it before starting it.
		/// </summary>
		public ActionActivator _activator;
		public Animator(Evtero.IFramePulse pulser) {
			_activator = new Evtero.Actions.ActionActivator(pulser);
		}
		public virtual  void linearInterpolation(double time, double from, double to, haxe.lang.Function action, haxe.lang.Function timeFunc) {
			global::evtero.ext.utils.Animator_linearInterpolation_27__Fun_3 linearFunc;
			// The linear function captures nothing, so one static instance is created on first use
			// and then reused by every call.
			if (( global::evtero.ext.utils.Animator_linearInterpolation_27__Fun_3.__hx_current != null )) {
				linearFunc = global::evtero.ext.utils.Animator_linearInterpolation_27__Fun_3.__hx_current;
			}
			else {
				linearFunc = new global::evtero.ext.utils.Animator_linearInterpolation_27__Fun_3();
				global::evtero.ext.utils.Animator_linearInterpolation_27__Fun_3.__hx_current = linearFunc;
			}
			// Value path: the action calls _27__Fun_0, then _27__Fun_2, then the cached linear
			// function. Each result goes back through _27__Fun and _27__Fun_1 to the caller's
			// action. The duration is narrowed to float.
			Evtero.Actions.Interval.InterpolateIntervalAction<double> @interface = new Evtero.Actions.Interval.InterpolateIntervalAction<double>().WithParameters(( ( float )(time) ), from, to, new System.Func<double, double, float, double>(new Animator_linearInterpolation_27__Fun_0(new Animator_linearInterpolation_27__Fun_2(linearFunc)).Delegate), new System.Action<double>(new Animator_linearInterpolation_27__Fun(new Animator_linearInterpolation_27__Fun_1(action)).Delegate));
			// Without timeFunc, the action keeps whatever TimeFunction it already has.
			if (( timeFunc != null )) {
				@interface.TimeFunction = new System.Func<float, float>(new Animator_linearInterpolation_29__Fun(new Animator_linearInterpolation_29__Fun_0(timeFunc)).Delegate);
			}
			_activator.Action = @interface;
			_activator.Start();
		}
		public virtual  void interpolation<T>(double time, T from, T to, haxe.lang.Function action, haxe.lang.Function interpolationFunc, haxe.lang.Function timeFunc, haxe.lang.Function onDone) {
			// Same wrapping as linearInterpolation, but the caller's interpolationFunc sits behind
			// _64__Fun_0 and _64__Fun_2.
			Evtero.Actions.Interval.InterpolateIntervalAction<T> @interface = new Evtero.Actions.Interval.InterpolateIntervalAction<T>().WithParameters(( ( float )(time) ), from, to, new System.Func<T, T, float, T>(new Animator_interpolation_64__Fun_0<T>(new Animator_interpolation_64__Fun_2<T>(interpolationFunc)).Delegate), new System.Action<T>(new Animator_interpolation_64__Fun<T>(new Animator_interpolation_64__Fun_1<T>(action)).Delegate));
			if (( timeFunc != null )) {
				@interface.TimeFunction = new System.Func<float, float>(new Animator_interpolation_66__Fun(new Animator_interpolation_66__Fun_0(timeFunc)).Delegate);
			}
			// onDone may be null; the wrapper checks it when Done fires.
			@interface.Done += new System.Action(new Animator_interpolation_68__Fun(onDone).Delegate);
			_activator.Action = @interface;
			_activator.Start();
		}
		/// <summary>
		/// Stops the activator; the Animator's fields are left as they are.
		/// </summary>
		public virtual  void Dispose() {
			_activator.Stop();
		}
		
	}
}
