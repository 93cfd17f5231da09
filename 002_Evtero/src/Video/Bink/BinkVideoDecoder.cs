/*
 * Decodes single frames of a Bink video on request, with no audio tracks opened. It re-decodes
 * only when the requested frame differs from the last one.
 */
using System;
using System.IO;
using Evtero.Dev;
using Evtero.Internal.NativeBindings.Bink;
using Evtero.Utils;

namespace Evtero.Video.Bink
{
	public class BinkVideoDecoder : BinkVideoDecoderBase, IVideoDecoder
	{
		int _currentFrameNumber;

		public static BinkVideoDecoder CreateVideoDecoder(Stream stream, int bufferSize)
		{
			var openOptions = new BinkNativeWrapper.BINK_OPEN_OPTIONS();
			openOptions.TotTracks = 0;
			openOptions.TrackNums = IntPtr.Zero;
			var stub = new BinkIoSystem(stream, bufferSize);
			var result = OpenBinkHandle(ref openOptions, 0x00004000, stub.Handle);
			if (result != IntPtr.Zero) {
				return new BinkVideoDecoder(result);
			}
			stub.Dispose();
			return null;
		}

		protected BinkVideoDecoder(IntPtr binkHandle)
			: base(binkHandle)
		{
		}

		#region IVideoDecoder 成员

		public VideoDescription Description
		{
			get
			{
				return VideoDescription;
			}
		}

		/// <summary>
		/// 解析出第几帧的帧
		/// </summary>
		/// <param name="frameNumber">帧号</param>
		public VideoFrameRaw DecodeFrame(int frameNumber)
		{
			// The uint cast makes negative numbers huge, so -1 becomes 4294967295 and fails the
			// same bound as too-large ones.
			if ((uint)frameNumber >= Description.TotalFrames) {
				throw new ArgumentOutOfRangeException();
			}
			// Bink frames count from 1, so frame n is kept as n + 1. Asking for frame 5 twice
			// seeks and decodes once, and the second call returns the cached frame.
			if (frameNumber + 1 != _currentFrameNumber) {
				_currentFrameNumber = frameNumber + 1;
				BinkNativeWrapper.NativeMethods.BinkGoto(BinkHandle, (uint)_currentFrameNumber, 0);
				BinkNativeWrapper.NativeMethods.BinkDoFrame(BinkHandle);
				UpdateCurrentFrame(frameNumber);
			}
			return GetCurrentFrame();
		}

		#endregion
	}
}
