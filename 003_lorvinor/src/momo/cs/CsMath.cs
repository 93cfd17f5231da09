namespace momo.cs
{
	public class CsMath : global::haxe.lang.HxObject
	{
		public CsMath()
		{
		}
		
		
		/// <summary>
		/// Rounds to the given number of decimals (none by default); midpoints go to the even
		/// neighbour unless a MidpointRounding is given.
		/// </summary>
		public static double round(double value, global::haxe.lang.Null<int> decimals, object mode)
		{
			int digits = ( (decimals.hasValue) ? (decimals.@value) : (0) );
			if (( mode is global::System.MidpointRounding ))
			{
				return global::System.Math.Round(value, digits, ((global::System.MidpointRounding) (mode) ));
			}
			
			return global::System.Math.Round(value, digits);
		}
		
		
	}
}
