using System;

namespace Evtero.Device
{
	/// <summary>
	/// The device's tilt: Attitude in the device's axes, OrientedAttitude turned to the screen's.
	/// </summary>
	public interface IInclenometr : IDisposable
	{
		Vector3D Attitude { get; }
		Vector3D OrientedAttitude { get; }
		void Start();
		void Stop();
	}

	public interface IAccelerometer
	{
		Vector3D Acceleration { get; }
		void Start();
		void Stop();
	}

	public interface IVibrationDevice
	{
		void Vibrate(int milliseconds);
		void Cancel();
	}
}
