namespace system
{
	/// <summary>
	/// A point in time; its timestamp counts milliseconds since 1970-01-01 UTC.
	/// </summary>
	public class DateTime : global::haxe.lang.HxObject
	{
		public DateTime(double timestamp)
		{
			this._timestamp = timestamp;
		}
		
		
		public double _timestamp;
		
		public static global::system.DateTime get_now()
		{
			return new global::system.DateTime(((double) (( global::System.DateTime.UtcNow - global::System.DateTime.UnixEpoch ).TotalMilliseconds) ));
		}
		
		
		public virtual double get_timestamp()
		{
			return this._timestamp;
		}
		
		
	}
}
