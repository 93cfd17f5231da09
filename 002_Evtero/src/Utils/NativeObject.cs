/*
 * Lets unmanaged code refer to a managed object. The constructor allocates a normal GCHandle to
 * the object itself and exposes it as Handle, Cast turns such a pointer back into the object, and
 * Dispose(true) frees the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Evtero.Utils
{
	public abstract class NativeObject : Disposable
	{
		public readonly IntPtr Handle;

		protected NativeObject()
		{
			Handle = GCHandle.ToIntPtr(GCHandle.Alloc(this));
		}

		public static T Cast<T>(IntPtr pointer)
		{
			return (T)GCHandle.FromIntPtr(pointer).Target;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				GCHandle.FromIntPtr(Handle).Free();
			}
		}
	}
}
