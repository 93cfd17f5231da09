using System;
using System.Threading;
using Android.Text;
using Android.Views;
using Evtero.Graphics;
using Evtero.Internal.OpenGL;
using OpenTK;
using OpenTK.Platform.Android;
using AndroidKeyEvent = Android.Views.KeyEvent;

namespace Evtero.Platform.Android
{
	/// <summary>
	/// The game's view: an OpenGL ES view whose frame loop is the game thread. When the GL
	/// context is first ready it sets up the game and loading thread environments and raises
	/// ContextReady; each frame it runs the work posted to the game thread, then RenderFrame.
	/// </summary>
	public class AndroidView : AndroidGameView, IOpenGlGameView
	{
		readonly IThreadEnvironment _mainThreadEnvironment;
		readonly AndroidPlatformOptions _options;
		readonly WaitableSynchronizationContext _gameContext = new WaitableSynchronizationContext();
		readonly GameThreadEnvironment _gameThreadEnvironment;
		readonly IThreadEnvironment _loadingThreadEnvironment;
		bool _gameStarted;
		BackgroundWorker _loadingWorker;
		DisplayMode _displayMode;
		bool _contextReady;

		public readonly Input.InputConnection InputConnection;
		public InputTypes InputType;
		public bool Fullscreen;

		public event Action ContextReady;
		public event Action RenderFrame;
		public event Action EndFrame;
		public event Action<DisplayMode> DisplayModeChange;
		public event Action<Events.KeyEvent> KeyDown;
		public event Action<Events.KeyEvent> KeyUp;
		public event Action<MotionEvent> Touch;

		public AndroidView(IThreadEnvironment mainThreadEnvironment, AndroidActivity activity, AndroidPlatformOptions options)
			: base(activity)
		{
			_mainThreadEnvironment = mainThreadEnvironment;
			_options = options;
			GLContextVersion = options.OpenGlEsVersion >= 3 ? OpenTK.Graphics.GLVersion.ES3 : OpenTK.Graphics.GLVersion.ES2;
			InputConnection = new Input.InputConnection(this);

			// The environments exist from the start, so parts made now can hold them; they are
			// bound to the game and loading threads when those start.
			var previous = SynchronizationContext.Current;
			if (previous == null) SynchronizationContext.SetSynchronizationContext(_gameContext);
			try
			{
				_gameThreadEnvironment = new GameThreadEnvironment();
				_loadingThreadEnvironment = new SecondGfxThreadEnvironment(_gameThreadEnvironment);
			}
			finally
			{
				if (previous == null) SynchronizationContext.SetSynchronizationContext(null);
			}
		}

		public IThreadEnvironment MainThreadEnvironment
		{
			get { return _mainThreadEnvironment; }
		}

		public IThreadEnvironment GameThreadEnvironment
		{
			get { return _gameThreadEnvironment; }
		}

		public IThreadEnvironment LoadingThreadEnvironment
		{
			get { return _loadingThreadEnvironment; }
		}

		public int OpenGLContextClientVersion
		{
			get { return (int)GLContextVersion; }
		}

		public DisplayMode CurrentDisplayMode
		{
			get { return _displayMode; }
		}

		public uint ViewRefreshRate
		{
			get { return 60; }
		}

		public uint RefreshRateDivider
		{
			get { return _options.RefreshRateDivider; }
		}

		bool OnGameThread
		{
			get { return _gameStarted && Environment.CurrentManagedThreadId == _gameThreadEnvironment.ManagedThreadId; }
		}

		/// <summary>
		/// Runs the work on the game thread: at once when already there, else at the start of the
		/// next frame.
		/// </summary>
		public void QueueEvent(ActionRunnable runnable)
		{
			if (OnGameThread || !_gameStarted) runnable.Run();
			else _gameContext.Post(o => runnable.Run(), null);
		}

		/// <summary>
		/// Disposes the device on the game thread, where its context is current.
		/// </summary>
		public void DisposeInRenderThread(IGraphicsDevice device)
		{
			if (device == null) return;
			using (var runnable = new ActionRunnable(device.Dispose))
			{
				QueueEvent(runnable);
				if (_loadingWorker != null || OnGameThread) runnable.WaitOne();
			}
			if (_loadingWorker != null)
			{
				_loadingWorker.Dispose();
				_loadingWorker = null;
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (_contextReady) return;
			_contextReady = true;

			SynchronizationContext.SetSynchronizationContext(_gameContext);
			_gameContext.AssignThread();
			_gameThreadEnvironment.AssignThread();
			_gameStarted = true;

			_loadingWorker = new BackgroundWorker(_gameThreadEnvironment, _loadingThreadEnvironment);
			_loadingWorker.Start();

			UpdateDisplayMode();
			var h = ContextReady;
			if (h != null) h();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (!_contextReady) return;
			UpdateDisplayMode();
			var h = DisplayModeChange;
			if (h != null) h(_displayMode);
		}

		void UpdateDisplayMode()
		{
			var orientation = Width >= Height ? ScreenOrientation.LandscapeLeft : ScreenOrientation.PortraitUp;
			_displayMode = new DisplayMode(Width, Height, orientation, _options.Stencil);
		}

		protected override void OnRenderFrame(FrameEventArgs e)
		{
			_gameContext.Process();
			base.OnRenderFrame(e);
			var render = RenderFrame;
			if (render != null) render();
			var end = EndFrame;
			if (end != null) end();
			SwapBuffers();
		}

		public void Exit()
		{
			Stop();
		}

		/// <summary>
		/// A touch on the view (from the UI thread).
		/// </summary>
		public virtual bool OnTouchEvent(MotionEvent e)
		{
			var h = Touch;
			if (h != null) h(e);
			return true;
		}

		public virtual bool OnKeyDown(Keycode keyCode, AndroidKeyEvent e)
		{
			var h = KeyDown;
			if (h == null) return false;
			h(new Events.KeyEvent(MapKey(keyCode), Evtero.Input.KeyState.Down));
			return true;
		}

		public virtual bool OnKeyUp(Keycode keyCode, AndroidKeyEvent e)
		{
			var h = KeyUp;
			if (h == null) return false;
			h(new Events.KeyEvent(MapKey(keyCode), Evtero.Input.KeyState.Up));
			return true;
		}

		static Evtero.Input.Keys MapKey(Keycode keyCode)
		{
			switch (keyCode)
			{
				case Keycode.Back: return Evtero.Input.Keys.Back;
				case Keycode.Enter: return Evtero.Input.Keys.Enter;
				default: return Evtero.Input.Keys.None;
			}
		}
	}
}
