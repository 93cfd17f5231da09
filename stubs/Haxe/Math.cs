// Stands in for Haxe's top-level Math class (haxe.root.Math on the C# target), with the members the game calls.
public class Math
{
	public static readonly double PI = System.Math.PI;
	public static readonly double NaN = double.NaN;
	public static readonly double POSITIVE_INFINITY = double.PositiveInfinity;
	public static readonly double NEGATIVE_INFINITY = double.NegativeInfinity;

	/// <summary>Rounds to the nearest integer, halves upwards: round(-1.5) is -1.</summary>
	public static int round(double v)
	{
		return (int)System.Math.Floor(v + 0.5);
	}

	public static int floor(double v)
	{
		return (int)System.Math.Floor(v);
	}

	public static int ceil(double v)
	{
		return (int)System.Math.Ceiling(v);
	}

	public static double abs(double v)
	{
		return System.Math.Abs(v);
	}

	public static double min(double a, double b)
	{
		return System.Math.Min(a, b);
	}

	public static double max(double a, double b)
	{
		return System.Math.Max(a, b);
	}

	public static double random()
	{
		return global::Std.random(int.MaxValue) / (double)int.MaxValue;
	}

	public static bool isNaN(double f)
	{
		return double.IsNaN(f);
	}
}
