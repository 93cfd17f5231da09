/*
 * Playback state machine shared by players. Play, Pause, Resume and Stop each take StateLock,
 * check the current state and only then call the subclass hook, so hooks run only on valid
 * transitions. Play gets a voice from PrepareVoice, routes it to the current category's submix
 * voice, applies the stored volume and passes a fresh cancellation token to DoPlay.
 * DoPlayingFinish has the marshaller run Stop and raise PlayingFinished, unless that token was
 * cancelled first.
 */
using System;
using System.Threading;
using Evtero.Audio;
using Evtero.Dev;

namespace Evtero.AudioPlayers
{
    public abstract class AbstractPlayer : AudioObject
    {
        public readonly VoiceManager VoiceManager;
        public readonly SubmixVoiceManager SubmixVoiceManager;
        private readonly IMarshaller _marshaller;
        /// <summary>
        /// Guards _state together with the voice and token fields, and subclasses may lock it as
        /// well.
        /// </summary>
        protected readonly object StateLock;
        private VoiceCategory _voiceCategory;
        private SubmixVoice _submixVoice;
        private SourceVoice _audioVoice;
        private CancellationTokenSource _cancellationTokenSource;
        private PlayerState _state;
        private float _volume;
        public bool Looping;

        public event Action PlayingFinished;

        public VoiceCategory VoiceCategory
        {
            get { return _voiceCategory; }
            set
            {
                if (_voiceCategory == value) return;
                _voiceCategory = value;
                // Only later Play calls use the new submix voice; a voice already playing keeps
                // its current output.
                _submixVoice = SubmixVoiceManager.GetVoice(_voiceCategory);
            }
        }

        protected abstract SourceVoice PrepareVoice();

        protected abstract void DoPlay(CancellationToken token);
        protected abstract void DoStop();
        protected abstract void DoPause();
        protected abstract void DoResume();

        protected AbstractPlayer(AudioSupport support, IMarshaller marshaller) : base(support.AudioDevice)
        {
            VoiceManager = support.VoiceManager;
            SubmixVoiceManager = support.SubmixVoiceManager;
            _marshaller = marshaller;
            Looping = false;
            StateLock = new object();
            _volume = 1;
            VoiceCategory = VoiceCategory.None;
        }

        public void Play()
        {
            lock (StateLock)
            {
                if (_state != PlayerState.Stopped) return;
                _audioVoice = PrepareVoice();
                // A null voice leaves the state at Stopped, so Play can be called again later.
                if (_audioVoice == null) return;
                _state = PlayerState.Playing;
                _audioVoice.OutputVoice = _submixVoice;
                _audioVoice.Volume = _volume;
                _cancellationTokenSource = new CancellationTokenSource();
                DoPlay(_cancellationTokenSource.Token);
            }
        }

        public void Pause()
        {
            lock (StateLock)
            {
                if (_state != PlayerState.Playing) return;
                _state = PlayerState.Paused;
                DoPause();
            }
        }

        public void Resume()
        {
            lock (StateLock)
            {
                if (_state != PlayerState.Paused) return;
                _state = PlayerState.Playing;
                DoResume();
            }
        }

        public void Stop()
        {
            lock (StateLock)
            {
                if (_state == PlayerState.Stopped || _state == PlayerState.Disposed) return;
                _state = PlayerState.Stopped;
                // Cancelling before DoStop lets a finish callback already queued through
                // DoPlayingFinish see the cancelled token and skip its own Stop and event.
                _cancellationTokenSource.Cancel();
                DoStop();
                _cancellationTokenSource.Dispose();
                _audioVoice = null;
            }
        }

        public float Volume
        {
            get { return _volume; }
            set
            {
                // Equal values are ignored. Otherwise the level goes to the current voice, if
                // there is one, and later Play calls apply it to their new voice.
                if (_volume == value) return;
                _volume = value;
                var voice = _audioVoice;
                if (voice != null) voice.Volume = _volume;
            }
        }

        public PlayerState State
        {
            get { return _state; }
        }

        protected void DoPlayingFinish(CancellationToken token)
        {
            // Runs through the marshaller, so Stop and PlayingFinished happen wherever the
            // marshaller runs them rather than on the calling thread.
            _marshaller.MarshalAsync(() =>
                {
                    if (token.IsCancellationRequested) return;
                    Stop();
                    if (PlayingFinished != null) PlayingFinished();
                    Log.WriteLine("{0} playing finished", GetType().Name);
                });
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposing) return;
            // Stop releases playback first; the Disposed state then makes later Play, Pause,
            // Resume and Stop calls return early.
            Stop();
            lock (StateLock)
            {
                _state = PlayerState.Disposed;
            }
        }
    }
}
