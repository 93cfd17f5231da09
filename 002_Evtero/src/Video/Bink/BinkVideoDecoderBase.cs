/*
 * Shared base for the Bink decoders. It checks a stream's leading signature, opens a native Bink
 * handle with user IO and the fixed flags set below, keeps the handle and frame description for
 * subclasses, and closes the handle on disposal.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Evtero.Dev;
using Evtero.Utils;
using Evtero.Internal.NativeBindings.Bink;


namespace Evtero.Video.Bink
{
	public partial class BinkVideoDecoderBase : Disposable
	{
		public static bool IsCompatible(Stream ms)
		{
			// Reading moves the stream position by up to three bytes. A stream shorter than three
			// bytes leaves zeros in the header and yields false.
			var header = new byte[0x03];
			ms.Read(header, 0, 0x03);
			return (header[0] == 0x42 && header[1] == 0x49 && header[2] == 0x4B) ||
				(header[0] == 0x4B && header[1] == 0x42 && header[2] == 0x32);
		}

		internal static IntPtr OpenBinkHandle(ref BinkNativeWrapper.BINK_OPEN_OPTIONS openOptions, uint binkFlags, IntPtr handleIo)
		{
			// 取消内部缓冲
			binkFlags |= 0x01 << 20;
			openOptions.IOBufferSize = 1;
			binkFlags |= 0x01 << 24;
			// 添加用户IO
			openOptions.UserOpen = BinkIoSystemNativeBinding.BinkFileOpen;

			// 关闭DWM组合
			binkFlags |= 0x01 << 25;
			// 使用多线程
			binkFlags |= 0x01 << 27;

			var binkHandle = BinkNativeWrapper.NativeMethods.BinkOpenWithOptions(handleIo, ref openOptions, binkFlags);
			// A zero handle is logged with the native error text and still returned, so callers
			// test for IntPtr.Zero.
			if (binkHandle == IntPtr.Zero) {
				Log.WriteLine("Failed to create bink video decoder {0}", Marshal.PtrToStringAnsi(BinkNativeWrapper.NativeMethods.BinkGetError()));
			}
			return binkHandle;
		}

		protected readonly IntPtr BinkHandle;
		protected readonly VideoDescriptionYuv VideoDescription;

		readonly VideoFrameYuvRaw[] _frames;

		unsafe readonly BinkNativeWrapper.BINKFRAMEBUFFERS* _fb;
		int _texturesIndex;

		private static unsafe BinkNativeWrapper.BINKIOOPEN binkIoOpen;

		protected VideoFrameYuvRaw GetCurrentFrame()
		{
			return _frames[_texturesIndex];
		}

		static void SetFrameData(ref BinkNativeWrapper.BINKFRAMEPLANESET fp, VideoFrameYuvRaw fr)
		{
			fr.FrameBuffer = fp.YPlane.Buffer;
			fr.UBuffer = fp.cRPlane.Buffer;
			fr.VBuffer = fp.cBPlane.Buffer;
			fr.ABuffer = fp.APlane.Buffer;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				BinkNativeWrapper.NativeMethods.BinkClose(BinkHandle);
			}
		}

	}
}
