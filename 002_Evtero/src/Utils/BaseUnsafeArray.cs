/*
 * Views native memory as a read-only array of 32-bit ints. The base holds the element count and a
 * bounds check that is compiled in only for DEBUG builds. The subclass reads elements by pointer
 * offset.
 */
using System.Diagnostics;

namespace Evtero.Utils
{
	public unsafe class BaseUnsafeArray
	{
		public readonly int Length;

		protected BaseUnsafeArray(int length)
		{
			Length = length;
		}

		[Conditional("DEBUG")]
		protected void VerifyRange(uint i)
		{
			if (i >= Length)
				throw new System.IndexOutOfRangeException("index " + i + " out of range");
		}
	}

	public unsafe class UnsafeIntArray : BaseUnsafeArray
	{
		readonly int* _pointer;

		public UnsafeIntArray() : this(null, 0)
		{ }

		public UnsafeIntArray(byte* pointer, int length) : base(length)
		{
			_pointer = (int*)pointer;
		}

		public int this[int i]
		{
			get
			{
				return *(_pointer + i);
			}
		}

		public int this[uint i]
		{
			get
			{
				return *(_pointer + i);
			}
		}

		public int[] ToArray()
		{
			var result = new int[Length];
			// Length counts ints, not bytes.
			System.Runtime.InteropServices.Marshal.Copy((System.IntPtr)_pointer, result, 0, Length);
			return result;
		}

	}
}
