/*
 * Base classes for one-time cleanup. Dispose runs the subclass's Dispose(true) once and logs any
 * later call. DisposableResource adds a ResourceInfo slot and a Disposed event that is raised
 * during that cleanup.
 */
using System;
using System.Diagnostics;

namespace Evtero
{
    public abstract class Disposable : IDisposable
    {
	    bool _disposed;

	    public bool IsDisposed
	    {
		    get { return _disposed; }
	    }

	    [Conditional("DEBUG")]
	    public void ConditionalDebugVerifyIsDisposed()
	    {
		    VerifyIsDisposed();
	    }

	    public void VerifyIsDisposed()
	    {
		    // Throws only when the object has already been disposed; otherwise it returns without
		    // doing anything.
		    if (IsDisposed) throw new InvalidOperationException("Use of Disposed object");
	    }
	    
	    public void Dispose()
        {
            if (!_disposed)
            {
                GC.SuppressFinalize(this);
	            Dispose(true);
				// Set only after Dispose(true) returns, so if cleanup throws, the object still
				// reports that it is not disposed.
				_disposed = true;
            } else Dev.Log.WriteLine("Double dispose");
        }

        protected abstract void Dispose(bool disposing);
    }

    public abstract class DisposableResource : Disposable
    {
        public ResourceInfo ResourceInfo;

        public event Action<DisposableResource> Disposed;

		protected override void Dispose(bool disposing)
        {
			if (disposing)
			{
				if (Disposed != null) Disposed(this);
			}
        }
    }
}
