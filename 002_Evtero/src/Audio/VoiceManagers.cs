using System;
using System.Collections.Generic;

namespace Evtero.Audio
{
	/// <summary>
	/// Hands out source voices, at most the given number at once; a freed voice is kept and
	/// given again for its format.
	/// </summary>
	public class VoiceManager : Disposable
	{
		readonly IAudioDevice _device;
		readonly int _maxVoices;
		readonly List<SourceVoice> _free = new List<SourceVoice>();
		readonly List<SourceVoice> _used = new List<SourceVoice>();

		public VoiceManager(IAudioDevice device, int maxVoices)
		{
			_device = device;
			_maxVoices = maxVoices;
		}

		public int UsedVoices
		{
			get { lock (_free) return _used.Count; }
		}

		public int ManagedVoices
		{
			get { lock (_free) return _used.Count + _free.Count; }
		}

		/// <summary>
		/// Null when all voices are in use.
		/// </summary>
		public SourceVoice AllocateSourceVoice(PcmFormat format)
		{
			lock (_free)
			{
				for (int i = 0; i < _free.Count; i++)
				{
					var f = _free[i].Format;
					if (f.Bits == format.Bits && f.Channels == format.Channels && f.SampleRate == format.SampleRate)
					{
						var voice = _free[i];
						_free.RemoveAt(i);
						_used.Add(voice);
						return voice;
					}
				}
				if (_used.Count >= _maxVoices) return null;
				// A free voice of another format gives its place to a new one.
				if (_used.Count + _free.Count >= _maxVoices)
				{
					_free[0].Dispose();
					_free.RemoveAt(0);
				}
				var created = _device.CreateSourceVoice(format);
				if (created != null) _used.Add(created);
				return created;
			}
		}

		public void FreeAudioVoice(SourceVoice voice)
		{
			lock (_free)
			{
				if (voice == null || !_used.Remove(voice)) return;
				voice.Stop();
				voice.OutputVoice = null;
				voice.Volume = 1;
				_free.Add(voice);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			lock (_free)
			{
				foreach (var v in _used) v.Dispose();
				foreach (var v in _free) v.Dispose();
				_used.Clear();
				_free.Clear();
			}
		}
	}

	/// <summary>
	/// One submix voice a voice category, made when first asked for; None has no submix.
	/// </summary>
	public class SubmixVoiceManager : Disposable
	{
		readonly IAudioDevice _device;
		readonly Dictionary<VoiceCategory, SubmixVoice> _voices = new Dictionary<VoiceCategory, SubmixVoice>();

		public SubmixVoiceManager(IAudioDevice device)
		{
			_device = device;
		}

		public SubmixVoice GetVoice(VoiceCategory category)
		{
			if (category == VoiceCategory.None) return null;
			lock (_voices)
			{
				SubmixVoice voice;
				if (!_voices.TryGetValue(category, out voice))
				{
					voice = _device.CreateSubmixVoice();
					_voices.Add(category, voice);
				}
				return voice;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			lock (_voices)
			{
				foreach (var v in _voices.Values) v.Dispose();
				_voices.Clear();
			}
		}
	}

	/// <summary>
	/// Keeps the sound resources made on the device by name, so each is decoded once.
	/// </summary>
	public class SoundResourceManager : Disposable
	{
		readonly IAudioDevice _device;
		readonly Dictionary<string, SoundResource> _resources = new Dictionary<string, SoundResource>();

		public SoundResourceManager(IAudioDevice device)
		{
			_device = device;
		}

		public IAudioDevice AudioDevice
		{
			get { return _device; }
		}

		protected override void Dispose(bool disposing)
		{
			if (!disposing) return;
			lock (_resources)
			{
				foreach (var r in _resources.Values) r.Dispose();
				_resources.Clear();
			}
		}
	}
}
