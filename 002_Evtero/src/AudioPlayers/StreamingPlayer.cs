/*
 * Streams decoded audio through a small ring of fixed-size buffers on a long-running background
 * task. Decode fills and queues the first buffer and starts the voice. DecodeLoop then refills
 * buffers as BufferEnd releases a semaphore for each buffer the voice has finished. When the
 * decoder runs dry, Looping rewinds the decoder; otherwise the task waits for the queued buffers
 * to drain and reports the end. Stop cancels the token, wakes the task and waits for it before
 * freeing the voice.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Evtero.Audio;
using Evtero.Dev;

namespace Evtero.AudioPlayers
{
    public class StreamingPlayer : AbstractPlayer
    {
        /// <summary>
        /// Scratch array the decoder writes into before each copy to an AudioBuffer; its length is
        /// also the size of every AudioBuffer.
        /// </summary>
        private readonly byte[] _ioBuffer;
        private readonly AudioBuffer[] _allBuffers;
        /// <summary>
        /// _freeBuffers holds buffers not queued on the voice, and _playingBuffers holds queued
        /// ones in submission order, so the oldest is reused first.
        /// </summary>
        private readonly Queue<AudioBuffer> _freeBuffers;
        private readonly Queue<AudioBuffer> _playingBuffers; 
        private readonly object _lockObject;
        private SourceVoice _sourceVoice;
        private Semaphore _semaphore;
        private Task _decodeTask;
        public IAudioDecoder Decoder;

        public StreamingPlayer(AudioSupport support, IMarshaller marshaller, 
            int buffersCount = 3, int bufferSize = 48000) : base(support, marshaller)
        {
            _ioBuffer = new byte[bufferSize];
            _lockObject = new object();
            _freeBuffers = new Queue<AudioBuffer>();
            _playingBuffers = new Queue<AudioBuffer>();
            _allBuffers = new AudioBuffer[buffersCount];
            for (int i = 0; i < buffersCount; i++)
            {
                _allBuffers[i] = AudioDevice.CreateAudioBuffer(_ioBuffer.Length);
            }
        }

        private void PrepareBuffers()
        {
            Decoder.Seek(0);
            _freeBuffers.Clear();
            _playingBuffers.Clear();
            for (int i = 0; i < _allBuffers.Length; i++)
            {
                _freeBuffers.Enqueue(_allBuffers[i]);
            }
            var _ = _freeBuffers.Peek();
            var read = Decoder.Read(_ioBuffer, 0, _ioBuffer.Length);
            if (read > 0)
            {
                _.SetData(Decoder.Format, _ioBuffer, read);
                // Only the first buffer is filled here; an empty decoder leaves _playingBuffers
                // empty, and Decode then skips playback.
                _playingBuffers.Enqueue(_freeBuffers.Dequeue());
            }
        }

        private void Decode(CancellationToken cancellationToken)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                PrepareBuffers();
                if (!cancellationToken.IsCancellationRequested && _playingBuffers.Count > 0)
                {
                    _sourceVoice.EnqueBuffer(_playingBuffers.Peek());
                    _sourceVoice.Play();
                    DecodeLoop(cancellationToken);
                    WaitPlayingBuffers(cancellationToken);
                }
            }
            DoPlayingFinish(cancellationToken);
        }

        private void DecodeLoop(CancellationToken cancellationToken)
        {
            while (true)
            {
                if (cancellationToken.IsCancellationRequested) break;
                AudioBuffer buffer;
                if (_freeBuffers.Count == 0)
                {
                    // With no free buffer the task blocks until a BufferEnd release, then reuses
                    // the oldest queued buffer.
                    _semaphore.WaitOne();
                    buffer = _playingBuffers.Dequeue();
                    // CancelDecoding also releases the semaphore, so the token is checked again
                    // before the decoder is read.
                    if (cancellationToken.IsCancellationRequested) break;
                }
                else buffer = _freeBuffers.Dequeue();
                var read = Decoder.Read(_ioBuffer, 0, _ioBuffer.Length);
                if (read > 0)
                {
                    buffer.SetData(Decoder.Format, _ioBuffer, read);
                    _sourceVoice.EnqueBuffer(buffer);
                    _playingBuffers.Enqueue(buffer);
                }
                else
                {
                    _freeBuffers.Enqueue(buffer);
                    if (Looping) Decoder.Seek(0);
                    else break;
                }
            }
        }

        private void WaitPlayingBuffers(CancellationToken cancellationToken)
        {
            // Waits for one BufferEnd per buffer still queued; nothing is dequeued here, so the
            // count stays fixed.
            for (int i = 0; i < _playingBuffers.Count; i++)
            {
                if (cancellationToken.IsCancellationRequested) break;
                _semaphore.WaitOne();
            }
        }

        private void StartDecoding(CancellationToken token)
        {
            _semaphore = new Semaphore(0, int.MaxValue);
            // The task runs outside the caller's lock, and StartNew gets CancellationToken.None,
            // so cancellation is seen only through the loop's own checks.
            _decodeTask = Task.Factory.StartNew(() => Decode(token), CancellationToken.None,
                                                TaskCreationOptions.LongRunning | TaskCreationOptions.DenyChildAttach,
                                                TaskScheduler.Default);
        }

        private void CancelDecoding()
        {
            // The extra release wakes a task blocked in WaitOne so it sees the cancelled token;
            // Wait then blocks until the task has exited.
            _semaphore.Release();
            _decodeTask.Wait();
        }

        protected override SourceVoice PrepareVoice()
        {
            return Decoder != null
                       ? _sourceVoice = VoiceManager.AllocateSourceVoice(Decoder.Format)
                       : null;
        }

        protected override void DoPlay(CancellationToken token)
        {
            _sourceVoice.BufferEnd += _sourceVoice_BufferEnd;
            StartDecoding(token);
        }

        void _sourceVoice_BufferEnd()
        {
            lock (_lockObject)
            {
                // The null check under _lockObject keeps a late BufferEnd from releasing a
                // semaphore that DoStop has already disposed.
                if (_semaphore != null)
                    _semaphore.Release();
            }
        }

        protected override void DoStop()
        {
            _sourceVoice.BufferEnd -= _sourceVoice_BufferEnd;
            CancelDecoding();
            _sourceVoice.Stop();
            VoiceManager.FreeAudioVoice(_sourceVoice);
            lock (_lockObject)
            {
                _semaphore.Dispose();
                _semaphore = null;
            }
        }

        protected override void DoPause()
        {
            _sourceVoice.Pause();
        }

        protected override void DoResume()
        {
            _sourceVoice.Resume();
        }

        protected override void Dispose(bool disposing)
        {
            // Base Dispose runs Stop, so decoding has finished before the buffers are disposed.
            base.Dispose(disposing);
            if (!disposing) return;
            for (int i = 0; i < _allBuffers.Length; i++)
            {
                _allBuffers[i].Dispose();
            }
        }
    }
}
