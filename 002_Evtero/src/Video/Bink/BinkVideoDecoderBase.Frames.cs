using System;
using System.Runtime.InteropServices;
using Evtero.Internal.NativeBindings.Bink;
using static Evtero.Internal.NativeBindings.Bink.BinkNativeWrapper;

namespace Evtero.Video.Bink
{
	public partial class BinkVideoDecoderBase
	{
		/// <summary>
		/// Reads the open video's summary into a YUV description and registers two sets of frame
		/// buffers with Bink, which decodes into them in turn.
		/// </summary>
		protected unsafe BinkVideoDecoderBase(IntPtr binkHandle)
		{
			BinkHandle = binkHandle;

			BINKSUMMARY summary;
			NativeMethods.BinkGetSummary(binkHandle, out summary);

			_fb = (BINKFRAMEBUFFERS*)Marshal.AllocHGlobal(sizeof(BINKFRAMEBUFFERS));
			*_fb = default(BINKFRAMEBUFFERS);
			NativeMethods.BinkGetFrameBuffersInfo(binkHandle, (IntPtr)_fb);
			AllocatePlanes(ref _fb->Frames0);
			AllocatePlanes(ref _fb->Frames1);
			NativeMethods.BinkRegisterFrameBuffers(binkHandle, (IntPtr)_fb);

			var alpha = summary.HasAlpha != 0;
			VideoDescription = new VideoDescriptionYuv
			{
				FrameFormat = VideoFrameFormat.Yuv,
				FrameWidth = summary.Width,
				FrameHeight = summary.Height,
				TotalFrames = summary.TotalFrames,
				FrameRate = summary.FrameRateDiv != 0 ? (float)summary.FrameRate / summary.FrameRateDiv : 0,
				Alpha = alpha,
				PremultAlpha = false,
				FrameBufferSize = new Size((int)_fb->Frames0.YPlane.BufferPitch, (int)_fb->YABufferHeight),
				UBufferSize = new Size((int)_fb->Frames0.cRPlane.BufferPitch, (int)_fb->cRcBBufferHeight),
				VBufferSize = new Size((int)_fb->Frames0.cBPlane.BufferPitch, (int)_fb->cRcBBufferHeight),
				ABufferSize = alpha ? new Size((int)_fb->Frames0.APlane.BufferPitch, (int)_fb->YABufferHeight) : Size.Empty,
				UvTexCoordScale = Vector2D.One
			};

			_frames = new[] { new VideoFrameYuvRaw(), new VideoFrameYuvRaw() };
			SetFrameData(ref _fb->Frames0, _frames[0]);
			SetFrameData(ref _fb->Frames1, _frames[1]);
		}

		static void AllocatePlanes(ref BINKFRAMEPLANESET set)
		{
			set.YPlane.Buffer = Allocate(ref set.YPlane);
			set.cRPlane.Buffer = Allocate(ref set.cRPlane);
			set.cBPlane.Buffer = Allocate(ref set.cBPlane);
			set.APlane.Buffer = Allocate(ref set.APlane);
		}

		static IntPtr Allocate(ref BINKPLANE plane)
		{
			return plane.Allocate != 0 && plane.BufferPitch != 0 ? Marshal.AllocHGlobal((int)plane.BufferPitch) : IntPtr.Zero;
		}

		/// <summary>
		/// Makes the frame set Bink decoded into last the current frame, numbered frameNumber.
		/// </summary>
		protected unsafe void UpdateCurrentFrame(int frameNumber)
		{
			_texturesIndex = (int)(_fb->FrameNum & 1);
			_frames[_texturesIndex].FrameNumber = frameNumber;
		}
	}

	public partial class BinkAudioSyncedVideoDecoder
	{
		int _decodedFrames;

		/// <summary>
		/// Takes the frame the asynchronous decode finished, if any, and starts decoding the next.
		/// </summary>
		public VideoFrameRaw DecodeFrame()
		{
			if (NativeMethods.BinkDoFrameAsyncWait(BinkHandle, 0) != 0 && !_haveFrame)
			{
				UpdateCurrentFrame(_decodedFrames++);
				_haveFrame = true;
				NativeMethods.BinkNextFrame(BinkHandle);
				NativeMethods.BinkDoFrameAsync(BinkHandle, _thread.ThreadIndex, _thread.ThreadIndex);
			}
			var frame = TryGetCurrentFrame();
			_haveFrame = false;
			return frame;
		}
	}

	/// <summary>
	/// A Bink decoding thread, shared by the decoders that retain it; it stops when the last
	/// releases it.
	/// </summary>
	public class BinkVideoDecoderThread
	{
		readonly object _lock = new object();
		int _references;

		public BinkVideoDecoderThread(uint threadIndex)
		{
			ThreadIndex = threadIndex;
		}

		public readonly uint ThreadIndex;

		public void Retain()
		{
			lock (_lock)
			{
				if (_references++ == 0) NativeMethods.BinkStartAsyncThread((int)ThreadIndex, IntPtr.Zero);
			}
		}

		public void Release()
		{
			lock (_lock)
			{
				if (_references == 0) return;
				if (--_references == 0)
				{
					NativeMethods.BinkRequestStopAsyncThread((int)ThreadIndex);
					NativeMethods.BinkWaitStopAsyncThread((int)ThreadIndex);
				}
			}
		}
	}
}
