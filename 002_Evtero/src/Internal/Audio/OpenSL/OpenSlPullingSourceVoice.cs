/*
 * Feeds queued PCM buffers to one native OpenSL player, one at a time. The head of _buffers is the
 * buffer the player currently holds. Enqueueing into an empty queue hands that buffer to the
 * player at once. When the device's polling thread sees the player finish, CheckBufferStatus drops
 * the head, submits the next buffer and raises the buffer-end notification. Disposal sets a flag
 * under the queue lock, so polling skips the voice afterwards.
 */
using System;
using System.Collections.Generic;
using Evtero.Audio;
using Evtero.Audio.VolumeBasedMixVoices;
using Evtero.Internal.NativeBindings.OpenSL;

namespace Evtero.Internal.Audio.OpenSL
{
    public class OpenSlPullingSourceVoice : VolumeBasedSourceVoice
    {
        internal readonly IntPtr Player;
        private readonly Queue<OpenSlAudioBuffer> _buffers;
        /// <summary>
        /// Holds the voice's own volume before master scaling, so the device can re-scale it when
        /// the master volume changes.
        /// </summary>
        internal float NativeVolume = 1;
        private bool _disposed;

        public OpenSlPullingSourceVoice(OpenSlPullingAudioDevice device, PcmFormat format, IntPtr player) : base(device, format)
        {
            _buffers = new Queue<OpenSlAudioBuffer>();
            Player = player;
            device.SetVolume(Player, Volume);
        }

        internal void CheckBufferStatus()
        {
            var bufferEnd = false;
            OpenSlAudioBuffer nextBuffer = null;

            lock (_buffers)
            {
                // This check runs under the same lock that Dispose uses, so the player is never
                // queried after DoneSlPlayer has run.
                if (_disposed)
                {
                    return;
                }

                var status = OpenSlPullingAudioDevice.CheckBufferStatus(Player);

                // A finished state with an empty queue is ignored, so nothing is dequeued and no
                // buffer-end is raised.
                if (status == SL.BufferState.SL_PLAYSTATE_BUFFER_FINISH && _buffers.Count > 0)
                {
                    bufferEnd = true;
                    _buffers.Dequeue();

                    if (_buffers.Count > 0)
                    {
                        nextBuffer = _buffers.Peek();
                    }
                }
            }

            // The next buffer is submitted, and the buffer-end handler runs, only after the lock
            // is released.
            if (nextBuffer != null)
            {
                ((OpenSlPullingAudioDevice)AudioDevice).SetBuffer(Player, nextBuffer.Data, nextBuffer.DataSize);
            }

            if (bufferEnd)
            {
                DoBufferEnd();
            }
        }

        protected override void DoEnqueBuffer(AudioBuffer buffer)
        {
            lock (_buffers)
            {
                // Only a buffer arriving at an empty queue goes straight to the player; later
                // buffers wait until polling reaches them.
                if (_buffers.Count == 0)
                {
                    var openSlBuffer = (OpenSlAudioBuffer)buffer;
                    ((OpenSlPullingAudioDevice)AudioDevice).SetBuffer(Player, openSlBuffer.Data, openSlBuffer.DataSize);
                }

                _buffers.Enqueue((OpenSlAudioBuffer)buffer);
            }
        }

        protected override void DoPlay()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Play(Player);
        }

        protected override void DoPause()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Pause(Player);
        }

        protected override void DoResume()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Play(Player);
        }

        protected override void DoStop()
        {
            ((OpenSlPullingAudioDevice)AudioDevice).Stop(Player);

            lock (_buffers)
            {
                // Emptying the managed queue keeps it matched with the native queue that Stop has
                // just cleared.
                _buffers.Clear();
            }
        }

        protected override void SetVolumeToSource(float volume)
        {
            // The unscaled value is kept, and the device applies the master volume on top of it.
            NativeVolume = volume;
            ((OpenSlPullingAudioDevice)AudioDevice).SetVolume(Player, NativeVolume);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                lock (_buffers)
                {
                    // The flag is set inside the lock, before the player is released, so any poll
                    // pass in progress finishes first.
                    _disposed = true;
                    ((OpenSlPullingAudioDevice)AudioDevice).DoneSlPlayer(Player);
                }
            }

            base.Dispose(disposing);
        }
    }
}
