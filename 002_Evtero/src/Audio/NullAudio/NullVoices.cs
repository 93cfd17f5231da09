/*
 * Stands in for a real device. The source voice keeps a queue of buffers, and a one-shot timer
 * lasting the head buffer's play time removes that buffer and raises BufferEnd. Every queue and
 * timer change happens under the queue's lock, because timer callbacks run on another thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Evtero.Audio.NullAudio
{
	/// <summary>
	/// Plays its buffers silently: each takes the time its PCM data lasts, then BufferEnd fires
	/// (on a timer thread) and the next buffer starts.
	/// </summary>
	public class NullSourceVoice : SourceVoice
	{
		readonly Queue<NullAudioBuffer> _buffers = new Queue<NullAudioBuffer>();
		readonly Timer _timer;
		DateTime _bufferStart;
		TimeSpan _bufferLeft;

		public NullSourceVoice(IAudioDevice device, PcmFormat format)
			: base(device, format)
		{
			_timer = new Timer(OnTimer);
		}

		protected override void DoEnqueBuffer(AudioBuffer buffer)
		{
			lock (_buffers)
			{
				_buffers.Enqueue((NullAudioBuffer)buffer);
				// The timer is started only when the new buffer is the only one queued, since an
				// earlier buffer is already being timed.
				if (_buffers.Count == 1 && State == SourceState.Playing) StartHead();
			}
		}

		void StartHead()
		{
			// For example, 176400 bytes of 16-bit stereo at 44100 Hz time out after one second.
			_bufferLeft = PcmFormat.Duration(Format, _buffers.Peek().PcmDataSize);
			Arm();
		}

		void Arm()
		{
			_bufferStart = DateTime.UtcNow;
			_timer.Change(_bufferLeft, Timeout.InfiniteTimeSpan);
		}

		void OnTimer(object state)
		{
			lock (_buffers)
			{
				// A timer firing after a pause or stop does nothing, so no buffer is dropped and
				// no event is raised.
				if (State != SourceState.Playing || _buffers.Count == 0) return;
				_buffers.Dequeue();
			}
			// Handlers run without the lock held. The next buffer is timed only after they return.
			DoBufferEnd();
			lock (_buffers)
			{
				if (State == SourceState.Playing && _buffers.Count > 0) StartHead();
			}
		}

		protected override void DoPlay()
		{
			lock (_buffers)
			{
				if (_buffers.Count > 0) StartHead();
			}
		}

		protected override void DoPause()
		{
			lock (_buffers)
			{
				_timer.Change(Timeout.Infinite, Timeout.Infinite);
				// Keeps only the unplayed part: a 1 s buffer paused after 0.4 s resumes with 0.6 s
				// to go.
				_bufferLeft -= DateTime.UtcNow - _bufferStart;
				if (_bufferLeft < TimeSpan.Zero) _bufferLeft = TimeSpan.Zero;
			}
		}

		protected override void DoResume()
		{
			lock (_buffers)
			{
				if (_buffers.Count > 0) Arm();
			}
		}

		protected override void DoStop()
		{
			lock (_buffers)
			{
				_timer.Change(Timeout.Infinite, Timeout.Infinite);
				// Stop drops the queued buffers, unlike Pause.
				_buffers.Clear();
			}
		}

		protected override void SetVolume(float volume)
		{
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing) _timer.Dispose();
		}
	}

	/// <summary>
	/// Holds no native resource, so setting its volume and disposing it do nothing.
	/// </summary>
	public class NullSubmixVoice : SubmixVoice
	{
		public NullSubmixVoice(IAudioDevice device)
			: base(device)
		{
		}

		protected override void SetVolume(float volume)
		{
		}

		protected override void Dispose(bool disposing)
		{
		}
	}
}
