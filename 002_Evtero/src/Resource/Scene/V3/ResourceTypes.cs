namespace Evtero.Resource.Scene.V3
{
	/// <summary>
	/// Codes of the value types of properties and actions in a binary scene.
	/// </summary>
	public static class ValueTypes
	{
		public const int Bool = 0;
		public const int Int = 1;
		public const int Float = 2;
		public const int Size = 3;
		public const int Color = 4;
		public const int ColorF = 5;
		public const int Vector2D = 6;
		public const int Rectangle = 7;
		public const int String = 8;
		public const int Count = 9;
	}

	/// <summary>
	/// Codes of the time functions of actions in a binary scene.
	/// </summary>
	public static class TimeFunctionTypes
	{
		public const int Linear = 0;
		public const int CubicBezier = 1;
		public const int QuadEaseIn = 2;
		public const int QuadEaseOut = 3;
		public const int ParametricEaseIn = 4;
		public const int ParametricEaseOut = 5;
	}

	/// <summary>
	/// Value codes of rule and signal parameters, as the package stores them (the same codes the
	/// V2 builder's signal translator table uses: bool 0, int 1, string 7); ValueMax is the size
	/// of a table indexed by them.
	/// </summary>
	public enum ParameterType
	{
		Bool = 0,
		Int = 1,
		String = 7,
		ValueMax = 13
	}

	public enum RuleType
	{
		Parameter,
		Signal
	}

	/// <summary>
	/// Effect interfaces as a binary scene names them.
	/// </summary>
	public enum EffectInterfaceType
	{
		Brightness,
		VertexColor,
		Contrast,
		Hue,
		Mask,
		Saturation,
		YuvConversion,
		ColorOffset,
		MultiTexture,
		Blur,
		Light,
		MultiMask
	}
}

namespace Evtero.Resource.Scene.V3
{
	/// <summary>
	/// Codes of the action kinds in a binary scene, the same as ActionResource's constants;
	/// Count is the number of them.
	/// </summary>
	public static class ActionTypes
	{
		public const int Discrete = ActionResource.DiscreteAction;
		public const int LinearInterpolate = ActionResource.LinearInterpolateAction;
		public const int Interpolate = ActionResource.InterpolateAction;
		public const int Sequence = ActionResource.SequenceAction;
		public const int Parallel = ActionResource.ParallelAction;
		public const int Empty = ActionResource.EmptyAction;
		public const int Timed = ActionResource.TimedAction;
		public const int Repeat = ActionResource.RepeatAction;
		public const int Method = ActionResource.MethodAction;
		public const int Count = ActionResource.ActionTypesCount;
	}
}
