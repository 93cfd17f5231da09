/*
 * Derives device attitude from two sensor listeners, one for the accelerometer and one for the
 * magnetic field. Start and Stop register and unregister both listeners together. Each Attitude
 * read combines their latest samples into a rotation matrix and then into orientation angles,
 * reusing two preallocated arrays.
 */
using Android.Hardware;
using Evtero.Device;


namespace Evtero.Platform.Android.Device
{
    public class AndroidInclenometr : AbstractInclenometr
    {
        private readonly SensorListener _accelerometer;
        private readonly SensorListener _magnetic;

        private readonly float[] _rotationMatrix = new float[9];
        private readonly float[] _orientation = new float[3];

        public AndroidInclenometr(SensorManager sensorManager, IGameView gameView) : base(gameView)
        {
            _accelerometer = new SensorListener(sensorManager, SensorType.Accelerometer);
            _magnetic = new SensorListener(sensorManager, SensorType.MagneticField);
        }

        public override Vector3D Attitude
        {
            get
            {
                // Passing null skips the inclination matrix. Before either listener has received
                // an event, its Data is still all zeros.
                SensorManager.GetRotationMatrix(_rotationMatrix, null, _accelerometer.Data, _magnetic.Data);
                SensorManager.GetOrientation(_rotationMatrix, _orientation);
                // GetOrientation fills azimuth, pitch and roll in radians at indices 0, 1 and 2.
                // They are returned reordered as (roll, -pitch, azimuth).
                return new Vector3D(_orientation[2], -_orientation[1], _orientation[0]);
            }
        }

        public override void Start()
        {
            _accelerometer.Start();
            _magnetic.Start();
        }

        public override void Stop()
        {
            _accelerometer.Stop();
            _magnetic.Stop();
        }

        protected override void Dispose(bool disposing)
        {
            _accelerometer.Dispose();
            _magnetic.Dispose();
        }
    }
}
