/*
 * Wraps a SensorListener on the accelerometer sensor type. Each read of Acceleration builds a
 * Vector3D from the first three entries of the listener's Data, and Start, Stop and Dispose pass
 * straight through to the listener.
 */
using System;
using Android.Hardware;
using Evtero.Device;

namespace Evtero.Platform.Android.Device
{
	/// <summary>
	/// The device's accelerometer, read while started.
	/// </summary>
	public class AndroidAccelerometr : IAccelerometer, IDisposable
	{
		readonly SensorListener _accelerometer;

		public AndroidAccelerometr(SensorManager sensorManager)
		{
			_accelerometer = new SensorListener(sensorManager, SensorType.Accelerometer);
		}

		public Vector3D Acceleration
		{
			get
			{
				var data = _accelerometer.Data;
				return new Vector3D(data[0], data[1], data[2]);
			}
		}

		public void Start()
		{
			_accelerometer.Start();
		}

		public void Stop()
		{
			_accelerometer.Stop();
		}

		public void Dispose()
		{
			_accelerometer.Dispose();
		}
	}
}
