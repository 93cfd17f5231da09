using Android.App;
using Evtero.Internal.Audio.OpenSL;

namespace Evtero.Platform.Android
{
	/// <summary>
	/// Sound on Android, through OpenSL ES.
	/// </summary>
	public class AndroidAudioDevice : OpenSlPullingAudioDevice
	{
		public AndroidAudioDevice(Activity activity)
		{
		}
	}
}
