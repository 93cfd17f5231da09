// Stand-in for the Bink video SDK that the engine binds (Evtero.Internal.NativeBindings.Bink): the codec is not
// available here, so no video opens (BinkOpenWithOptions answers zero and BinkGetError says why) and the frame calls do
// nothing. Video nodes then show no frames, as on a device without the codec.
using System;
using System.Runtime.InteropServices;

namespace Evtero.Internal.NativeBindings.Bink
{
	/// <summary>
	/// The Bink SDK as the engine calls it: its structures and functions.
	/// </summary>
	public static class BinkNativeWrapper
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		public delegate int BINKIOOPEN(IntPtr bio, IntPtr name, uint flags);

		[StructLayout(LayoutKind.Sequential)]
		public struct BINK_OPEN_OPTIONS
		{
			public uint TotTracks;
			public IntPtr TrackNums;
			public uint IOBufferSize;
			public BINKIOOPEN UserOpen;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct BINKPLANE
		{
			public int Allocate;
			public IntPtr Buffer;
			public uint BufferPitch;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct BINKFRAMEPLANESET
		{
			public BINKPLANE YPlane;
			public BINKPLANE cRPlane;
			public BINKPLANE cBPlane;
			public BINKPLANE APlane;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct BINKFRAMEBUFFERS
		{
			public int TotalFrames;
			public uint YABufferWidth;
			public uint YABufferHeight;
			public uint cRcBBufferWidth;
			public uint cRcBBufferHeight;
			public uint FrameNum;
			public BINKFRAMEPLANESET Frames0;
			public BINKFRAMEPLANESET Frames1;
		}

		/// <summary>
		/// What an open video is: its size, frame count and rate.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct BINKSUMMARY
		{
			public uint Width;
			public uint Height;
			public uint TotalFrames;
			public uint FrameRate;
			public uint FrameRateDiv;
			public uint HasAlpha;
		}

		public static class NativeMethods
		{
			static readonly IntPtr Error = Marshal.StringToHGlobalAnsi("Bink video is not available on this platform");

			public static readonly IntPtr BinkOpenRADSS2 = IntPtr.Zero;

			public static int BinkSetSoundSystem2(IntPtr open, uint param1, uint param2)
			{
				return 0;
			}

			public static IntPtr BinkOpenWithOptions(IntPtr name, ref BINK_OPEN_OPTIONS options, uint flags)
			{
				return IntPtr.Zero;
			}

			public static IntPtr BinkGetError()
			{
				return Error;
			}

			public static void BinkClose(IntPtr bink)
			{
			}

			public static void BinkGetSummary(IntPtr bink, out BINKSUMMARY summary)
			{
				summary = default(BINKSUMMARY);
			}

			public static void BinkGetFrameBuffersInfo(IntPtr bink, IntPtr frameBuffers)
			{
			}

			public static void BinkRegisterFrameBuffers(IntPtr bink, IntPtr frameBuffers)
			{
			}

			public static void BinkGoto(IntPtr bink, uint frame, int flags)
			{
			}

			public static int BinkDoFrame(IntPtr bink)
			{
				return 0;
			}

			public static void BinkNextFrame(IntPtr bink)
			{
			}

			public static int BinkDoFrameAsync(IntPtr bink, uint yPlaneThread, uint otherWorkThread)
			{
				return 0;
			}

			public static int BinkDoFrameAsyncWait(IntPtr bink, int us)
			{
				return 1;
			}

			public static int BinkWait(IntPtr bink)
			{
				return 1;
			}

			public static void BinkSetVolume(IntPtr bink, uint trackId, int volume)
			{
			}

			public static int BinkStartAsyncThread(int threadNum, IntPtr param)
			{
				return 1;
			}

			public static int BinkRequestStopAsyncThread(int threadNum)
			{
				return 1;
			}

			public static int BinkWaitStopAsyncThread(int threadNum)
			{
				return 1;
			}
		}
	}

	/// <summary>
	/// The user IO hook Bink opens videos through.
	/// </summary>
	public static class BinkIoSystemNativeBinding
	{
		public static readonly BinkNativeWrapper.BINKIOOPEN BinkFileOpen = (bio, name, flags) => 0;
	}
}
