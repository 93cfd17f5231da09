/*
 * Plays one SoundResource through a source voice allocated for the resource's format. Each time
 * the buffer ends, it enqueues the same buffer again while Looping, or otherwise reports playback
 * finished. PrepareVoice must run before DoPlay. DoPlay adds a buffer reference that DoStop
 * releases along with the voice.
 */
#region using
using System;
using System.Threading;
using Evtero.Audio;
using Evtero.Utils;
#endregion

namespace Evtero.AudioPlayers
{
	public class SoundPlayer : AbstractPlayer
	{
		public SoundResource SoundResource;
		
		public SoundPlayer (AudioSupport support, IMarshaller marshaller)
			: base(support, marshaller)
		{
		}
		
		AudioBuffer _buffer;
		SourceVoice _sourceVoice;

		protected void BufferEndCallBack (CancellationToken token)
		{
			if (Looping)
				_sourceVoice.EnqueBuffer (_buffer);
			else
				DoPlayingFinish (token);
		}
		
		Action _callback;
		
		protected override SourceVoice PrepareVoice ()
		{
			// With no resource set, no voice is allocated and null is returned.
			return SoundResource != null ?
				(_sourceVoice = VoiceManager.AllocateSourceVoice (SoundResource.Format)) :
				null;
		}

		protected override void DoPlay (CancellationToken token)
		{
			_buffer = SoundResource.AudioBuffer;
			_buffer.AddReference ();
		
			// The delegate is kept so DoStop can unsubscribe this exact instance; a new lambda
			// would not detach.
			_callback = () => BufferEndCallBack (token);
			_sourceVoice.BufferEnd += _callback;
			_sourceVoice.EnqueBuffer (_buffer);
			_sourceVoice.Play ();
		}

		protected override void DoStop ()
		{
			// The handler is detached before stopping so a later buffer end cannot enqueue the
			// buffer again or report finish.
			_sourceVoice.BufferEnd -= _callback;
			_sourceVoice.Stop ();

			VoiceManager.FreeAudioVoice (_sourceVoice);
			_buffer.Release ();
		}

		protected override void DoPause ()
		{
			_sourceVoice.Pause ();
		}

		protected override void DoResume ()
		{
			_sourceVoice.Resume ();
		}
		
	}
}
