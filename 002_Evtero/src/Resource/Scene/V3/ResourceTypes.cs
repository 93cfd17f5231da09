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
	/// Types of rule and signal parameters; ValueMax is the number of them.
	/// </summary>
	public enum ParameterType
	{
		Bool,
		Int,
		String,
		ValueMax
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
	/// Codes of the action kinds in a binary scene; Count is the number of them.
	/// </summary>
	public static class ActionTypes
	{
		public const int Empty = 0;
		public const int Method = 1;
		public const int Discrete = 2;
		public const int LinearInterpolate = 3;
		public const int Interpolate = 4;
		public const int Sequence = 5;
		public const int Parallel = 6;
		public const int Repeat = 7;
		public const int Timed = 8;
		public const int Count = 9;
	}
}
