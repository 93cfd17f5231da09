/*
 * Base audio device that keeps track of every source voice it creates so they can be paused and
 * resumed together. Voices from CreateSourceVoice are added to a shared list under its lock and
 * removed again when they raise Disposed. Pause remembers only the voices that were playing.
 * Resume restarts just those and then forgets them.
 */
using System.Collections.Generic;

namespace Evtero.Audio
{
    public abstract class AbstractAudioDevice : Disposable, IAudioDevice
    {
        /// <summary>
        /// Voices that were playing at the last Pause; guarded by the lock on AllAudioVoices.
        /// </summary>
        private readonly List<SourceVoice> _voiceForResume;
        protected readonly List<SourceVoice> AllAudioVoices;
        public abstract AudioDeviceInfo Info { get; }

        protected AbstractAudioDevice()
        {
            _voiceForResume = new List<SourceVoice>();
            AllAudioVoices = new List<SourceVoice>(10);
        }

        public abstract SubmixVoice CreateSubmixVoice();
        public abstract AudioBuffer CreateAudioBuffer(int size);

        public SourceVoice CreateSourceVoice(PcmFormat format)
        {
            var voice = CreateSourceVoiceInternal(format);
            if (voice != null)
            {
                voice.Disposed += SourceVoice_Disposed;
                lock (AllAudioVoices)
                {
                    AllAudioVoices.Add(voice);
                }
            }
            return voice;
        }

        protected abstract SourceVoice CreateSourceVoiceInternal(PcmFormat format);

        public MasteringVoice MasteringVoice { get; protected set; }

        public void Pause()
        {
            lock (AllAudioVoices)
            {
                for (int i = 0; i < AllAudioVoices.Count; i++)
                {
                    var voice = AllAudioVoices[i];
                    // Every voice is paused but only playing ones are recorded, so a voice that
                    // was already paused or stopped stays that way after Resume.
                    if (voice.State == SourceState.Playing)
                        _voiceForResume.Add(voice);
                    voice.Pause();
                }
            }
        }

        public void Resume()
        {
            lock (AllAudioVoices)
            {
                for (int i = 0; i < _voiceForResume.Count; i++)
                {
                    _voiceForResume[i].Resume();
                }
                _voiceForResume.Clear();
            }
        }

        private void SourceVoice_Disposed(SourceVoice obj)
        {
            // Unsubscribing first means the device keeps no handler on a voice that is going away.
            obj.Disposed -= SourceVoice_Disposed;
            lock (AllAudioVoices)
            {
                AllAudioVoices.Remove(obj);
                _voiceForResume.Remove(obj);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the mastering voice is disposed here; the source voices in the list are not
            // disposed by the device.
            if (disposing && MasteringVoice != null) MasteringVoice.Dispose();
        }
    }
}
