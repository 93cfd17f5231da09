/*
 * Drives OpenSL ES output by creating one native engine, making a native player for each PCM
 * source voice, and running a background thread that polls every registered voice about every 5 ms
 * so that finished buffers are replaced from each voice's own queue. The mastering voice's volume
 * is multiplied into every player's native volume, and a change to it re-applies all players'
 * volumes. Source voices route their play, pause, stop, buffer and volume calls through this
 * device to the SL bindings. Dispose cancels and joins the polling thread before the engine is
 * released.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Evtero.Audio;
using Evtero.Audio.VolumeBasedMixVoices;
using Evtero.Internal.NativeBindings.OpenSL;
using Evtero.Utils;

namespace Evtero.Internal.Audio.OpenSL
{
    public class OpenSlPullingAudioDevice : AbstractAudioDevice
    {
        private readonly Thread _thread;
        private readonly CancellationTokenSource _cancellationTokenSource;
        private readonly IntPtr _engine;

        public OpenSlPullingAudioDevice()
        {
            SL.CreateEngine(out _engine);
            MasteringVoice = new VolumeBasedMasteringVoice(this);
            MasteringVoice.VolumeChanged += MasteringVoice_VolumeChange;
            _cancellationTokenSource = new CancellationTokenSource();
            // The polling thread locks the same AllAudioVoices list that the volume handler locks,
            // so polling passes and volume re-application never overlap.
            _thread = new Thread(() => Pooling(AllAudioVoices, _cancellationTokenSource.Token));
            _thread.Start();
        }

        private void MasteringVoice_VolumeChange(float obj)
        {
            lock (AllAudioVoices)
            {
                for (int i = 0; i < AllAudioVoices.Count; i++)
                {
                    var source = (OpenSlPullingSourceVoice)AllAudioVoices[i];
                    // Passing the voice's stored NativeVolume again lets SetVolume multiply it by
                    // the new master volume.
                    SetVolume(source.Player, source.NativeVolume);
                }
            }
        }

        public void DoneSlPlayer(IntPtr player)
        {
            SL.PlayerDone(player);
        }

        public void SetBuffer(IntPtr player, IntPtr data, int size)
        {
            SL.SetBuffer(player, data, size);
        }

        public virtual void Play(IntPtr player)
        {
            SL.Play(player);
        }

        public virtual void Pause(IntPtr player)
        {
            SL.Pause(player);
        }

        public virtual void Stop(IntPtr player)
        {
            SL.Stop(player);
            // The queue is cleared after stopping, which discards any buffer still handed to the
            // player.
            SL.ClearQueue(player);
        }

        public void SetVolume(IntPtr player, float volume)
        {
            volume *= MasteringVoice.Volume;
            // Converts linear gain to millibels. For example, 0.5 gives log10(0.5) × 20 × 100 ≈
            // -602. A gain of 1 gives 0. A gain of 0 gives negative infinity, which the clamp
            // turns into short.MinValue, and gains above 1 are clamped to 0.
            var valumeInDecibels = (float)(Math.Log10((double)volume) * 20 * 100);
            valumeInDecibels = MathHelper.Clamp(valumeInDecibels, short.MinValue, 0);
            SL.SetVolume(player, (short)valumeInDecibels);
        }

        public override AudioDeviceInfo Info => new AudioDeviceInfo {RenderingApi = RenderingApi.OpenSl};

        protected override SourceVoice CreateSourceVoiceInternal(PcmFormat format)
        {
            OpenSlPullingSourceVoice source = null;
            // The sample rate is multiplied by 1000 to give the SL rate value in milliHertz; for
            // example, 44100 becomes 44100000.
            SL.CreatePlayer(_engine, out var player, format.Channels, (SL.SampleFormat)format.Bits, (SL.SamplingRate)(format.SampleRate * 1000));

            // When player creation fails the handle stays zero, and the method returns null.
            if (player != IntPtr.Zero)
            {
                SL.RegisterFinishBufferCallback(player);
                source = new OpenSlPullingSourceVoice(this, format, player);
            }

            return source;
        }

        public override SubmixVoice CreateSubmixVoice()
        {
            return new VolumeBasedSubmixVoice(this);
        }

        public override AudioBuffer CreateAudioBuffer(int size)
        {
            return new OpenSlAudioBuffer(size);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // The thread is cancelled and joined before the engine is released, so no poll
                // touches a player after the engine is gone.
                _cancellationTokenSource.Cancel();
                _thread.Join();
                _cancellationTokenSource.Dispose();
                SL.EngineDone(_engine);
            }
        }

        internal static SL.BufferState CheckBufferStatus(IntPtr player)
        {
            SL.GetBufferState(player, out var state);
            return state;
        }

        private static void Pooling(IReadOnlyList<AudioVoice> allAudioVoices, CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                lock (allAudioVoices)
                {
                    for (int i = 0; i < allAudioVoices.Count; i++)
                    {
                        var voice = (OpenSlPullingSourceVoice)allAudioVoices[i];
                        voice.CheckBufferStatus();
                    }
                }

                // The sleep runs outside the lock so that volume changes can take the list between
                // passes.
                Thread.Sleep(5);
            }
        }
    }
}
