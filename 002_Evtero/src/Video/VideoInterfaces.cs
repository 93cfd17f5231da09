using System;
using System.IO;
using Evtero.Graphics;

namespace Evtero.Video
{
	public enum VideoFrameFormat
	{
		Yuv,
		Rgb
	}

	/// <summary>
	/// Decodes the frames of a video, any frame on demand.
	/// </summary>
	public interface IVideoDecoder : IDisposable
	{
		VideoDescription Description { get; }
		VideoFrameRaw DecodeFrame(int frameNumber);
	}

	/// <summary>
	/// Decodes a video as its sound plays: each call gives the frame the sound has reached.
	/// </summary>
	public interface IAudioSyncedVideoDecoder : IDisposable
	{
		VideoDescription Description { get; }
		/// <summary>
		/// Null until a frame is decoded.
		/// </summary>
		VideoFrameRaw DecodeFrame();
		void SetVolume(float volume);
	}

	/// <summary>
	/// Which effect a video's frames need, and setting it up for a frame.
	/// </summary>
	public interface IVideoFrameEffectBinder
	{
		Type Description2EffectType(VideoDescription description);
		void SetupEffect(Effect effect, VideoFrame frame);
	}
}
