using System;
using Android.OS;
using Evtero.Platform;

namespace Evtero.Platform.Android
{
	/// <summary>
	/// The activity a game runs in: on create it makes the platform, and once the graphics are
	/// ready the game, which it then runs, pauses and resumes with the activity.
	/// </summary>
	public abstract class AndroidActivity : global::Android.App.Activity
	{
		Platform _platform;
		Game _game;

		public abstract AndroidPlatformOptions CreatePlatformOptions();
		public abstract Game CreateGame(IPlatform platform);

		public Game Game
		{
			get { return _game; }
		}

		public Platform Platform
		{
			get { return _platform; }
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			_platform = new Platform(this, CreatePlatformOptions(), OnPlatformInitialized);
			_platform.AndroidView.Run();
		}

		void OnPlatformInitialized()
		{
			_game = CreateGame(_platform);
			if (_game != null) _game.Run();
		}

		protected override void OnPause()
		{
			base.OnPause();
			if (_game != null) _game.Pause();
			else if (_platform != null) _platform.AndroidView.Pause();
		}

		protected override void OnResume()
		{
			base.OnResume();
			if (_game != null) _game.Resume();
			else if (_platform != null) _platform.AndroidView.Resume();
		}

		protected override void OnDestroy()
		{
			if (_game != null)
			{
				_game.Dispose();
				_game = null;
			}
			if (_platform != null)
			{
				_platform.Dispose();
				_platform = null;
			}
			base.OnDestroy();
		}
	}
}
