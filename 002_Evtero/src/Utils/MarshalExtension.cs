/*
 * Copies or zeroes raw memory through pointers. It moves four bytes at a time, then handles the
 * zero to three leftover bytes one by one. The IntPtr overloads only unwrap to the pointer
 * versions.
 */
using System;

namespace Evtero.Utils
{
	public static class MarshalExtension
	{
		public unsafe static void Copy(void* source, void* destination, int length)
		{
			var dword = (int*)source;
			var ddest = (int*)destination;
			// Example: length 10 gives icount 2 and two words, so 8 bytes are moved by word and 2
			// by byte.
			int icount = (int)length & 0x3;
			length >>= 0x2;

			while (length > 0)
			{
				*ddest++ = *dword++;
				--length;
			}

			var s = (sbyte*)dword;
			var d = (sbyte*)ddest;
			while (icount > 0)
			{
				*d++ = *s++;
				--icount;
			}
		}

		public static unsafe void Copy(IntPtr source, IntPtr destination, int length)
		{
			Copy(source.ToPointer(), destination.ToPointer(), length);
		}


		public static unsafe void MemZero(void* pointer, int length)
		{
			var dword = (int*)pointer;
			int icount = (int)length & 0x3;
			length >>= 0x2;

			while (length > 0)
			{
				*dword++ = 0;
				--length;
			}

			var d = (sbyte*)dword;
			while (icount > 0)
			{
				*d++ = 0;
				--icount;
			}
		}

		public static unsafe void MemZero(IntPtr pointer, int length)
		{
			MemZero(pointer.ToPointer(), length);
		}
	}
}
