/*
 * Tests the engine's PCM generation and its null audio device. Generate has PcmGenerator fill a
 * block of unmanaged memory of the requested size from a SoundDescription, copies it into a byte
 * array and frees the block even when generation throws. One test plays 50 ms of a 1000 Hz sine on
 * a NullAudioDevice voice and waits for the end of its buffer. Another reads single 16-bit samples
 * at the wave's crest and trough. The last expects generation into a buffer smaller than the sound
 * to throw InvalidOperationException.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using Evtero.Audio;
using Evtero.Audio.Generation;
using Evtero.Audio.NullAudio;
using Xunit;

namespace Tests.Engine
{
    public class AudioTests
    {
        /// <summary>
        /// 16 bits, one channel, 8000 samples a second: 2 bytes a sample, 16000 bytes a second.
        /// </summary>
        static readonly PcmFormat Mono16 = new PcmFormat(16, 1, 8000);

        static byte[] Generate(SoundDescription description, int size)
        {
            var native = Marshal.AllocHGlobal(size);
            try
            {
                PcmGenerator.Generate(native, size, description);
                var data = new byte[size];
                Marshal.Copy(native, data, 0, size);
                return data;
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }

        [Fact]
        public void GeneratedSoundPlaysToTheNullDeviceUntilItsBufferEnds()
        {
            var description = new SoundDescription
            {
                Format = Mono16,
                Duration = TimeSpan.FromMilliseconds(50),
                LeftMonoChannel = new SinWaveStream(8000, 1000),
                Amplitude = 0.5f
            };
            int size = PcmFormat.SizeInBytes(Mono16, description.Duration);
            // 50 ms at 8000 Hz is 400 samples, at 2 bytes each 800 bytes.
            Assert.Equal(800, size);
            var pcm = Generate(description, size);

            using (var device = new NullAudioDevice())
            {
                var buffer = device.CreateAudioBuffer(size);
                buffer.SetData(Mono16, pcm, size);
                var voice = device.CreateSourceVoice(Mono16);
                using (var ended = new ManualResetEventSlim())
                {
                    // The handler is attached before the buffer is queued and played, so an end
                    // raised at once is still seen.
                    voice.BufferEnd += ended.Set;
                    voice.EnqueBuffer(buffer);
                    voice.Play();
                    Assert.Equal(SourceState.Playing, voice.State);
                    // Wait returns false after five seconds, so a voice that never ends fails the
                    // test instead of hanging it.
                    Assert.True(ended.Wait(TimeSpan.FromSeconds(5)));
                }
                // The voice is disposed inside the device's using block, before the device.
                voice.Dispose();
            }
        }

        [Fact]
        public void SixteenBitSamplesKeepTheSignOfTheWave()
        {
            // 1000 Hz at 8000 Hz: sample 2 is the crest, sample 6 the trough.
            var description = new SoundDescription
            {
                Format = Mono16,
                Duration = TimeSpan.FromMilliseconds(1),
                LeftMonoChannel = new SinWaveStream(8000, 1000),
                Amplitude = 1f
            };
            // 1 ms at 8000 Hz is 8 samples, so 16 bytes; sample n starts at byte 2n. With 8
            // samples a period, sample 2 is sin(π/2) = 1 and sample 6 is sin(3π/2) = −1, at full
            // amplitude near ±32767.
            var pcm = Generate(description, 16);
            Assert.True(BitConverter.ToInt16(pcm, 2 * 2) > 32000);
            Assert.True(BitConverter.ToInt16(pcm, 6 * 2) < -32000);
        }

        [Fact]
        public void GeneratingIntoATooSmallBufferFails()
        {
            // 50 ms of this format needs 800 bytes, and the native block below has only 10.
            var description = new SoundDescription { Format = Mono16, Duration = TimeSpan.FromMilliseconds(50), LeftMonoChannel = new SinWaveStream(8000, 1000) };
            var native = Marshal.AllocHGlobal(10);
            try
            {
                Assert.Throws<InvalidOperationException>(() => PcmGenerator.Generate(native, 10, description));
            }
            finally
            {
                Marshal.FreeHGlobal(native);
            }
        }
    }
}
