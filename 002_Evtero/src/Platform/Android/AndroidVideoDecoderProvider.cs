/*
 * Passes the I/O buffer size (5120 by default) to the base provider. After the base constructor
 * has run, it registers BinkOpenRADSS2 as the sound system with the native Bink bindings.
 */
using static Evtero.Internal.NativeBindings.Bink.BinkNativeWrapper;
using Evtero.Media;

namespace Evtero.Platform.Android
{
    public class AndroidVideoDecoderProvider : DefaultVideoDecoderProvider
    {
        public AndroidVideoDecoderProvider(int ioBufferSize = 5120)
            : base(ioBufferSize)
        {
            NativeMethods.BinkSetSoundSystem2(NativeMethods.BinkOpenRADSS2, 0, 0);
        }
    }
}
