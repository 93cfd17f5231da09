/*
 * Turns raw decoded video buffers into GPU texture frames and caches the most recent one. A frame
 * source builds a BufferedTexturesManager from the first description it sees. It converts a raw
 * frame only when its frame number differs from the cached frame; the YUV path uploads luma, U, V
 * and optional alpha planes and copies the chroma coordinate scale. Two subclasses feed it: one
 * decodes a requested frame index, the other asks an audio-synced decoder for its next frame. Each
 * subclass takes a decoder reference in its constructor and releases it on dispose, while the base
 * disposes the texture manager.
 */
using System;
using Evtero.Graphics;
using Evtero.Utils;

namespace Evtero.Video {
	public abstract class VideoFrame {
		public int FrameNumber;
		public Texture2D FrameTexture;
	}

	public class VideoFrameYuv : VideoFrame {
		public Texture2D UTexture, VTexture, ATexture;
		public Vector2D UvCoordinateScale;
	}

	public class VideoFrameEffectBinder : IVideoFrameEffectBinder {
		/// <summary>
		/// Shared instance; the binder has no fields, so one object can serve every caller.
		/// </summary>
		public static IVideoFrameEffectBinder DefaultBinder = new VideoFrameEffectBinder();

		#region IVideoFrameEffectBinder impl
		/// <summary>
		/// Returns typeof(IYuvConversion) for YUV descriptions, and null for a null description or
		/// any other format.
		/// </summary>
		public Type Description2EffectType(VideoDescription description) {
			Type effectType = null;
			if (description != null) {
				switch (description.FrameFormat) {
				case VideoFrameFormat.Yuv:
					effectType = typeof(IYuvConversion);
					break;
				}
			}
			return effectType;
		}

		/// <summary>
		/// Does nothing unless the frame is a VideoFrameYuv and the effect implements
		/// IYuvConversion; the luma texture in FrameTexture is not set here.
		/// </summary>
		public void SetupEffect(Effect effect, VideoFrame frame) {
			var yuvFrame = frame as VideoFrameYuv;
			if (yuvFrame != null) {
				var yuvEffect = effect as IYuvConversion;
				if (yuvEffect != null) {
					yuvEffect.U = yuvFrame.UTexture;
					yuvEffect.V = yuvFrame.VTexture;
					yuvEffect.A = yuvFrame.ATexture;
					yuvEffect.SetUvTexCoordScale (ref yuvFrame.UvCoordinateScale);
				}
			}
		}
		#endregion
	}

	public class VideoFrameRaw {
		public int FrameNumber;
		public IntPtr FrameBuffer;
	}
	public class VideoFrameYuvRaw : VideoFrameRaw {
		public IntPtr UBuffer, VBuffer, ABuffer;
	}

	public class VideoFrameSource : GraphicsObject {
		/// <summary>
		/// Buffer level passed to every texture manager that CreateTextureManager builds; changing
		/// it affects only managers created afterwards.
		/// </summary>
		public static int DefaultVideoBufferLevel = 3;

		VideoFrame		_lastVideoFrame;
		BufferedTexturesManager _textureManager;

		protected 	VideoFrameSource(IGraphicsDevice device) : base(device) {}

		/// <summary>
		/// Returns null when either argument is null. The texture manager is created once, from the
		/// first description, and later descriptions do not resize it. Conversion runs only when
		/// the raw frame number differs from the cached frame, so asking twice for frame 5 uploads
		/// once and returns the same VideoFrame.
		/// </summary>
		public VideoFrame GetFrame ( VideoDescription description, VideoFrameRaw frame ) {
			if ( description == null || frame == null ) {
				return null;
			}

			if ( _textureManager == null ) {
				_textureManager = CreateTextureManager ( GraphicsDevice, description );
			}

			if ( _lastVideoFrame == null || _lastVideoFrame.FrameNumber != frame.FrameNumber ) {
				_lastVideoFrame = Convert2VideoFrame ( _textureManager, frame, description );
			}

			return _lastVideoFrame;
		}

		#region Japi
		/// <summary>
		/// Only VideoFrameYuvRaw is handled and other raw frames throw NotImplementedException; the
		/// description is cast to VideoDescriptionYuv, so a non-YUV description throws
		/// InvalidCastException.
		/// </summary>
		public static VideoFrame Convert2VideoFrame ( BufferedTexturesManager textureManager, VideoFrameRaw rawFrame, VideoDescription descr ) {
			VideoFrame result;

			var yuvRawFrame = rawFrame as VideoFrameYuvRaw;
			if ( yuvRawFrame != null ) {
				result = Convert2YuvFrame(textureManager, yuvRawFrame, (VideoDescriptionYuv)descr);
			} else {
				throw new NotImplementedException();
			}

			return result;
		}

		static VideoFrameYuv Convert2YuvFrame (BufferedTexturesManager textureManager, VideoFrameYuvRaw rawYuvFrame, VideoDescriptionYuv descr) {
			var frame = new VideoFrameYuv();
			frame.FrameNumber = rawYuvFrame.FrameNumber;

			// The four plane pointers go in a fixed order (luma, U, V, alpha), and the index reads
			// below rely on that order.
			textureManager.SetTextureData(new[] { rawYuvFrame.FrameBuffer, rawYuvFrame.UBuffer,  rawYuvFrame.VBuffer, rawYuvFrame.ABuffer });
			var videoFrameTextures = textureManager.GetTextures();
			frame.FrameTexture = videoFrameTextures[0];
			frame.UTexture =   videoFrameTextures[1];
			frame.VTexture =   videoFrameTextures[2];
			// A manager built without an alpha size returns three textures, which leaves ATexture
			// null.
			if ( videoFrameTextures.Length == 4 ) {
				frame.ATexture =   videoFrameTextures[3];
			}

			frame.UvCoordinateScale = descr.UvTexCoordScale;

			return frame;
		}
		#endregion

		/// <summary>
		/// Returns null for non-YUV descriptions. For YUV, the alpha plane size is added only when
		/// Alpha is set, giving four textures instead of three; every plane uses the Luminance
		/// format.
		/// </summary>
		public static BufferedTexturesManager CreateTextureManager ( IGraphicsDevice device, VideoDescription descr ) {
			BufferedTexturesManager textureManager = null;

			var yuvDescription = descr as VideoDescriptionYuv;
			if ( yuvDescription != null ) {
				if ( yuvDescription.Alpha ) {
					textureManager = new BufferedTexturesManager(device, DefaultVideoBufferLevel, SurfaceFormat.Luminance, yuvDescription.PremultAlpha,
					                                             yuvDescription.FrameBufferSize,
					                                             yuvDescription.UBufferSize,
					                                             yuvDescription.VBufferSize,
					                                             yuvDescription.ABufferSize);
				} else {
					textureManager = new BufferedTexturesManager(device, DefaultVideoBufferLevel, SurfaceFormat.Luminance, yuvDescription.PremultAlpha,
					                                             yuvDescription.FrameBufferSize,
					                                             yuvDescription.UBufferSize,
					                                             yuvDescription.VBufferSize);
				}
			}

			return textureManager;
		}

		#region impl / GraphicsObject
		/// <summary>
		/// Dropping the cached frame makes the next GetFrame convert again instead of returning
		/// textures from the lost context.
		/// </summary>
		protected override void OnContextLost() { _lastVideoFrame = null; }
		protected override void OnContextReady() { }
		#endregion

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if ( _textureManager != null ) {
					_textureManager.Dispose();
					_textureManager = null;
				}
			}
			base.Dispose(disposing);
		}
	}

	public class VideoDecoderFrameSource : VideoFrameSource {
		readonly IVideoDecoder 	_decoder;
		VideoFrameRaw			_lastRawFrame;

		/// <summary>
		/// Throws InvalidOperationException on a null decoder; the AddReference here is balanced by
		/// Release in Dispose.
		/// </summary>
		public 	VideoDecoderFrameSource( IGraphicsDevice device, IVideoDecoder decoder ) : base (device) { 
			if ( decoder == null ) {
				throw new InvalidOperationException ("decoder is null");
			}

			_decoder = decoder;
			_decoder.AddReference();
		}

		#region API
		public VideoDescription Description { get { return _decoder.Description; } }
		/// <summary>
		/// Returns null for indexes outside 0 to TotalFrames - 1. Decoding is skipped when the last
		/// raw frame already has the requested number, and the base GetFrame then also reuses its
		/// converted frame.
		/// </summary>
		public VideoFrame GetFrame (int frame) {
			var videoDescription = _decoder.Description;
			if ( frame < 0 || frame >= videoDescription.TotalFrames ) { 
				return null;
			}

			if ( _lastRawFrame == null || _lastRawFrame.FrameNumber != frame ) {
				_lastRawFrame = _decoder.DecodeFrame ( frame );
			}

			return GetFrame ( videoDescription, _lastRawFrame );
		}
		#endregion

		#region Disposable override
		protected override void Dispose(bool disposing) {
			if (disposing) {
				_decoder.Release();
			}
			base.Dispose(disposing);
    	}
		#endregion
	}

	public class AudioSyncedVideoDecoderFrameSource : VideoFrameSource {
		readonly IAudioSyncedVideoDecoder 	_decoder;

		public 	AudioSyncedVideoDecoderFrameSource( IGraphicsDevice device, IAudioSyncedVideoDecoder decoder ) : base (device) { 
			if ( decoder == null ) {
				throw new InvalidOperationException ("decoder is null");
			}

			_decoder = decoder;
			_decoder.AddReference();
		}

		#region API
		public void SetVolume ( float volume ) { _decoder.SetVolume ( volume ); }
		public VideoDescription Description { get { return _decoder.Description; } }
		/// <summary>
		/// Decodes on every call; the base conversion is still skipped when the decoder returns a
		/// frame with the cached frame number.
		/// </summary>
		public VideoFrame GetFrame () {
			var videoDescription = _decoder.Description;
			var rawFrame 		= _decoder.DecodeFrame ();
			return GetFrame ( videoDescription, rawFrame );
		}
		#endregion

		#region Disposable override
		protected override void Dispose(bool disposing) {
			if (disposing) {
				_decoder.Release();
			}
			base.Dispose(disposing);
    	}
		#endregion
	}
}
