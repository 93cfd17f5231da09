/*
 * Plays a Bink video whose audio goes through a submix voice. The factory opens the stream. The
 * constructor hooks volume changes on both the submix and its device's mastering voice, takes a
 * reference on the shared decoder thread and starts native asynchronous frame decoding on that
 * thread. The effective volume is the product of master, submix and own volume, reapplied whenever
 * any of the three changes.
 */
using System;
using System.IO;
using Evtero.Internal.NativeBindings.Bink;
using Evtero.Audio;
using Evtero.Utils;
using Evtero.Dev;

namespace Evtero.Video.Bink
{
	public partial class BinkAudioSyncedVideoDecoder : BinkVideoDecoderBase, IAudioSyncedVideoDecoder
	{
		readonly BinkVideoDecoderThread _thread;
		readonly SubmixVoice _voice;
		readonly MasteringVoice _masteringVoice;

		float _volume;
		bool _haveFrame;

		protected BinkAudioSyncedVideoDecoder(IntPtr binkHandle, BinkVideoDecoderThread thread, SubmixVoice voice)
			: base(binkHandle)
		{
			// 获取对应混音器
			_volume = 1f;
			_masteringVoice = voice.AudioDevice.MasteringVoice;
			_masteringVoice.VolumeChanged += _masteringVoice_VolumeChanged;
			_voice = voice;
			_voice.VolumeChanged += _voice_VolumeChanged;


			// 获取播放线程
			_thread = thread;
			thread.Retain();
			
			// 设置音量
			SetVolume(BinkHandle, _masteringVoice.Volume, _voice.Volume, _volume);

			// 开始异步更新
			BinkNativeWrapper.NativeMethods.BinkDoFrameAsync(BinkHandle, _thread.ThreadIndex, _thread.ThreadIndex);
		}

		public static BinkAudioSyncedVideoDecoder CreateAudioSyncedVideoDecoder(Stream stream, int bufferSize, BinkVideoDecoderThread thread, SubmixVoice voice)
		{
			var openOptions = new BinkNativeWrapper.BINK_OPEN_OPTIONS();
			var stub = new BinkIoSystem(stream, bufferSize);
			var result = OpenBinkHandle(ref openOptions, 0, stub.Handle);
			if (result != IntPtr.Zero) {
				return new BinkAudioSyncedVideoDecoder(result, thread, voice);
			}
			// On failure the IO adapter is disposed here, which also releases its reference on the
			// stream, and null is returned.
			stub.Dispose();
			return null;
		}

		static void SetVolume(IntPtr handle, float masterVolume, float submixVolume, float volume)
		{
			// The product is scaled to fixed point where 1.0 is 32768, so master 1, submix 0.5 and
			// own 0.5 give 0.25 × 32768 = 8192.
			BinkNativeWrapper.NativeMethods.BinkSetVolume(handle, 0, (int)(masterVolume * submixVolume * volume * 32768f));
		}

		void _voice_VolumeChanged(float volume)
		{
			SetVolume(BinkHandle, _masteringVoice.Volume, volume, _volume);
		}

		void _masteringVoice_VolumeChanged(float masterVolume)
		{
			SetVolume(BinkHandle, masterVolume, _voice.Volume, _volume);
		}

		#region IAudioSyncedVideoDecoder 成员

		public VideoDescription Description
		{
			get { return VideoDescription; }
		}

		public void SetVolume(float volume)
		{
			_volume = volume;
			SetVolume(BinkHandle, _masteringVoice.Volume, _voice.Volume, _volume);
		}

		VideoFrameRaw TryGetCurrentFrame()
		{
			if (!_haveFrame) {
				return null;
			}
			return GetCurrentFrame();
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// The volume handlers are detached before base.Dispose closes the handle, and then the
			// thread reference taken in the constructor is returned.
			if (disposing) {
				_voice.VolumeChanged -= _voice_VolumeChanged;
				_masteringVoice.VolumeChanged -= _masteringVoice_VolumeChanged;
				base.Dispose(true);

				_thread.Release();
			}
		}
	}
}
