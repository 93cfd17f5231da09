/*
 * Turns scene action resources into runtime interval actions and the connectors paired with them.
 * BuildActions walks a list of resource indices in order. For each one it dispatches on the
 * resource's action-type code through a static table of build methods, and those methods write
 * into a shared ActionArray at its CurrentIndex. Leaf actions (discrete, interpolated, method
 * calls) carry a value-type code. That code indexes further static tables of generic builders,
 * connectors, interpolation setters and time-function setters. Container actions (sequence,
 * parallel, repeat, timed) pick up children built earlier in the same array through backward
 * offsets, so children must come before their parents.
 */
using System;
using Evtero.Actions;
using Evtero.Actions.Interval;
using Evtero.Resource.Scene.V3;
using Evtero.Utils;
using Evtero.Utils.Tweeners;

namespace Evtero.Scene.Builders.V3
{
	/// <summary>
	/// Holds no instance state; every table is static and shared by all instances, so one builder
	/// or many behave the same.
	/// </summary>
	public class ActionBuilder
	{
		public ActionBuilder ()
		{
		}

		/// <summary>
		/// Returns the linear interpolation setter for a value-type code, or null for codes with no
		/// entry, such as Bool and String; a code outside the table's range throws
		/// IndexOutOfRangeException.
		/// </summary>
		public static Action<AbstractIntervalAction> GetInterpolateFuncSetter (int propertyTypeResource)
		{
			return Evtero.Scene.Builders.V3.ActionBuilder.InterpolateFuncsSetters [propertyTypeResource];
		}

		#region Create Array Methods

		/// <summary>
		/// Builds one shared discrete connector for each of the nine listed value types, matching
		/// the nine entries of the discrete build table.
		/// </summary>
		static IConnector[] CreateDiscreteConnectors ()
		{
			IConnector[] connectors = new IConnector[Evtero.Resource.Scene.V3.ValueTypes.Count];
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Bool] = new DiscreteActionConnector<bool> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Int] = new DiscreteActionConnector<int> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Float] = new DiscreteActionConnector<float> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Size] = new DiscreteActionConnector<Size> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Color] = new DiscreteActionConnector<Color> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.ColorF] = new DiscreteActionConnector<ColorF> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Vector2D] = new DiscreteActionConnector<Vector2D> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Rectangle] = new DiscreteActionConnector<Rectangle> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.String] = new DiscreteActionConnector<string> ();
			return connectors;
		}

		/// <summary>
		/// Same layout as the discrete connector table, but Bool and String get no entry and their
		/// slots stay null.
		/// </summary>
		static IConnector[] CreateInterpolateConnectors ()
		{
			IConnector[] connectors = new IConnector[Evtero.Resource.Scene.V3.ValueTypes.Count];
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Int] = new InterpolateActionConnector<int> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Float] = new InterpolateActionConnector<float> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Size] = new InterpolateActionConnector<Size> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Vector2D] = new InterpolateActionConnector<Vector2D> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Color] = new InterpolateActionConnector<Color> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.ColorF] = new InterpolateActionConnector<ColorF> ();
			connectors [Evtero.Resource.Scene.V3.ValueTypes.Rectangle] = new InterpolateActionConnector<Rectangle> ();
			return connectors;
		}

		/// <summary>
		/// Only String has a parameterized-method connector; BuildMethodAction throws for other
		/// parameter types before it would read this table.
		/// </summary>
		static IConnector[] CreateFuncParamConnectors ()
		{
			IConnector[] connectors = new IConnector[Evtero.Resource.Scene.V3.ValueTypes.Count];
			connectors [Evtero.Resource.Scene.V3.ValueTypes.String] = new FuncParamActionConnector<string> ();
			return connectors;
		}

		/// <summary>
		/// The slots filled here must match CreateLinearInterpolateBuildFuncs, because each setter
		/// casts the action to InterpolateProperty&lt;T&gt; of the same T that the build table
		/// created for that code.
		/// </summary>
		static Action<AbstractIntervalAction>[] CreateInterpolateFuncsSetters ()
		{
			Action<AbstractIntervalAction>[] actions = new Action<AbstractIntervalAction>[Evtero.Resource.Scene.V3.ValueTypes.Count];
			actions [Evtero.Resource.Scene.V3.ValueTypes.Int] = SetIntInterpolateFunction;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Float] = SetFloatInterpolateFunction;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Size] = SetSizeInterpolateFunction;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Vector2D] = SetVector2DInterpolateFunction;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Color] = SetColorInterpolateFunction;
			actions [Evtero.Resource.Scene.V3.ValueTypes.ColorF] = SetColorFInterpolateFunction;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Rectangle] = SetRectangleInterpolateFunction;
			return actions;
		}

		/// <summary>
		/// Parallel to the interpolate setters, but each entry also reads the resource's
		/// time-function settings; only BuildInterpolateAction uses it, after the linear setup.
		/// </summary>
		static Action<AbstractIntervalAction, InterpolateActionResource>[] CreateTimeFuncsSetters ()
		{
			Action<AbstractIntervalAction, InterpolateActionResource>[] actions = new Action<AbstractIntervalAction, InterpolateActionResource>[Evtero.Resource.Scene.V3.ValueTypes.Count];
			actions [Evtero.Resource.Scene.V3.ValueTypes.Int] = SetTimeFunctionForIntInterpolate;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Float] = SetTimeFunctionForFloatInterpolate;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Vector2D] = SetTimeFunctionForVectorInterpolate;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Size] = SetTimeFunctionForSizeInterpolate;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Color] = SetTimeFunctionForColorInterpolate;
			actions [Evtero.Resource.Scene.V3.ValueTypes.ColorF] = SetTimeFunctionForColorFInterpolate;
			actions [Evtero.Resource.Scene.V3.ValueTypes.Rectangle] = SetTimeFunctionForRectangleInterpolate;
			return actions;
		}

		#endregion

		#region Create Static Methods & Properties

		/// <summary>
		/// Static fields initialize in declaration order. That is safe here because each Create
		/// method only builds delegates and new objects and reads no other static field. BuildFuncs
		/// is indexed by ActionTypes codes, the other tables by ValueTypes codes.
		/// </summary>
		static readonly Action<ActionResource, ActionArray>[] BuildFuncs = CreateBuildFuncs ();
		static readonly Func<DiscreteActionResource, AbstractIntervalAction>[] DiscreteBuildFuncs = CreateDiscreteBuildFuncs ();
		static readonly Func<LinearInterpolateActionResource, AbstractIntervalAction>[] LinearInterpolateBuildFuncs = CreateLinearInterpolateBuildFuncs ();
		static readonly Action<AbstractIntervalAction>[] InterpolateFuncsSetters = CreateInterpolateFuncsSetters ();
		static readonly Action<AbstractIntervalAction, InterpolateActionResource>[] TimeFuncsSetters = CreateTimeFuncsSetters ();

		/// <summary>
		/// Each connector is created once, and the same instance is placed in every slot that needs
		/// it, so any state a connector keeps is shared across all actions of that kind and type.
		/// </summary>
		static readonly IConnector[] DiscreteConnectors = CreateDiscreteConnectors ();
		static readonly IConnector[] InterpolateConnectors = CreateInterpolateConnectors ();
		static readonly IConnector FuncConnector = new FuncActionConnector ();
		static readonly IConnector[] FuncParamConnectors = CreateFuncParamConnectors ();

		/// <summary>
		/// Maps each action-type code to the method that builds that action in place. BuildActions
		/// invokes the entry without a null check, so a code with no entry fails at invocation.
		/// </summary>
		static Action<ActionResource, ActionArray>[] CreateBuildFuncs ()
		{
			Action<ActionResource, ActionArray>[] funcs = new Action<ActionResource, ActionArray>[Evtero.Resource.Scene.V3.ActionTypes.Count];
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Discrete] = BuildDiscreteAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.LinearInterpolate] = BuildLinearInterpolateAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Interpolate] = BuildInterpolateAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Sequence] = BuildSequenceAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Parallel] = BuildParallelAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Empty] = BuildEmptyAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Repeat] = BuildRepeatAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Timed] = BuildTimedAction;
			funcs [Evtero.Resource.Scene.V3.ActionTypes.Method] = BuildMethodAction;
			return funcs;
		}

		/// <summary>
		/// Each entry closes the generic builder over one T, so the resource's boxed Value must be
		/// exactly that type; for example, a boxed int under the Float code throws
		/// InvalidCastException on unboxing.
		/// </summary>
		static Func<DiscreteActionResource, AbstractIntervalAction>[] CreateDiscreteBuildFuncs ()
		{
			Func<DiscreteActionResource, AbstractIntervalAction>[] funcs = new Func<DiscreteActionResource, AbstractIntervalAction>[Evtero.Resource.Scene.V3.ValueTypes.Count];
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Bool] = BuildDiscreteAction<bool>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Int] = BuildDiscreteAction<int>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Float] = BuildDiscreteAction<float>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Size] = BuildDiscreteAction<Size>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Color] = BuildDiscreteAction<Color>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.ColorF] = BuildDiscreteAction<ColorF>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Vector2D] = BuildDiscreteAction<Vector2D>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Rectangle] = BuildDiscreteAction<Rectangle>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.String] = BuildDiscreteAction<string>;
			return funcs;
		}

		/// <summary>
		/// Serves both linear and eased interpolation, since BuildInterpolateAction goes through
		/// BuildLinearInterpolateAction.
		/// </summary>
		static Func<LinearInterpolateActionResource, AbstractIntervalAction>[] CreateLinearInterpolateBuildFuncs ()
		{
			Func<LinearInterpolateActionResource, AbstractIntervalAction>[] funcs = new Func<LinearInterpolateActionResource, AbstractIntervalAction>[Evtero.Resource.Scene.V3.ValueTypes.Count];
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Int] = BuildInterpolateAction<int>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Vector2D] = BuildInterpolateAction<Vector2D>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Size] = BuildInterpolateAction<Size>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Float] = BuildInterpolateAction<float>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Color] = BuildInterpolateAction<Color>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.ColorF] = BuildInterpolateAction<ColorF>;
			funcs [Evtero.Resource.Scene.V3.ValueTypes.Rectangle] = BuildInterpolateAction<Rectangle>;
			return funcs;
		}

		#endregion

		#region Tween Function Routiness

		/// <summary>
		/// The cast succeeds only because the same value-type code chose
		/// InterpolateProperty&lt;int&gt; in the build table; the other setters rely on the same
		/// pairing for their own types.
		/// </summary>
		static private void SetIntInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<int>)action).InterpolateFunction = MathHelper.LinearIntInterpolationDelegate;
		}

		static private void SetFloatInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<float>)action).InterpolateFunction = MathHelper.LinearFloatInterpolationDelegate;
		}

		static private void SetVector2DInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<Vector2D>)action).InterpolateFunction = Vector2D.LinearInterpolationDelegate;
		}

		static private void SetColorInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<Color>)action).InterpolateFunction = Color.LinearInterpolationDelegate;
		}

		static private void SetColorFInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<ColorF>)action).InterpolateFunction = ColorF.LinearInterpolationDelegate;
		}

		static private void SetRectangleInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<Rectangle>)action).InterpolateFunction = Rectangle.LinearInterpolationDelegate;
		}

		static private void SetSizeInterpolateFunction (AbstractIntervalAction action)
		{
			((InterpolateProperty<Size>)action).InterpolateFunction = Size.LinearInterpolationDelegate;
		}

		/// <summary>
		/// Each time-function setter differs only in its cast target, which gives access to the
		/// generic TimeFunction that receives the mapping built by GetTimeFunction.
		/// </summary>
		static private void SetTimeFunctionForSizeInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<Size>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		static private void SetTimeFunctionForIntInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<int>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		static private void SetTimeFunctionForFloatInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<float>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		static private void SetTimeFunctionForVectorInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<Vector2D>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		static private void SetTimeFunctionForColorInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<Color>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		static private void SetTimeFunctionForColorFInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<ColorF>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		static private void SetTimeFunctionForRectangleInterpolate (AbstractIntervalAction action, InterpolateActionResource resource)
		{
			var p = (InterpolateProperty<Rectangle>)action;
			p.TimeFunction = GetTimeFunction (resource.TimeFunctionType, resource.TimeFunctionParameters);
		}

		#endregion

		#region Time Function Routiness

		/// <summary>
		/// Maps a time-function code and its parameters to a function on the unit interval. An
		/// unrecognized code falls through the switch and returns null, which the setters store as
		/// is. Parameters are read without length checks: CubicBezier needs four values and the
		/// parametric eases need one, and fewer values throw IndexOutOfRangeException.
		/// </summary>
		private static Func<float, float> GetTimeFunction (int timeFunctionType, float[] parameters)
		{
			Func<float, float> timeFunc = null;
			switch (timeFunctionType) {
				case TimeFunctionTypes.Linear:
					timeFunc = Linear.LinearOnUnitIntervalDelegate;
					break;
				case TimeFunctionTypes.CubicBezier:
					// The first two parameters build the inverse curve and the last two build the
					// forward curve; the lambda captures both, so they are built once and reused
					// on every evaluation.
					var inverse = TimeFunctionHelper.GetInverseCubicBezierOnUnitInterval (parameters [0], parameters [1]);
					var bezier = TimeFunctionHelper.GetCubicBezierOnUnitInterval (parameters [2], parameters [3]);
					timeFunc = t => bezier (inverse (t));
					break;
				case TimeFunctionTypes.QuadEaseIn:
					timeFunc = Quad.EaseInOnUnitIntervalDelegate;
					break;
				case TimeFunctionTypes.QuadEaseOut:
					timeFunc = Quad.EaseOutOnUnitIntervalDelegate;
					break;
				case TimeFunctionTypes.ParametricEaseIn:
					timeFunc = TimeFunctionHelper.GetParametricEaseInOnUnitInterval (parameters [0]);
					break;
				case TimeFunctionTypes.ParametricEaseOut:
					timeFunc = TimeFunctionHelper.GetParametricEaseOutOnUnitInterval (parameters [0]);
					break;
			}
			return timeFunc;
		}

		#endregion

		#region Build Actions

		/// <summary>
		/// Builds one action per entry of actionIndices, where each entry selects a resource, so
		/// the same resource can be built at several positions. The output arrays are sized by
		/// actionIndices and share its positions. When actionResources is null or empty, the result
		/// comes back without Actions or Connectors assigned.
		/// </summary>
		public ActionBuilderResult BuildActions (UnsafeIntArray actionIndices, ActionResource[] actionResources)
		{
			ActionBuilderResult result = new ActionBuilderResult ();

			if (actionResources != null && actionResources.Length > 0) {
				ActionArray actions = new ActionArray () {
					Actions = new AbstractIntervalAction[actionIndices.Length],
					Connectors = new IConnector[actionIndices.Length],
				};
				for (int i = 0; i < actionIndices.Length; ++i) {
					// CurrentIndex is the shared cursor that build methods write to and measure
					// child offsets from, so it must be set before dispatch.
					actions.CurrentIndex = i;
					var resource = actionResources [actionIndices [i]];
					// Container builders read earlier slots, so positions must list children
					// before parents; for example, a Sequence at position 4 with Children {3, 1}
					// takes Actions[1] and then Actions[3].
					BuildFuncs [resource.ActionType] (resource, actions);
				}
				result.Actions = actions.Actions;
				result.Connectors = actions.Connectors;
			}
			return result;
		}

		/// <summary>
		/// Leaf action: the value-type code picks both the generic builder and the matching shared
		/// connector.
		/// </summary>
		private static void BuildDiscreteAction (ActionResource resource, ActionArray array)
		{
			var rs = (DiscreteActionResource)resource;
			array.Actions [array.CurrentIndex] = DiscreteBuildFuncs [rs.ValueType] (rs);
			array.Connectors [array.CurrentIndex] = DiscreteConnectors [rs.ValueType];
		}

		/// <summary>
		/// One ValueType code indexes all three tables, so the setter's cast matches the
		/// InterpolateProperty&lt;T&gt; just built; Bool or String codes reach a null builder
		/// delegate here.
		/// </summary>
		private static void BuildLinearInterpolateAction (ActionResource resource, ActionArray array)
		{
			var rs = (LinearInterpolateActionResource)resource;
			var action = LinearInterpolateBuildFuncs [rs.ValueType] (rs);
			array.Actions [array.CurrentIndex] = action;
			array.Connectors [array.CurrentIndex] = InterpolateConnectors [rs.ValueType];
			InterpolateFuncsSetters [rs.ValueType] (action);
		}

		private static void BuildInterpolateAction (ActionResource resource, ActionArray array)
		{
			// Reuses the linear path, then adds the time function to the action it just stored.
			// Because that call casts the same resource to LinearInterpolateActionResource, this
			// path works only for resources that cast to both types.
			BuildLinearInterpolateAction (resource, array);
			var rs = (InterpolateActionResource)resource;
			TimeFuncsSetters [rs.ValueType] (array.Actions [array.CurrentIndex], rs);
		}

		/// <summary>
		/// Empty, Repeat, Timed, Sequence and Parallel builders set no connector, so their
		/// Connectors slot stays null.
		/// </summary>
		private static void BuildEmptyAction (ActionResource resource, ActionArray array)
		{
			var rs = (EmptyActionResource)resource;
			array.Actions [array.CurrentIndex] = new EmptyIntervalAction () { DurationInMilliseconds = rs.Duration };
		}

		/// <summary>
		/// Only the first parameter is used. With none, a plain MethodAction gets the shared
		/// FuncConnector; a String first type yields MethodParamAction&lt;string&gt; carrying
		/// Parameters[0]; any other type throws NotSupportedException. DoOnInterrupt is passed
		/// through to both action kinds.
		/// </summary>
		private static void BuildMethodAction (ActionResource resource, ActionArray array)
		{
			var rs = (MethodActionResource)resource;
			if (rs.Parameters.Length == 0) {
				array.Connectors [array.CurrentIndex] = FuncConnector;
				array.Actions [array.CurrentIndex] = new MethodAction (rs.DoOnInterrupt).AsInterval ();
			} else if (rs.ParameterTypes [0] == ValueTypes.String) {
				array.Connectors [array.CurrentIndex] = FuncParamConnectors [ValueTypes.String];
				array.Actions [array.CurrentIndex] = new MethodParamAction<string> (rs.DoOnInterrupt) { Param = (string)rs.Parameters [0] }.AsInterval ();
			} else {
				throw new NotSupportedException ();
			}
		}

		/// <summary>
		/// ChildIndex is a backward offset from this position and must be at least 1 to name an
		/// already-built action; for example, position 6 with ChildIndex 2 repeats Actions[4]
		/// rs.Iterations times.
		/// </summary>
		private static void BuildRepeatAction (ActionResource resource, ActionArray array)
		{
			var rs = (RepeatActionResource)resource;
			var child = array.Actions [array.CurrentIndex - rs.ChildIndex];
			array.Actions [array.CurrentIndex] = new RepeatInterval (child, rs.Iterations);
		}

		/// <summary>
		/// Finds its child the same way as BuildRepeatAction and gives the wrapper its own duration
		/// from the resource.
		/// </summary>
		private static void BuildTimedAction (ActionResource resource, ActionArray array)
		{
			var rs = (TimedActionResource)resource;
			var child = array.Actions [array.CurrentIndex - rs.ChildIndex];
			array.Actions [array.CurrentIndex] = new TimedIntervalAction (child) { DurationInMilliseconds = rs.Duration };
		}

		/// <summary>
		/// Child offsets are relative to the current position, and their order in the resource is
		/// kept in the array passed to the sequence.
		/// </summary>
		private static void BuildSequenceAction (ActionResource resource, ActionArray array)
		{
			var rs = (ActionContainerResource)resource;
			var indices = rs.Children;
			AbstractIntervalAction[] children = new AbstractIntervalAction[indices.Length];
			for (int j = 0; j < children.Length; ++j) {
				children [j] = array.Actions [array.CurrentIndex - indices [j]];
			}
			array.Actions [array.CurrentIndex] = new SequenceInterval (children);
		}

		/// <summary>
		/// Same child lookup as BuildSequenceAction; only the container type differs.
		/// </summary>
		private static void BuildParallelAction (ActionResource resource, ActionArray array)
		{
			var rs = (ActionContainerResource)resource;
			var indices = rs.Children;
			AbstractIntervalAction[] children = new AbstractIntervalAction[indices.Length];
			for (int j = 0; j < children.Length; ++j) {
				children [j] = array.Actions [array.CurrentIndex - indices [j]];
			}
			array.Actions [array.CurrentIndex] = new ParallelInterval (children);
		}

		/// <summary>
		/// Only the duration and StartValue come from the resource; the (T) cast throws if Value is
		/// not exactly T, or if Value is null and T is a value type.
		/// </summary>
		private static AbstractIntervalAction BuildDiscreteAction<T> (DiscreteActionResource resource)
		{
			var action = new DiscreteProperty<T> ();
			action.DurationInMilliseconds = resource.Duration;
			action.StartValue = (T)resource.Value;
			return action;
		}

		/// <summary>
		/// Both endpoints use the same unboxing cast as the discrete builder; the callers install
		/// the interpolation and time functions afterwards.
		/// </summary>
		private static AbstractIntervalAction BuildInterpolateAction<T> (LinearInterpolateActionResource resource)
		{
			var action = new InterpolateProperty<T> ();
			action.DurationInMilliseconds = resource.Duration;
			action.StartValue = (T)resource.StartValue;
			action.EndValue = (T)resource.EndValue;
			return action;
		}

		#endregion
	}
}
