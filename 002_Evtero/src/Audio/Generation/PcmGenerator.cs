/*
 * Fills raw memory with synthesized PCM samples from a sound description's channel streams.
 * Generate checks that the buffer can hold the description's duration. It then picks a writer by
 * bit depth and channel count, ignoring other format fields, so formats other than 8 or 16 bits
 * with 1 or 2 channels write nothing. Each writer scales samples by the amplitude and fills the
 * whole given size, not only the duration's bytes.
 */
using System;
using System.Collections.Generic;
using Evtero.Utils;

namespace Evtero.Audio.Generation
{
    public static class PcmGenerator
    {
        private static readonly PcmChBitComparer Comparer = StaticSingleton<PcmChBitComparer>.Instance;
        private static readonly Dictionary<PcmFormat, Action<IntPtr, int, SoundDescription>> Functions = CreateFunctions();

        private static Dictionary<PcmFormat, Action<IntPtr, int, SoundDescription>> CreateFunctions()
        {
            var functions = new Dictionary<PcmFormat, Action<IntPtr, int, SoundDescription>>(4, Comparer)
                {
                    {new PcmFormat {Bits = 16, Channels = 1}, Generate16BitMono},
                    {new PcmFormat {Bits = 16, Channels = 2}, Generate16BitStereo},
                    {new PcmFormat {Bits = 8, Channels = 1}, Generate8BitMono},
                    {new PcmFormat {Bits = 8, Channels = 2}, Generate8BitStereo}
                };
            return functions;
        }

        public static void Generate(IntPtr buffer, int size, SoundDescription description)
        {
            var calculatenewsize = PcmFormat.SizeInBytes(description.Format, description.Duration);
            if (size < calculatenewsize)
                throw new InvalidOperationException();
            Action<IntPtr, int, SoundDescription> function;
            // For an unsupported format TryGetValue leaves function null, so the buffer is left
            // untouched.
            Functions.TryGetValue(description.Format, out function);
            if (function != null)
                function(buffer, size, description);
        }

        private static void Generate8BitMono(IntPtr data, int size, SoundDescription description)
        {
            var stream = description.LeftMonoChannel;
            // Unsigned 8-bit samples centred on 127.5: at amplitude 1, a sample of 1 gives 255, -1
            // gives 0, and 0 gives 127 after truncation.
            var amplify = description.Amplitude*127.5f;
            unsafe
            {
                var ptr = (byte*) data;
                for (int i = 0; i < size; i++)
                {
                    *ptr++ = (byte) (stream.ReadSample(i)*amplify + 127.5f);
                }
            }
        }

        private static void Generate8BitStereo(IntPtr data, int size, SoundDescription description)
        {
            var streamLeft = description.LeftMonoChannel;
            var streamRight = description.RightChannel;
            var amplify = description.Amplitude*127.5f;
            unsafe
            {
                var ptr = (byte*) data;
                // Each frame writes left then right, so the loop runs size/2 times; with an odd
                // size of 5, four bytes are written and the last is left unwritten.
                for (int i = 0; i < size >> 1; i++)
                {
                    *ptr++ = (byte) (streamLeft.ReadSample(i)*amplify + 127.5f);
                    *ptr++ = (byte) (streamRight.ReadSample(i)*amplify + 127.5f);
                }
            }
        }

        private static void Generate16BitMono(IntPtr data, int size, SoundDescription description)
        {
            var streamLeft = description.LeftMonoChannel;
            // Signed 16-bit samples scaled by 32767 and stored through ushort by bit pattern, so
            // -1 at amplitude 1 becomes -32767, written as 0x8001.
            var amplify = description.Amplitude*32767;
            unsafe
            {
                var ptr = (ushort*)data;
                for (int i = 0; i < size>>1; i++)
                {
                    *ptr++ = (ushort)(short)(streamLeft.ReadSample(i) * amplify);
                }
            }
        }

        private static void Generate16BitStereo(IntPtr data, int size, SoundDescription description)
        {
            var streamLeft = description.LeftMonoChannel;
            var streamRight = description.RightChannel;
            var amplify = description.Amplitude*32767;
            unsafe
            {
                var ptr = (ushort*)data;
                // Four bytes per stereo frame, so size/4 frames: 48000 bytes give 12000 left-right
                // pairs.
                for (int i = 0; i < size >> 2; i++)
                {
                    *ptr++ = (ushort)(short)(streamLeft.ReadSample(i) * amplify);
                    *ptr++ = (ushort)(short)(streamRight.ReadSample(i) * amplify);
                }
            }
        }
    }
}
