// Stand-in for Android.Hardware's sensors and Android.OS.Vibrator: the device has its sensors, which report nothing
// by themselves, and a vibrator that does not move.
using System.Collections.Generic;

namespace Android.Hardware
{
	public enum SensorType
	{
		Accelerometer = 1,
		MagneticField = 2
	}

	public enum SensorStatus
	{
		Unreliable = 0,
		AccuracyLow = 1,
		AccuracyMedium = 2,
		AccuracyHigh = 3
	}

	public enum SensorDelay
	{
		Fastest = 0,
		Game = 1,
		Ui = 2,
		Normal = 3
	}

	public class Sensor : Java.Lang.Object
	{
		internal Sensor(SensorType type)
		{
			Type = type;
		}

		public SensorType Type { get; private set; }
	}

	public class SensorEvent : Java.Lang.Object
	{
		public IList<float> Values { get; set; }
	}

	public interface ISensorEventListener : global::Android.Runtime.IJavaObject
	{
		void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);
		void OnSensorChanged(SensorEvent e);
	}

	public class SensorManager : Java.Lang.Object
	{
		public Sensor GetDefaultSensor(SensorType type)
		{
			return new Sensor(type);
		}

		public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay rateUs)
		{
			return true;
		}

		public void UnregisterListener(ISensorEventListener listener, Sensor sensor)
		{
		}

		/// <summary>
		/// With no readings (all zero) there is no rotation to compute: false, the matrix left as it is.
		/// </summary>
		public static bool GetRotationMatrix(float[] r, float[] i, float[] gravity, float[] geomagnetic)
		{
			return false;
		}

		public static float[] GetOrientation(float[] r, float[] values)
		{
			return values;
		}
	}
}

namespace Android.OS
{
	public class Vibrator : Java.Lang.Object
	{
		public void Vibrate(long milliseconds)
		{
		}

		public void Cancel()
		{
		}
	}
}
