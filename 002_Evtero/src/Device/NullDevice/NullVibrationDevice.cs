/*
 * Vibration device whose Vibrate and Cancel calls are accepted and ignored.
 */
namespace Evtero.Device.NullDevice
{
	public class NullVibrationDevice:IVibrationDevice
	{
		public NullVibrationDevice()
		{
		}

		#region IVibrationDevice implementation

		public void Vibrate (int milliseconds)
		{
		}

		public void Cancel ()
		{
		}

		#endregion
	}
}
