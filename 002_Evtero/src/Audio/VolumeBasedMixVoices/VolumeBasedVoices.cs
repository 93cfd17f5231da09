namespace Evtero.Audio.VolumeBasedMixVoices
{
	/// <summary>
	/// For devices without a mixer of their own: a source voice sounds at its own volume times
	/// its submix's and the mastering voice's, set on the native source.
	/// </summary>
	public abstract class VolumeBasedSourceVoice : SourceVoice
	{
		SubmixVoice _listened;

		protected VolumeBasedSourceVoice(IAudioDevice device, PcmFormat format)
			: base(device, format)
		{
			if (device.MasteringVoice != null) device.MasteringVoice.VolumeChanged += OnMixVolumeChanged;
		}

		protected abstract void SetVolumeToSource(float volume);

		public float EffectiveVolume
		{
			get
			{
				float v = Volume;
				if (OutputVoice != null) v *= OutputVoice.Volume;
				if (AudioDevice.MasteringVoice != null) v *= AudioDevice.MasteringVoice.Volume;
				return v;
			}
		}

		protected override void SetVolume(float volume)
		{
			SetVolumeToSource(EffectiveVolume);
		}

		protected override void OnOutputVoiceChanged()
		{
			if (_listened != null) _listened.VolumeChanged -= OnMixVolumeChanged;
			_listened = OutputVoice;
			if (_listened != null) _listened.VolumeChanged += OnMixVolumeChanged;
			SetVolumeToSource(EffectiveVolume);
		}

		void OnMixVolumeChanged(float volume)
		{
			SetVolumeToSource(EffectiveVolume);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (_listened != null) _listened.VolumeChanged -= OnMixVolumeChanged;
				if (AudioDevice.MasteringVoice != null) AudioDevice.MasteringVoice.VolumeChanged -= OnMixVolumeChanged;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A submix that only carries a volume for its source voices.
	/// </summary>
	public class VolumeBasedSubmixVoice : SubmixVoice
	{
		public VolumeBasedSubmixVoice(IAudioDevice device)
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

	/// <summary>
	/// A mastering voice that only carries the overall volume.
	/// </summary>
	public class VolumeBasedMasteringVoice : MasteringVoice
	{
		public VolumeBasedMasteringVoice(IAudioDevice device)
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
