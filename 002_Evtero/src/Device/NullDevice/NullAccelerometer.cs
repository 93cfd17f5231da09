/*
 * Accelerometer that does nothing on Start and Stop and always reports a zero acceleration vector.
 */
namespace Evtero.Device.NullDevice
{
	public class NullAccelerometer:IAccelerometer
	{
		public NullAccelerometer()
		{
			
		}

		#region IAccelerometer implementation

		public void Start ()
		{
		}

		public void Stop ()
		{
		}

		public Vector3D Acceleration {
			get 
			{
				return Vector3D.Zero;
			}
		}

		#endregion
	}
}
