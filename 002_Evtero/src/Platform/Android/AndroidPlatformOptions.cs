/*
 * Android-specific platform settings. They default to OpenGL ES version 2, eight sound sources and
 * no window title, and Stencil is left at zero.
 */
namespace Evtero.Platform.Android
{
    public class AndroidPlatformOptions : PlatformOptions
    {
        public int OpenGlEsVersion;
        public bool WindowTitle;
        public int Stencil;

        public AndroidPlatformOptions()
        {
            OpenGlEsVersion = 2;
            SoundSources = 8;
            WindowTitle = false;
        }
    }
}
