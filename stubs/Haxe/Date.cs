// Stands in for Haxe's top-level Date class on the C# target: wraps a System.DateTime (local time) in its field `date`.
using System;

public class Date
{
	public DateTime date;

	public Date(DateTime date)
	{
		this.date = date;
	}

	public Date(int year, int month, int day, int hour, int min, int sec)
	{
		this.date = new DateTime(year, month + 1, day, hour, min, sec, DateTimeKind.Local);
	}

	public static Date now()
	{
		return new Date(DateTime.Now);
	}

	public static Date fromTime(double t)
	{
		return new Date(DateTimeOffset.FromUnixTimeMilliseconds((long)t).LocalDateTime);
	}

	/// <summary>Milliseconds since 1970-01-01 UTC.</summary>
	public double getTime()
	{
		return (double)new DateTimeOffset(this.date.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(this.date, DateTimeKind.Local) : this.date).ToUnixTimeMilliseconds();
	}

	public int getFullYear() { return date.Year; }
	public int getMonth() { return date.Month - 1; }
	public int getDate() { return date.Day; }
	public int getDay() { return (int)date.DayOfWeek; }
	public int getHours() { return date.Hour; }
	public int getMinutes() { return date.Minute; }
	public int getSeconds() { return date.Second; }

	public string toString()
	{
		return this.date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
	}

	public override string ToString()
	{
		return this.toString();
	}
}
