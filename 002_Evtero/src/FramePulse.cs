using System;

namespace Evtero
{
	/// <summary>
	/// Fires FramePulsate once a frame with the frame's elapsed milliseconds.
	/// </summary>
	public interface IFramePulse
	{
		event Action<float> FramePulsate;
	}

	/// <summary>
	/// A frame pulse driven from outside: each Pulsate call fires it.
	/// </summary>
	public interface IManualFramePulse : IFramePulse
	{
		void Pulsate(uint frameUid, float elapsedMilliseconds);
	}

	public class ManualFramePulse : IManualFramePulse
	{
		public event Action<float> FramePulsate;

		/// <summary>
		/// Id of the last frame pulsed.
		/// </summary>
		public uint FrameUid { get; private set; }

		public void Pulsate(uint frameUid, float elapsedMilliseconds)
		{
			FrameUid = frameUid;
			var h = FramePulsate;
			if (h != null) h(elapsedMilliseconds);
		}
	}

	/// <summary>
	/// A manual pulse that watches whether it is still pulsed: while monitoring, a frame of the
	/// source pulse that passes without a Pulsate here (its owner stopped updating) fires
	/// PausePulsate once, and the next Pulsate fires ResumePulsate.
	/// </summary>
	public class MonitorFramePulse : IManualFramePulse
	{
		readonly IFramePulse _source;
		bool _monitoring;
		bool _pulsed;
		bool _paused;

		public event Action<float> FramePulsate;
		public event Action PausePulsate;
		public event Action ResumePulsate;

		public MonitorFramePulse(IFramePulse source)
		{
			_source = source;
		}

		public void StartMonitor()
		{
			if (_monitoring) return;
			_monitoring = true;
			// The first source frame after the start counts as pulsed.
			_pulsed = true;
			_paused = false;
			_source.FramePulsate += OnSourcePulsate;
		}

		public void StopMonitor()
		{
			if (!_monitoring) return;
			_monitoring = false;
			_source.FramePulsate -= OnSourcePulsate;
		}

		void OnSourcePulsate(float elapsedMilliseconds)
		{
			if (!_pulsed && !_paused)
			{
				_paused = true;
				var h = PausePulsate;
				if (h != null) h();
			}
			_pulsed = false;
		}

		public void Pulsate(uint frameUid, float elapsedMilliseconds)
		{
			_pulsed = true;
			if (_paused)
			{
				_paused = false;
				var r = ResumePulsate;
				if (r != null) r();
			}
			var h = FramePulsate;
			if (h != null) h(elapsedMilliseconds);
		}
	}

	/// <summary>
	/// What a pass does with its items after running them.
	/// </summary>
	public enum PassMode
	{
		/// <summary>
		/// Items stay until removed.
		/// </summary>
		Permanent,
		/// <summary>
		/// Items run in one frame and are dropped, so they must be added again each frame.
		/// </summary>
		OneFrame,
		/// <summary>
		/// Items run once: the same as OneFrame.
		/// </summary>
		Once = OneFrame
	}

	/// <summary>
	/// Passes run in ascending PassOrder; inactive passes are skipped. The order is kept sorted
	/// as passes change their order.
	/// </summary>
	public class PassesCollection
	{
		readonly System.Collections.Generic.List<AbstractPass> _passes = new System.Collections.Generic.List<AbstractPass>();
		bool _dirty;

		public void Add(AbstractPass pass)
		{
			_passes.Add(pass);
			pass.OrderChanged += OnOrderChanged;
			_dirty = true;
		}

		public void Remove(AbstractPass pass)
		{
			if (_passes.Remove(pass)) pass.OrderChanged -= OnOrderChanged;
		}

		public int Count
		{
			get { return _passes.Count; }
		}

		void OnOrderChanged()
		{
			_dirty = true;
		}

		public void Do(GameTime time)
		{
			if (_dirty)
			{
				_dirty = false;
				// Stable: passes of equal order keep the order they were added in.
				var sorted = new System.Collections.Generic.List<AbstractPass>(_passes);
				_passes.Clear();
				foreach (var p in System.Linq.Enumerable.OrderBy(sorted, p => p.PassOrder)) _passes.Add(p);
			}
			for (int i = 0; i < _passes.Count; i++)
			{
				var pass = _passes[i];
				if (pass.Active) pass.Do(time);
			}
		}
	}
}
