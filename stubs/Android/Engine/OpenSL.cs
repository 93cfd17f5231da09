// Stand-in for the engine's OpenSL ES binding (the native OpenSL ES engine and buffer-queue audio
// players of Android): players play their buffers silently, each lasting as long as its PCM data,
// so the engine's pulling audio device runs as on a device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Evtero.Internal.NativeBindings.OpenSL
{
	public static class SL
	{
		public enum SampleFormat
		{
			PcmFormat8 = 8,
			PcmFormat16 = 16
		}

		/// <summary>
		/// Sampling rate in milliHertz, as OpenSL ES counts it.
		/// </summary>
		public enum SamplingRate
		{
			Rate8 = 8000000,
			Rate11025 = 11025000,
			Rate16 = 16000000,
			Rate22050 = 22050000,
			Rate44100 = 44100000,
			Rate48 = 48000000
		}

		public enum BufferState
		{
			SL_PLAYSTATE_BUFFER_NONE,
			SL_PLAYSTATE_BUFFER_PLAYING,
			SL_PLAYSTATE_BUFFER_FINISH
		}

		sealed class Player
		{
			public int BytesPerSecond;
			public readonly Stopwatch Clock = new Stopwatch();
			public double BufferSeconds;
			public bool HasBuffer;
			public bool Finished;
			public short Volume;
		}

		static readonly Dictionary<IntPtr, Player> Players = new Dictionary<IntPtr, Player>();
		static long _nextHandle = 1;

		static Player Get(IntPtr player)
		{
			lock (Players)
			{
				Player p;
				return Players.TryGetValue(player, out p) ? p : null;
			}
		}

		public static void CreateEngine(out IntPtr engine)
		{
			engine = new IntPtr(-1);
		}

		public static void EngineDone(IntPtr engine)
		{
		}

		public static void CreatePlayer(IntPtr engine, out IntPtr player, int channels, SampleFormat format, SamplingRate rate)
		{
			var p = new Player { BytesPerSecond = (int)((long)rate / 1000) * channels * ((int)format / 8) };
			lock (Players)
			{
				player = new IntPtr(_nextHandle++);
				Players.Add(player, p);
			}
		}

		public static void RegisterFinishBufferCallback(IntPtr player)
		{
		}

		public static void PlayerDone(IntPtr player)
		{
			lock (Players) Players.Remove(player);
		}

		/// <summary>
		/// Queues the buffer to play next; it starts at once when the player is playing.
		/// </summary>
		public static void SetBuffer(IntPtr player, IntPtr data, int size)
		{
			var p = Get(player);
			if (p == null) return;
			lock (p)
			{
				bool playing = p.Clock.IsRunning;
				p.BufferSeconds = p.BytesPerSecond > 0 ? (double)size / p.BytesPerSecond : 0;
				p.HasBuffer = true;
				p.Finished = false;
				p.Clock.Reset();
				if (playing) p.Clock.Start();
			}
		}

		public static void Play(IntPtr player)
		{
			var p = Get(player);
			if (p != null) lock (p) p.Clock.Start();
		}

		public static void Pause(IntPtr player)
		{
			var p = Get(player);
			if (p != null) lock (p) p.Clock.Stop();
		}

		public static void Stop(IntPtr player)
		{
			var p = Get(player);
			if (p != null) lock (p) p.Clock.Reset();
		}

		public static void ClearQueue(IntPtr player)
		{
			var p = Get(player);
			if (p != null) lock (p) p.HasBuffer = false;
		}

		public static void SetVolume(IntPtr player, short millibels)
		{
			var p = Get(player);
			if (p != null) lock (p) p.Volume = millibels;
		}

		/// <summary>
		/// FINISH once, when the current buffer has played to its end; NONE with nothing queued.
		/// </summary>
		public static void GetBufferState(IntPtr player, out BufferState state)
		{
			state = BufferState.SL_PLAYSTATE_BUFFER_NONE;
			var p = Get(player);
			if (p == null) return;
			lock (p)
			{
				if (!p.HasBuffer || p.Finished) return;
				if (p.Clock.Elapsed.TotalSeconds >= p.BufferSeconds)
				{
					p.Finished = true;
					state = BufferState.SL_PLAYSTATE_BUFFER_FINISH;
				}
				else state = BufferState.SL_PLAYSTATE_BUFFER_PLAYING;
			}
		}
	}
}
