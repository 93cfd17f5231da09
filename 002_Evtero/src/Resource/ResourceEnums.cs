namespace Evtero
{
	/// <summary>
	/// How an action's value changes between two key frames.
	/// </summary>
	public enum InterpolationMethod
	{
		None,
		Linear,
		CubicBezier
	}

	/// <summary>
	/// The easing of time between two key frames; values run from zero with no gaps.
	/// </summary>
	public enum TimeFunctionType
	{
		Linear,
		CubicBezier,
		QuadIn,
		QuadOut,
		ParametricQuadIn,
		ParametricQuadOut
	}

	/// <summary>
	/// How an action's value is applied to the property: replacing it, added to it or multiplying
	/// it.
	/// </summary>
	public enum Operation
	{
		Assign,
		Add,
		Mult
	}

	/// <summary>
	/// How a composite state runs its children: one at a time, or all together.
	/// </summary>
	public enum ChildMode
	{
		Exclusive,
		Parallel
	}
}
