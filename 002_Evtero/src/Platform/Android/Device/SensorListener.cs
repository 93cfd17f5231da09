/*
 * Wraps the default sensor of one type as an event listener. Start registers it at game-rate
 * delay, Stop unregisters it, and OnSensorChanged keeps a reference to the latest event values.
 * Data copies the first three of those values into one fixed three-element array, so every caller
 * gets the same array instance.
 */
using Android.Hardware;

namespace Evtero.Platform.Android.Device
{
    internal class SensorListener : Java.Lang.Object, ISensorEventListener
    {
        private readonly SensorManager _manager;
        private readonly Sensor _sensor;
        private System.Collections.Generic.IList<float> _dataList;

        public SensorListener(SensorManager manager, SensorType type)
        {
            _manager = manager;
            _sensor = _manager.GetDefaultSensor(type);
        }

        private readonly float[] _data = new float[3];

        public float[] Data
        {
            get
            {
                // Until the first event arrives, the array stays all zeros. After that, each read
                // refreshes it from the last event's values.
                if (_dataList != null)
                {
                    _data[0] = _dataList[0];
                    _data[1] = _dataList[1];
                    _data[2] = _dataList[2];
                }

                return _data;
            }
        }

        public void Start()
        {
            _manager.RegisterListener(this, _sensor, SensorDelay.Game);
        }

        public void Stop()
        {
            _manager.UnregisterListener(this, _sensor);
        }

        #region ISensorEventListener impl

        public void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy)
        {
        }

        public void OnSensorChanged(SensorEvent e)
        {
            // Only the reference is stored here; copying happens when Data is read.
            _dataList = e.Values;
        }

        #endregion
    }
}
