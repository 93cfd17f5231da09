using System;
using Evtero.Utils;
using System.Threading.Tasks;
using System.Threading;
using System.Runtime.CompilerServices;

namespace Evtero
{
	/// <summary>
	/// Countdown timer driven by a frame pulse: each pulse subtracts its value from the time left,
	/// and reaching zero fires Elapsed. ResetOnComplete reloads the interval after firing, while
	/// OnlyOnce stops and unsubscribes. The static Wait methods wrap a one-shot timer in a Task
	/// that completes when the timer fires or is cancelled through a token.
	/// </summary>
	public class GameTimer
	{
		public enum TimerMode
		{
			OnlyOnce,
			ResetOnComplete
		};

		/// <summary>
		/// Used by constructors without a pulser; it must be set with SetDefaultPulser first, or
		/// Initialize throws.
		/// </summary>
		private static IFramePulse _defaultPulser;

		float _interval;
		IFramePulse _pulser;
		TimerMode _mode;
		/// <summary>
		/// Time left in the current countdown; it starts at firstInterval, and later reloads use
		/// _interval.
		/// </summary>
		double _left;
		bool _isRunning;
		Action<float> _eventHandler;

		/// <summary>
		/// Starts with an empty handler, so Elapsed can be raised without a null check.
		/// </summary>
		public event Action Elapsed = () => { };

		public GameTimer(float firstInterval, float otherIntervals)
		{
			Initialize(firstInterval, otherIntervals, _defaultPulser, TimerMode.ResetOnComplete, true);
		}

		public GameTimer(float interval, TimerMode mode = TimerMode.ResetOnComplete)
		{
			Initialize(interval, interval, _defaultPulser, mode, true);
		}

		public GameTimer(float firstInterval, float otherIntervals, IFramePulse pulser)
		{
			Initialize(firstInterval, otherIntervals, pulser, TimerMode.ResetOnComplete, true);
		}

		public GameTimer(float interval, IFramePulse pulser, TimerMode mode = TimerMode.ResetOnComplete)
		{
			Initialize(interval, interval, pulser, mode, true);
		}

		protected GameTimer(float interval, IFramePulse pulser, bool weak)
		{
			Initialize(interval, interval, pulser ?? _defaultPulser, TimerMode.OnlyOnce, weak);
		}


		void Initialize(float firstInterval, float otherIntervals, IFramePulse pulser, TimerMode mode, bool weak)
		{
			if (pulser == null) throw new InvalidOperationException("GameTimer is not initialized with proper pulser");

			_interval = otherIntervals;

			_pulser = pulser;
			_mode = mode;
			_left = firstInterval;
			_isRunning = true;

			// Weak mode subscribes through WeakEventHandler.Make, which receives the update
			// callback and an unsubscribe action; otherwise Update is subscribed directly.
			if (weak)
			{
				_eventHandler = WeakEventHandler.Make<IFramePulse, GameTimer, float>(pulser, this, (c, t) => c.Update(t), (s, e) => s.FramePulsate -= e);
			}
			else _eventHandler = Update;

			_pulser.FramePulsate += _eventHandler;
		}

		void Update(float time)
		{
			if (!_isRunning) return;

			_left -= time;

			// E.g. 100 with pulses of 16 reaches -12 on the seventh pulse and fires; the overshoot
			// is dropped because Fire reloads the full interval.
			if (_left <= 0) Fire();
		}

		public double Left
		{
			get { return _left; }
		}

		public void Stop()
		{
			_pulser.FramePulsate -= _eventHandler;
			_isRunning = false;
		}

		public void Start()
		{
			if (_isRunning) return;

			// Removing before adding keeps the handler from being subscribed twice; the countdown
			// restarts at _interval, not the first interval.
			_pulser.FramePulsate -= _eventHandler;
			_left = _interval;

			_isRunning = true;

			_pulser.FramePulsate += _eventHandler;
		}

		public void Reset()
		{
			_left = _interval;
		}

		public void ResetTo(float interval)
		{
			_left = interval;
		}

		public void Fire()
		{
			if (!_isRunning) return;

			// State is updated before Elapsed runs, so a handler may call Start, Reset or Stop.
			if (_mode == TimerMode.ResetOnComplete) _left = _interval;
			else Stop();

			Elapsed();
		}

		public static Task Wait(TimeSpan timeSpan, IFramePulse pulseSource,
			CancellationToken cancellationToken = new CancellationToken())
		{
			// The cast drops fractional milliseconds.
			return Wait((int)timeSpan.TotalMilliseconds, pulseSource, cancellationToken);
		}

		public static async Task Wait(int milliseconds, IFramePulse pulseSource,
			CancellationToken cancellationToken = new CancellationToken())
		{
			var taskSource = new TaskCompletionSource<Unit>();

			Action onTimer = () => taskSource.SetResult(Unit.Nothing);

			// The pulse passes elapsed milliseconds, so the interval stays in milliseconds.
			var timer = new GameTimer(milliseconds, pulseSource, true);
			timer.Elapsed += onTimer;

			CancellationTokenRegistration registration = new CancellationTokenRegistration();
			if (cancellationToken.CanBeCanceled)
			{
				// Cancellation detaches the completion handler and cancels the task.
				registration = cancellationToken.Register(() =>
				{
					timer.Elapsed -= onTimer;
					taskSource.TrySetCanceled();
				});
			}

			var awaiter = taskSource.Task;
			try
			{
				await awaiter;
			}
			finally
			{
				registration.Dispose();
				// Keeps the timer reachable until the await ends.
				GC.KeepAlive(timer);
			}
		}

		public static void SetDefaultPulser(IFramePulse pulser)
		{
			_defaultPulser = pulser;
		}
	}
}
