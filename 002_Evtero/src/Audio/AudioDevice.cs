using System;
using System.IO;
using Evtero.Utils;

namespace Evtero.Audio
{
	/// <summary>
	/// The sound output: source voices play PCM buffers into submix voices, mixed into the
	/// mastering voice.
	/// </summary>
	public interface IAudioDevice : IDisposable
	{
		AudioDeviceInfo Info { get; }
		MasteringVoice MasteringVoice { get; }
		SourceVoice CreateSourceVoice(PcmFormat format);
		SubmixVoice CreateSubmixVoice();
		AudioBuffer CreateAudioBuffer(int size);
		/// <summary>
		/// Pauses the playing voices; Resume plays them on.
		/// </summary>
		void Pause();
		void Resume();
	}

	public class AudioDeviceInfo
	{
		public RenderingApi RenderingApi;
	}

	/// <summary>
	/// Layout of PCM samples: bits a sample, channels and samples a second.
	/// </summary>
	public struct PcmFormat
	{
		public int Bits;
		public int Channels;
		public int SampleRate;

		public PcmFormat(int bits, int channels, int sampleRate)
		{
			Bits = bits;
			Channels = channels;
			SampleRate = sampleRate;
		}

		/// <summary>
		/// Bytes of one sample frame (a sample of every channel).
		/// </summary>
		public int BlockAlign
		{
			get { return Bits / 8 * Channels; }
		}

		/// <summary>
		/// Bytes that duration of sound takes in the format: 16-bit stereo at 44100 Hz for one
		/// second is 176400.
		/// </summary>
		public static int SizeInBytes(PcmFormat format, TimeSpan duration)
		{
			return (int)(format.SampleRate * duration.TotalSeconds) * format.BlockAlign;
		}

		/// <summary>
		/// How long size bytes of sound in the format play.
		/// </summary>
		public static TimeSpan Duration(PcmFormat format, int size)
		{
			var bytesPerSecond = format.SampleRate * format.BlockAlign;
			return bytesPerSecond <= 0 ? TimeSpan.Zero : TimeSpan.FromSeconds((double)size / bytesPerSecond);
		}
	}

	public enum SourceState
	{
		Stopped,
		Playing,
		Paused
	}

	/// <summary>
	/// A voice that plays the PCM buffers queued to it, one after another; BufferEnd fires as
	/// each finishes.
	/// </summary>
	public abstract class SourceVoice : AudioVoice
	{
		public readonly PcmFormat Format;
		SourceState _state;
		SubmixVoice _outputVoice;

		public event Action BufferEnd;
		public event Action<SourceVoice> Disposed;

		protected SourceVoice(IAudioDevice device, PcmFormat format)
			: base(device)
		{
			Format = format;
		}

		public SourceState State
		{
			get { return _state; }
		}

		/// <summary>
		/// The submix the voice plays into; null plays straight into the mastering voice.
		/// </summary>
		public SubmixVoice OutputVoice
		{
			get { return _outputVoice; }
			set
			{
				_outputVoice = value;
				OnOutputVoiceChanged();
			}
		}

		protected virtual void OnOutputVoiceChanged()
		{
		}

		public void EnqueBuffer(AudioBuffer buffer)
		{
			DoEnqueBuffer(buffer);
		}

		public void Play()
		{
			if (_state == SourceState.Playing) return;
			_state = SourceState.Playing;
			DoPlay();
		}

		public void Pause()
		{
			if (_state != SourceState.Playing) return;
			_state = SourceState.Paused;
			DoPause();
		}

		public void Resume()
		{
			if (_state != SourceState.Paused) return;
			_state = SourceState.Playing;
			DoResume();
		}

		/// <summary>
		/// Stops and drops the queued buffers.
		/// </summary>
		public void Stop()
		{
			if (_state == SourceState.Stopped) return;
			_state = SourceState.Stopped;
			DoStop();
		}

		protected void DoBufferEnd()
		{
			var h = BufferEnd;
			if (h != null) h();
		}

		protected abstract void DoEnqueBuffer(AudioBuffer buffer);
		protected abstract void DoPlay();
		protected abstract void DoPause();
		protected abstract void DoResume();
		protected abstract void DoStop();

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				Stop();
				var h = Disposed;
				if (h != null) h(this);
			}
		}
	}

	/// <summary>
	/// A voice that source voices play into, so a group of them shares one volume.
	/// </summary>
	public abstract class SubmixVoice : AudioVoice
	{
		protected SubmixVoice(IAudioDevice device)
			: base(device)
		{
		}
	}

	/// <summary>
	/// A channel of generated sound: the value of each sample, from -1 to 1.
	/// </summary>
	public interface IChannelStream
	{
		float ReadSample(int sample);
	}

	/// <summary>
	/// A sound to generate: its format and length, the channel streams and the amplitude (0..1).
	/// The right channel is used by stereo formats only.
	/// </summary>
	public class SoundDescription
	{
		public PcmFormat Format;
		public TimeSpan Duration;
		public IChannelStream LeftMonoChannel;
		public IChannelStream RightChannel;
		public float Amplitude = 1;
	}

	/// <summary>
	/// Decodes an encoded sound to PCM.
	/// </summary>
	public interface IAudioDecoder : IDisposable
	{
		PcmFormat Format { get; }
		/// <summary>
		/// Bytes of the whole decoded sound.
		/// </summary>
		long PcmLength { get; }
		int Read(byte[] buffer, int offset, int count);
		void Seek(long pcmOffset);
	}

	public interface IAudioDecoderProvider
	{
		/// <summary>
		/// Null when the stream is in no format the provider decodes.
		/// </summary>
		IAudioDecoder GetAudioDecoder(Stream stream);
	}

	/// <summary>
	/// A decoded sound held in one audio buffer.
	/// </summary>
	public class SoundResource : AudioResource
	{
		public readonly PcmFormat Format;
		public readonly AudioBuffer AudioBuffer;

		public SoundResource(IAudioDevice audioDevice, PcmFormat format, AudioBuffer buffer)
			: base(audioDevice)
		{
			Format = format;
			AudioBuffer = buffer;
			AudioBuffer.AddReference();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Utils.DisposableExtension.Release(AudioBuffer);
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Groups of sounds sharing a submix voice.
	/// </summary>
	public enum VoiceCategory
	{
		None,
		Music,
		Sound,
		Speech
	}
}
