namespace lorvinor.utils {
	/// <summary>
	/// Addresses of the pictures the game loads from the network.
	/// </summary>
	public class NetworkUtils : global::haxe.lang.HxObject {
		/// <summary>
		/// The player's picture asked at the size it is drawn at (and of the given picture type,
		/// when one is given); no address gives none.
		/// </summary>
		public static string getPlayerImageUri(string imageUrl, string imageType, global::Evtero.Size size) {
			if (string.IsNullOrEmpty(imageUrl)) {
				return imageUrl;
			}
			
			string query = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("width=", global::Std.@string(size.Width)), "&height="), global::Std.@string(size.Height));
			if (( imageType != null )) {
				query = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(query, "&type="), imageType);
			}
			
			return global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(imageUrl, ( (( imageUrl.IndexOf('?') >= 0 )) ? ("&") : ("?") )), query);
		}
		
		
	}
	
	
	/// <summary>
	/// Eased movement between two points.
	/// </summary>
	public class PFMathHelper : global::haxe.lang.HxObject {
		/// <summary>
		/// The point at progress 0..1 on the way from start to end, starting and ending slowly
		/// (half a cosine wave).
		/// </summary>
		public static global::Evtero.Vector2D sinusoidalInterpolation(global::Evtero.Vector2D start, global::Evtero.Vector2D end, double progress) {
			double k = ( ( 1 - global::System.Math.Cos(( global::System.Math.PI * progress )) ) / 2 );
			return new global::Evtero.Vector2D(((float) (( start.X + ( ( end.X - start.X ) * k ) )) ), ((float) (( start.Y + ( ( end.Y - start.Y ) * k ) )) ));
		}
		
		
	}
}
