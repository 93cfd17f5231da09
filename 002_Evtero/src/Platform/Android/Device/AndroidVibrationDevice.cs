/*
 * Forwards vibration requests to the Android Vibrator system service, which is fetched once from
 * the activity. Vibrate runs the motor for the given number of milliseconds and Cancel stops it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Evtero.Device;

namespace Evtero.Platform.Android.Device
{
    public class AndroidVibrationDevice : IVibrationDevice
    {
        private readonly Vibrator _vibrator;

        public AndroidVibrationDevice(Activity activity)
        {
            _vibrator = (Vibrator) activity.GetSystemService(Context.VibratorService);
        }

        public void Vibrate(int milliseconds)
        {
            _vibrator.Vibrate(milliseconds);
        }

        public void Cancel()
        {
            _vibrator.Cancel();
        }
    }
}
