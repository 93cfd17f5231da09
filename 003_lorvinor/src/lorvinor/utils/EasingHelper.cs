namespace lorvinor.utils {
	/// <summary>
	/// The easing the game's animated bars run through.
	/// </summary>
	public class EasingHelper : global::haxe.lang.HxObject {
		/// <summary>
		/// The value at progress 0..1 between start and end, starting and ending slowly (half a
		/// cosine wave, as PFMathHelper.sinusoidalInterpolation moves points).
		/// </summary>
		public static double defaultGameEasing(double start, double end, double progress) {
			double k = ( ( 1 - global::System.Math.Cos(( global::System.Math.PI * progress )) ) / 2 );
			return ( start + ( ( end - start ) * k ) );
		}
		
		
	}
}
