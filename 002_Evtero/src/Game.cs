using System;
using System.Collections.Generic;
using System.Diagnostics;
using Evtero.Audio;
using Evtero.Components;
using Evtero.Content;
using Evtero.Dev;
using Evtero.Graphics;
using Evtero.Media;
using Evtero.Platform;
using Evtero.Utils;
using Evtero.Storage;

namespace Evtero
{
	/// <summary>
	/// Base class for a game: it builds platform-backed services, a component collection and three
	/// pass collections, and hooks the platform view's render-frame callback. On each frame,
	/// OnRenderFrame computes scaled time, pulses frame listeners such as timers, and runs the
	/// update, render and next-frame passes in that order. Update and Render walk the active and
	/// visible components. Components are initialized when Initialize runs, or as soon as they are
	/// added once it has run. Thread-check helpers compare the current thread with the platform's
	/// game and loading environments.
	/// </summary>
	public abstract class Game: Disposable
	{
		/// <summary>
		/// Measures real time between frames; it is stopped while paused, so a pause does not show
		/// up as one long frame.
		/// </summary>
		readonly Stopwatch _frameStopWatch;
		readonly Stopwatch _diagnosticStopWatch;
		TimeSpan _startFrameTime;
		GameTime _gameTime;
		readonly ComponentCollection<GameComponent> _collection;
		readonly ManualFramePulse _framePulse;
		TimeSpan _updateTime, _renderTime;
		int _totalFrames;
		protected uint FrameUid;
		bool _initialized, _paused;
		/// <summary>
		/// Length of one frame in ticks for fixed time steps: ticks per second times the
		/// refresh-rate divider over the refresh rate, e.g. 10,000,000 × 1 / 60 gives about 166,666
		/// ticks, about 16.7 ms.
		/// </summary>
		readonly double _fixedLastUpdateTime;

		public readonly DisposeCollector DisposeCollector;
		public readonly ContentManager ContentManager;
		public readonly MediaProviders MediaProviders;
		public readonly IPlatform Platform;
		public readonly ServiceContainer Services;
		public readonly RenderSupport RenderSupport;
		public readonly AudioSupport AudioSupport;
		public readonly Random Random;
		public readonly GameComponentCollection<GameComponent> ComponentCollection;

		public readonly PassesCollection UpdatePasses;
		public readonly PassesCollection RenderPasses;
		public readonly PassesCollection NextFramePasses;

		public readonly PulserPass PulserPass;
		public readonly GameUpdatePass UpdatePass;
		public readonly RenderTargetPass RenderTargetPass;
		public readonly GameRenderPass RenderPass;
		public readonly ActionPass NextFrameActionPass;


		/// <summary>
		/// Pass orders are read when a Game is constructed, so changes affect only games created
		/// afterwards.
		/// </summary>
		public static int UpdatePassOrder;
		public static int RenderPassOrder;
		public static int NextFrameActionPassOrder;
		public static int PulserPassOrder = -10;
		public static int RenderTargetPassOrder = -10;

		protected abstract void OnInitialize();
		public bool IsFixedTimeStep;

		protected Game(IPlatform platform)
		{
			DisposeCollector = new DisposeCollector();
			Random = new Random();
			_frameStopWatch = new Stopwatch();
			_diagnosticStopWatch = new Stopwatch();
			_framePulse = new ManualFramePulse();
			IsFixedTimeStep = false;
			TimeScale = 1.0f;
			_fixedLastUpdateTime = (long)((ulong)TimeSpan.TicksPerSecond * platform.GameView.RefreshRateDivider) /
									platform.GameView.ViewRefreshRate;
			PulserPass = new PulserPass(100) { Mode = PassMode.Once, PassOrder = PulserPassOrder};
			UpdatePass = new GameUpdatePass(this) { PassOrder = UpdatePassOrder};
			RenderTargetPass = new RenderTargetPass(100) { Mode = PassMode.Once, PassOrder = RenderTargetPassOrder };
			RenderPass = new GameRenderPass(this) { PassOrder = RenderPassOrder };
			NextFrameActionPass = new ActionPass(10) { PassOrder = NextFrameActionPassOrder };
			
			UpdatePasses = new PassesCollection();
			UpdatePasses.Add(PulserPass);
			UpdatePasses.Add(UpdatePass);

			RenderPasses = new PassesCollection();
			RenderPasses.Add(RenderTargetPass);
			RenderPasses.Add(RenderPass);

			NextFramePasses = new PassesCollection();
			NextFramePasses.Add(NextFrameActionPass);

			_collection = new ComponentCollection<GameComponent>(5);
			ComponentCollection = new GameComponentCollection<GameComponent>(_collection);
			_collection.ComponentAdded += OnComponentAdded;
			_collection.ComponentRemoved += OnComponentRemoved;
			Platform = platform;
			// Frames arrive through this callback; Dispose removes the subscription.
			platform.GameView.RenderFrame += OnRenderFrame;

			RenderSupport = new RenderSupport(Platform);

			AudioSupport = new AudioSupport(Platform);
			Services = new ServiceContainer();
			MediaProviders = new DefaultMediaProviders(Platform);
			ContentManager = new ContentManager(this, (IStorage)platform.FileSystem.CreateAssetStorage(string.Empty));

			// These reads go through Platform, so they must stay after Platform is assigned.
			Log.WriteLine("Gpu: {0}", GraphicsDevice.Info.GpuName);
			Log.WriteLine("Api: {0}", GraphicsDevice.Info.RenderingApi.ToString());
			Log.WriteLine("Version: {0}", GraphicsDevice.Info.Version);
		}

		public event Action Paused, Resumed;

		public IFramePulse FramePulse
		{
			get { return _framePulse; }
		}

		public bool IsPaused
		{
			get { return _paused; }
		}

		public bool IsInitialized
		{
			get { return _initialized; }
		}


		public float TimeScale { get; set; }

		public TimeSpan TotalTime
		{
			get { return _startFrameTime; }
		}

		public int TotalFrames
		{
			get { return _totalFrames; }
		}

		public TimeSpan UpdateTime
		{
			get { return _updateTime; }
		}

		public TimeSpan RenderTime
		{
			get { return _renderTime; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeCollector.DisposeAndRemove(this);
				Platform.GameView.RenderFrame -= OnRenderFrame;
				// Removing in Dispose mode raises OnComponentRemoved, which disposes each
				// component.
				_collection.RemoveAll(ComponentRemoveMode.Dispose);
				RenderSupport.Dispose();
				AudioSupport.Dispose();
				ContentManager.Dispose();
			}
		}

		public IGameView GameView
		{
			get { return Platform.GameView; }
		}

		public IGraphicsDevice GraphicsDevice
		{
			get { return Platform.GraphicsDevice; }
		}

		public IAudioDevice AudioDevice
		{
			get { return Platform.AudioDevice; }
		}

		public void AddComponent(GameComponent component)
		{
			_collection.Add(component);
		}

		public void RemoveComponent(GameComponent component, ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
		{
			_collection.Remove(component, mode);
		}

		public void RemoveAllComponents(ComponentRemoveMode mode = ComponentRemoveMode.Deinitialize)
		{
			_collection.RemoveAll(mode);
		}

		public IReadOnlyList<GameComponent> Children
		{
			get { return _collection.All; }
		}

		public bool HasComponent(GameComponent component)
		{
			var items = _collection.All;
			for (int i = 0; i < items.Count; i++)
			{
				if (component == items[i]) return true;
			}

			return false;
		}

		/// <summary>
		/// Returns true if access thread is valid.
		/// </summary>
		public bool CheckAccess()
		{
			return Environment.CurrentManagedThreadId == Platform.GameThreadEnvironment.ManagedThreadId;
		}

		/// <summary>
		/// Verifies that system is executed from game thread.
		/// </summary>
		public void VerifyAccess()
		{
			if (!CheckAccess()) throw new InvalidOperationException("access from non game thread to Game");
		}

		/// <summary>
		/// conditionally verify access only if object is compiled with DEBUG definition.
		/// </summary>
		[Conditional("DEBUG")]
		public void ConditionalDebugVerifyAccess()
		{
			VerifyAccess();
		}

		/// <summary>
		/// Verifies that access is from game thread environment or loading thread environment.
		/// </summary>
		public void VerifyGfxThreadEnvironment()
		{
			if (!CheckGfxThreadEnvironment()) throw new InvalidOperationException("operation can be complete only in game or loading thread environment");
		}

		/// <summary>
		/// Returns true if access thread is game thread environment or loading thread environment.
		/// </summary>
		public bool CheckGfxThreadEnvironment()
		{
			return (Platform.GameThreadEnvironment.ManagedThreadId == Environment.CurrentManagedThreadId ||
					Platform.LoadingThreadEnvironment.ManagedThreadId == Environment.CurrentManagedThreadId);
		}

		/// <summary>
		/// conditionally verify access only if object is compiled with DEBUG definition.
		/// </summary>
		[Conditional("DEBUG")]
		public void ConditionalDebugVerifyGfxThreadEnvironment()
		{
			VerifyGfxThreadEnvironment();
		}


		public virtual void Run()
		{
			Initialize();
			// Counters start from zero just before the view starts delivering frames.
			_startFrameTime = TimeSpan.Zero;
			_totalFrames = 0;
			_frameStopWatch.Start();
			Platform.GameView.Run();
		}

		public virtual void Terminate()
		{
			Platform.GameView.Exit();
		}

		public virtual void Pause()
		{
			if (_paused) return;

			_paused = true;
			_frameStopWatch.Stop();
			Platform.GameView.Pause();

			if (Paused != null) Paused();
		}

		public virtual void Resume()
		{
			if (!_paused) return;

			_paused = false;
			_frameStopWatch.Start();
			Platform.GameView.Resume();

			if (Resumed != null) Resumed();
		}

		protected void Initialize()
		{
			if (_initialized) return;

			OnInitialize();

			var items = _collection.All;
			// The count is taken once. Components added before Initialize were skipped by
			// OnComponentAdded, so they are initialized here.
			for (int i = items.Count, j = 0; j < i; j++) items[j].Initialize();
			_initialized = true;
		}

		protected virtual void OnComponentAdded(GameComponent component)
		{
			// Before Initialize has run, initialization is left to Initialize.
			if (_initialized) component.Initialize();
		}

		GameTime CalculateGameTime()
		{
			var elapsedTime = _frameStopWatch.Elapsed;
			_frameStopWatch.Restart();
			// Total time accumulates unscaled real time; only the elapsed value is scaled.
			_startFrameTime += elapsedTime;
			_totalFrames++;

			double elapsedTimeTicks;

			// Fixed steps ignore measured time. Variable steps are scaled and then clamped to
			// 0..200 seconds, e.g. 20 ms at TimeScale 0.5 gives 10 ms, and a negative scale gives
			// 0.
			if (IsFixedTimeStep) elapsedTimeTicks = _fixedLastUpdateTime * TimeScale;
			else elapsedTimeTicks = MathHelper.Clamp(elapsedTime.Ticks * (double)TimeScale, 0, TimeSpan.TicksPerSecond * 200);

			return new GameTime(_startFrameTime,
				new TimeSpan((long)elapsedTimeTicks));
		}

		protected virtual void OnComponentRemoved(GameComponent component, ComponentRemoveMode mode)
		{
			// Dispose mode disposes without calling Deinitialize here; Deinitialize mode
			// deinitializes only if Initialize has run.
			if (_initialized && mode == ComponentRemoveMode.Deinitialize) component.Deinitialize();
			if (mode == ComponentRemoveMode.Dispose) component.Dispose();
		}

		[Conditional("PROFILE")]
		void MeasureTimeBegin()
		{
			_diagnosticStopWatch.Start();
		}

		[Conditional("PROFILE")]
		void MeasureUpdateEnd()
		{
			_updateTime = _diagnosticStopWatch.Elapsed;
			_diagnosticStopWatch.Reset();
		}

		[Conditional("PROFILE")]
		void MeasureRenderEnd()
		{
			_renderTime = _diagnosticStopWatch.Elapsed;
			_diagnosticStopWatch.Reset();
		}

		protected void OnRenderFrame()
		{
			// Per-frame id shared with the frame pulse and the pulser pass.
			FrameUid++;
			_gameTime = CalculateGameTime();
			// Listeners receive the elapsed milliseconds, already scaled by TimeScale, which is
			// the unit GameTimer counts in.
			_framePulse.Pulsate(FrameUid, (float)_gameTime.ElapsedTime.TotalMilliseconds);
			PulserPass.FrameUid = FrameUid;
			// Update passes run before render passes, and next-frame passes run last.
			UpdatePasses.Do(_gameTime);
			RenderPasses.Do(_gameTime);
			NextFramePasses.Do(_gameTime);
		}

		internal void Update(GameTime time)
		{
			OnUpdateFrame(time);
		}

		internal void Render(GameTime time)
		{
			// Component drawing is bracketed by the batch state manager's Begin and End.
			RenderSupport.BatchStateManager.Begin();
			OnRenderFrame(time, RenderSupport);
			RenderSupport.BatchStateManager.End();
		}

		protected virtual void OnUpdateFrame(GameTime time)
		{
			var items = ComponentCollection.ActiveComponents;
			var array = items.Collection;
			// The backing array is read directly, bounded by items.Count rather than by its
			// length.
			for (int i = 0; i < items.Count; i++)
			{
				array[i].Update(time);
			}
		}

		protected virtual void OnRenderFrame(GameTime time, RenderSupport renderSupport)
		{
			var items = ComponentCollection.VisibleComponents;
			var array = items.Collection;
			for (int i = 0; i < items.Count; i++)
			{
				array[i].Draw(time, renderSupport);
			}
		}
	}
}
