/*
 * Streams video through a buffering pipeline. A pumper reads fixed-size chunks from the source in
 * BufferedStream into a waitable circular buffer, and a precaching stream reads from that buffer
 * and replaces the inherited Stream. Buffer-state, end and error notifications from the precaching
 * stream are handed to Game.MarshalAsync. They update IsBuffering, Stopped and Paused and raise
 * this object's events from inside those callbacks. Updates are suspended while buffering.
 */
using System;
using System.IO;
using Evtero.Utils;

namespace Evtero.Scene.V2
{
    public class VideoBufferedStreamingSceneObject : VideoStreamingSceneObject
    {
        private CircularBufferPumper _pumper;

        public readonly Reference<Stream> BufferedStream;

        public int BufferCapacity, ChunkSize, TailSize, Edge;

        bool _isBuffering;
        bool _stopped;

        public event Action<Exception> ExceptionOccured;

        public event Action StreamEnded;

        public event Action<bool> BufferingChanged;

        public VideoBufferedStreamingSceneObject(Game game)
            : base(game)
        {
            BufferedStream = new Reference<Stream>();
            // 524288 holds 128 chunks of the 4096 default. TailSize and Edge copy ChunkSize here,
            // so changing ChunkSize later does not move them.
            BufferCapacity = 524288;
            ChunkSize = 4096;
            TailSize = ChunkSize;
            Edge = ChunkSize;
        }

        public bool IsBuffering
        {
            get
            {
                return _isBuffering;
            }
            private set
            {
                // The event fires only on an actual change, so repeated Buffering or Full
                // notifications do not raise it again.
                if (_isBuffering != value)
                {
                    _isBuffering = value;

                    if (BufferingChanged != null)
                        BufferingChanged(_isBuffering);
                }
            }
        }

        public bool Stopped { get { return _stopped; } }

        protected override bool CanUpdate
        {
            get
            {
                return base.CanUpdate && !_isBuffering;
            }
        }

        protected override void OnInitialize()
        {
            // Without a source in BufferedStream no pipeline is built and Stream keeps whatever it
            // already held.
            if (BufferedStream.Value != null)
            {
                var circularBuffer = new WaitableCircularBuffer(BufferCapacity);
                var precachedStream = new PrecacheBufferedStream(TailSize, Edge, circularBuffer);
                _pumper = new CircularBufferPumper(ChunkSize, BufferedStream.Value, circularBuffer);

                precachedStream.ExceptionOccured += Stream_ExceptionOccured;
                precachedStream.StreamEnded += Stream_StreamEnded;
                precachedStream.BufferStateChanged += Stream_BufferStateChanged;

                // This happens before base.OnInitialize, so the precaching stream is already in
                // Stream when the base initialization runs.
                Stream.ReAssign(precachedStream);
            }

            base.OnInitialize();
        }

        void Stream_BufferStateChanged(BufferState state)
        {
            if (state == BufferState.Buffering)
            {
                this.Game.MarshalAsync(() =>
                    {
                        IsBuffering = true;
                    });
            }
            else if (state == BufferState.Full)
            {
                this.Game.MarshalAsync(() =>
                    {
                        IsBuffering = false;
                    });
            }
        }

        protected override void OnDeinitialize()
        {
            // The pumper is disposed before the base deinitializes, and Stream is cleared only
            // after the base has finished.
            if (_pumper != null)
                _pumper.Dispose();

            base.OnDeinitialize();

            Stream.ReAssign(null);
        }

        void Stream_StreamEnded(PrecacheBufferedStream stream)
        {
            // The handler unsubscribes itself, so only the first end notification is handled.
            // Inside the marshaled callback, clearing IsBuffering also raises
            // BufferingChanged(false) if it was true.
            stream.StreamEnded -= Stream_StreamEnded;

            this.Game.MarshalAsync(() =>
                {
                    _stopped = true;
                    Paused = false;
                    IsBuffering = false;

                    if (StreamEnded != null)
                        StreamEnded();
                });
        }

        private void Stream_ExceptionOccured(PrecacheBufferedStream stream, Exception obj)
        {
            // Like the end handler, this one detaches after the first error and marks the object
            // stopped and unpaused before raising ExceptionOccured with the original exception.
            stream.ExceptionOccured -= Stream_ExceptionOccured;

            this.Game.MarshalAsync(() =>
                {
                    _stopped = true;
                    Paused = false;
                    IsBuffering = false;

                    if (ExceptionOccured != null)
                        ExceptionOccured(obj);
                });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                BufferedStream.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
