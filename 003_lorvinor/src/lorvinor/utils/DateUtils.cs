namespace lorvinor.utils {
	/// <summary>
	/// The server's times: request dates in RFC 1123, countdowns as "HH:MM:SS" and end dates as
	/// "YYYY-MM-DD HH:MM:SS" in local time.
	/// </summary>
	public class DateUtils {
		public static string dateInRFC1123() {
			return global::System.DateTime.UtcNow.ToString("r", global::System.Globalization.CultureInfo.InvariantCulture);
		}
		
		
		/// <summary>
		/// "01:02:03" gives 3723; "02:03" is minutes and seconds; a missing or unreadable text gives 0.
		/// </summary>
		public static double secondsFromTimeString(string timeStr) {
			if (( timeStr == null )) {
				return 0.0;
			}
			
			double seconds = 0.0;
			foreach (string part in timeStr.Split(':')) {
				seconds = ( ( seconds * 60 ) + global::Std.parseFloat(part) );
			}
			
			return ( global::System.Double.IsNaN(seconds) ? 0.0 : seconds );
		}
		
		
		public static global::momo.system.Time secondsToTime(double seconds) {
			if (( seconds < 0 )) {
				seconds = 0.0;
			}
			
			int hours = ((int) (( seconds / 3600 )) );
			int minutes = ((int) (( ( seconds - ( hours * 3600 ) ) / 60 )) );
			return new global::momo.system.Time(hours, minutes, ( ( seconds - ( hours * 3600 ) ) - ( minutes * 60 ) ));
		}
		
		
		/// <summary>
		/// The time left until the date; a date already past gives zero.
		/// </summary>
		public static global::momo.system.Time timeTillDateString(string dateStr) {
			global::System.DateTime end;
			if (( ! (global::System.DateTime.TryParse(dateStr, global::System.Globalization.CultureInfo.InvariantCulture, global::System.Globalization.DateTimeStyles.AssumeLocal, out end)) )) {
				return global::lorvinor.utils.DateUtils.secondsToTime(0.0);
			}
			
			return global::lorvinor.utils.DateUtils.secondsToTime(( end - global::System.DateTime.Now ).TotalSeconds);
		}
		
		
	}
}
